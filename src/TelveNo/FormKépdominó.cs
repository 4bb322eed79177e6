/*
 * Runs a picture domino game. Each new game clears the board, draws nine distinct word-picture
 * files at random from the word-picture folder, wraps each one as a picture-type element and hands
 * the nine to the base form to deal. The constructor starts the first game through ablakbeállítás
 * before it sets the help file name.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace TelveNo
{
    public class FormKépdominó : FormDominóAlapForm
    {
        private System.ComponentModel.IContainer components = null;

        // A játék kilenc képe (a szóképek képei).
        private ClassSzóÉsKép[] kiválasztottKépek;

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

        public FormKépdominó(EnumJátékTípusok pJátéktípus)
            : base(pJátéktípus)
        {
            InitializeComponent();
            ablakbeállítás();
            Súgófájl = "kepdomino";
        }

        private void ablakbeállítás()
        {
            ÚjJáték();
        }

        protected override void ÚjJáték()
        {
            Takarítás();
            VéletlenKépekVálasztása();
            ÚjJátékAzElemekkel(kiválasztottKépek);
        }

        private void VéletlenKépekVálasztása()
        {
            // Kilenc különböző kép a szóképek közül; két fél akkor illik, ha ugyanaz a szavuk.
            List<string> fájlok = new List<string>(Directory.GetFiles(programpath.SzóKépek, "*.szt"));
            kiválasztottKépek = new ClassSzóÉsKép[9];
            for (int i = 0; i < 9; i++)
            {
                // The draw comes from a shrinking list, and the drawn name is removed, so the nine
                // pictures are distinct. The range of Next follows the list as it shrinks.
                int ind = classDominóStatic.Rnd.Next(fájlok.Count);
                kiválasztottKépek[i] = new ClassSzóÉsKép(enumDominóFélKijelzőTípus.kép);
                kiválasztottKépek[i].SzövegFileNév = fájlok[ind];
                fájlok.RemoveAt(ind);
            }
        }
    }
}
