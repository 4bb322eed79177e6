/*
 * Runs a word-picture domino game. Each new game clears the board, picks nine distinct words at
 * random from those whose length fits the configured range, and passes them to the base form to
 * deal. MegfelelőSzavak loads every word-picture text file as a text-type element and filters it
 * by length. LegszélesebbSzóKeresése hands the same nine words to the base form's widest-element
 * lookup.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace TelveNo
{
    public class FormSzóKépDominó : FormDominóAlapForm
    {
        private System.ComponentModel.IContainer components = null;

        // A játék kilenc szava, képpel.
        private ClassSzóÉsKép[] kiválasztottSzavak;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        public FormSzóKépDominó(EnumJátékTípusok pJátéktípus)
            : base(pJátéktípus)
        {
            // ablakbeállítás starts the first game inside the constructor, so the word set is
            // chosen before Súgófájl is set.
            InitializeComponent();
            ablakbeállítás();
            Súgófájl = "szokepdomino";
        }

        private void ablakbeállítás()
        {
            ÚjJáték();
        }

        protected override void ÚjJáték()
        {
            Takarítás();
            VéletlenSzókészletVálasztás();
            ÚjJátékAzElemekkel(kiválasztottSzavak);
        }

        /// <summary>
        /// A szóképek közül azok, amelyeknek a beállított nyelvű szava a beállított hosszúságú.
        /// A szótagoló kötőjelek nem számítanak bele a hosszba.
        /// </summary>
        internal static List<ClassSzóÉsKép> MegfelelőSzavak()
        {
            List<ClassSzóÉsKép> válasz = new List<ClassSzóÉsKép>();
            // A kép neve a szövegfájlé, csak az utolsó betűje 'f' (alma.szt - alma.szf).
            string[] fájlok = Directory.GetFiles(programpath.SzóKépek, "*.szt");
            for (int i = 0; i < fájlok.Length; i++)
            {
                // Each file becomes a text-type element so its Szó can be measured. Files outside
                // the length range are simply not added.
                ClassSzóÉsKép szó = new ClassSzóÉsKép(enumDominóFélKijelzőTípus.szöveg);
                szó.SzövegFileNév = fájlok[i];
                // Example: a stored word "al-ma" counts as 4 letters.
                int hossz = szó.Szó.Replace("-", "").Length;
                // Both limits are inclusive.
                if (hossz >= Beallitasok.SzóKépDominóSzóhosszMinimum && hossz <= Beallitasok.SzóKépDominóSzóhosszMaximum)
                {
                    válasz.Add(szó);
                }
            }
            return válasz;
        }

        private void VéletlenSzókészletVálasztás()
        {
            // Kilenc különböző szó a megfelelők közül; kevesebb megfelelő szónál ez hibára fut.
            List<ClassSzóÉsKép> megfelelők = MegfelelőSzavak();
            kiválasztottSzavak = new ClassSzóÉsKép[9];
            for (int i = 0; i < 9; i++)
            {
                int ind = classDominóStatic.Rnd.Next(megfelelők.Count);
                kiválasztottSzavak[i] = megfelelők[ind];
                // Removing the drawn element keeps the nine words distinct.
                megfelelők.RemoveAt(ind);
            }
        }

        protected override void LegszélesebbSzóKeresése()
        {
            LegszélesebbElemADuplára(kiválasztottSzavak);
        }
    }
}
