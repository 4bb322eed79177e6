using System.Windows.Forms;
using System.Drawing;

namespace TelveNo
{
    public class FormSzótagDominó:FormDominóAlapForm
    {
        private System.ComponentModel.IContainer components = null;
        


        
        
        private ClassSzókészlet[] szókészlet;
        private ClassSzókészlet kiválasztottSzókészlet;
        private ClassFokozatKijelző fokozatKijelző;
        private int myFokozat;



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormDominó
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FormDominó";
            this.ResumeLayout(false);

        }

        #endregion

        
        
        public FormSzótagDominó(EnumJátékTípusok pJátéktípus):base(pJátéktípus)
        {
            InitializeComponent();
            ablakbeállítás();
            Súgófájl = "szodomino";
        }




        /// <summary>
        /// This order is required. The Fokozat setter writes to fokozatKijelző and may pick a word
        /// set, so both must exist before ÚjJáték.
        /// </summary>
        private void ablakbeállítás()
        {
            fokozatkijelzőBeállítása();
            SzókészletekFeltöltése(); //szókészlet tömb feltöltése és a kiválasztottSzókészlet véletlen beállítása
            ÚjJáték();
        }

        private void VéletlenSzókészletVálasztás()
        {
            // The inner loop avoids the current set while another enabled set exists, and the
            // outer loop accepts only enabled sets; with a single enabled set that one stays.
            int ind;
            int másikEngedélyezett = 0;
            for (int i = 0; i < szókészlet.Length; i++)
            {
                if (szókészlet[i] != kiválasztottSzókészlet && EngedélyezveVan(szókészlet[i])) másikEngedélyezett++;
            }
            do
            {
                do
                {
                    ind = classDominóStatic.Rnd.Next(szókészlet.Length);
                }
                while (szókészlet[ind] == kiválasztottSzókészlet && másikEngedélyezett > 0);
            } while (!EngedélyezveVan(szókészlet[ind]));

            kiválasztottSzókészlet = szókészlet[ind];
        }

        protected override void ÚjJáték()
        {
            if (Beallitasok.SzódominóAutomatikusSzintemelésEngedélyezése)
                Fokozat+=1;
            Takarítás();
            VéletlenSzókészletVálasztás();
            DominóSzópárokBeállítása();
            DominókFeltöltése();
            CserehelyEllenőrzés();

            Pontszám=0; KövetkezőLerakásértJáróPontszám=5; 
            elteltIdőKijelző.Start();
            közös.Történet.add("Új játék: " + kiválasztottSzókészlet.szókészletLeírás(),2);
        }


        private void DominóSzópárokBeállítása()
        {
            ClassSzóÉsKép[] szavak = kiválasztottSzókészlet.NehézségiFokozatSzavai(Fokozat);

            

            // Each word is paired with itself and every later word. Nine words give 9×10/2 = 45
            // pairs, so each level must supply exactly nine words.
            dominóSzópárok = new ClassSzópár[45];
            int ind = 0;
            for (int i = 0; i < szavak.Length; i++)
            {
                for (int j = i; j < szavak.Length; j++)
                {
                    dominóSzópárok[ind] = new ClassSzópár(szavak[i],szavak[j]);
                    dominóSzópárok[ind].Használt = false;
                    ind++;
                }
            }
        }

        protected override void LegszélesebbSzóKeresése()
        {
            //Mi legyen a 12-es dominó elemre kiírva?
            //elemenként vesszük az ő méretüket
            Label l = new Label();
            // The label is placed on the form so that its measured width uses the form's font.
            Controls.Add(l);
            int maxSzélesség=0;
            int aktSzélesség=0;
            int kiválasztottSzó=0;
            //kiolvassuk, hogy melyik a leghosszabb a kiválasztott fokozaton

            for (int i = 0; i < 9; i++)
			{
                l.Text = kiválasztottSzókészlet.Szó(Fokozat, i).Szó;
                aktSzélesség = l.GetPreferredSize(new Size()).Width;
                if (aktSzélesség > maxSzélesség)
                {
                    maxSzélesség = aktSzélesség;
                    kiválasztottSzó = i;
                }
			}

            // The widest word of the level is shown as a double pair on place 12.
            dominóHelyek[12].Szópár = new ClassSzópár(kiválasztottSzókészlet.Szó(Fokozat, kiválasztottSzó), kiválasztottSzókészlet.Szó(Fokozat, kiválasztottSzó));
            dominóHelyek[12].FontBeállítás();
            l.Dispose();
        }


        private bool EngedélyezveVan(ClassSzókészlet classSzókészlet)
        {
            string név = classSzókészlet.Fájlnév;
            string[] nevek = Beallitasok.SzódominóEngedélyezettSzókészletek;
            for (int i = 0; i < nevek.Length; i++)
            {
                // The file name must match an enabled entry exactly, including case.
                if (név == nevek[i])
                {
                    return true;
                }
                
            }

            return false;
        }

        private int Fokozat
        {
            //A Fokozat nem fog ellenőrizni, hogy a sorszám kisebb-e a maximális szókészletek mennyiségénél
            get { return myFokozat; }
            set { myFokozat = value;
            // Levels above 2 wrap to the base level from settings and a new word set is chosen.
            // The base level itself is not checked.
            if (myFokozat > 2)
            {
               myFokozat = Beallitasok.SzódominóAlapNehézségiSzint;
               VéletlenSzókészletVálasztás();
            }
            fokozatKijelző.Fokozat = myFokozat; }//a fokozat értékadása a program hátralévő részére, a fokozat kijelzővel jelzünk a felhasználónak
        }

        private void SzókészletekFeltöltése()
        {
            //Lekérjük a rendelkezésre álló szókészleteket.
            string[] fájlok = System.IO.Directory.GetFiles(programpath.SzókészletekHelye, "*.dom");
            szókészlet = new ClassSzókészlet[fájlok.Length];
            for (int i = 0; i < szókészlet.Length; i++)
            {
                szókészlet[i] = new ClassSzókészlet(fájlok[i]);
            }

            VéletlenSzókészletVálasztás();
            

        }

        private void fokozatkijelzőBeállítása()
        {
            fokozatKijelző = new ClassFokozatKijelző();
            Size méret = hasznos.négyzetesít(dominóHelyek[1].Size, NégyzetesítésTípusok.Nagyobbra);
            méret.Height -= Beallitasok.Térköz * 3; //méretének tovább csökkentése, mintsem csak rácsukkol a dominókra
            méret.Width = méret.Height;
            fokozatKijelző.Size = méret;
            //Pozícionálás keresése és a vezérlők ablakra helyezése.
            fokozatKijelző.Left = dominóHelyek[18].Left - Beallitasok.Térköz - fokozatKijelző.Width;
            fokozatKijelző.Top = dominóHelyek[21].Bottom + Beallitasok.Térköz;

            this.Controls.Add(fokozatKijelző);


            // This sets the level directly, bypassing the setter, so no set is picked here. With
            // automatic raising on, the first ÚjJáték makes it 3, which wraps to the base level.
            myFokozat = 2;
        }
    }
}
