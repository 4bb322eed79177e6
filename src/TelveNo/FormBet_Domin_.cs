using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo
{
    public class FormBetűDominó : FormDominóAlapForm
    {
        private System.ComponentModel.IContainer components = null;

        // A játék kilenc betűje.
        private ClassSzóÉsKép[] kiválasztottBetűk;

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

        public FormBetűDominó(EnumJátékTípusok pJátéktípus)
            : base(pJátéktípus)
        {
            InitializeComponent();
            ablakbeállítás();
            Súgófájl = "betudomino";
        }

        private void ablakbeállítás()
        {
            ÚjJáték();
        }

        protected override void ÚjJáték()
        {
            Takarítás();
            BetűkészletVálasztás();
            DominóSzópárokBeállítása();
            DominókFeltöltése();
            CserehelyEllenőrzés();
            Pontszám = 0;
            KövetkezőLerakásértJáróPontszám = 5;
            elteltIdőKijelző.Start();
            közös.Történet.add("Új játék: " + szókészletLeírás(), 2);
        }

        /// <summary>
        /// A saját betűkészlet kilenc betűje, vagy véletlen betűkészletnél kilenc különböző betű
        /// a használható betűk közül.
        /// </summary>
        private void BetűkészletVálasztás()
        {
            string[] betűk;
            if (Beallitasok.BetűdominóVéletlenBetűkészlet)
            {
                List<string> használható = new List<string>(Beallitasok.BetűdominóHasználhatóBetűkListája);
                betűk = new string[9];
                for (int i = 0; i < 9; i++)
                {
                    int ind = classDominóStatic.Rnd.Next(használható.Count);
                    betűk[i] = használható[ind];
                    használható.RemoveAt(ind);
                }
            }
            else
            {
                betűk = Beallitasok.BetűdominóSajátBetűkészlet;
            }

            kiválasztottBetűk = new ClassSzóÉsKép[betűk.Length];
            for (int i = 0; i < betűk.Length; i++)
            {
                kiválasztottBetűk[i] = new ClassSzóÉsKép(enumDominóFélKijelzőTípus.szöveg);
                kiválasztottBetűk[i].Szó = betűk[i];
            }
        }

        private string szókészletLeírás()
        {
            string leírás = "";
            for (int i = 0; i < kiválasztottBetűk.Length; i++)
            {
                if (i > 0) leírás += ", ";
                leírás += kiválasztottBetűk[i].Szó;
            }
            return leírás;
        }

        private void DominóSzópárokBeállítása()
        {
            // Minden betű önmagával és minden későbbivel párt alkot: 9 betűből 45 dominó.
            dominóSzópárok = new ClassSzópár[45];
            int ind = 0;
            for (int i = 0; i < kiválasztottBetűk.Length; i++)
            {
                for (int j = i; j < kiválasztottBetűk.Length; j++)
                {
                    dominóSzópárok[ind] = new ClassSzópár(kiválasztottBetűk[i], kiválasztottBetűk[j]);
                    dominóSzópárok[ind].Használt = false;
                    ind++;
                }
            }
        }

        protected override void LegszélesebbSzóKeresése()
        {
            // A legszélesebb betű kerül dupla dominóként a 12-es helyre, hozzá igazított
            // betűmérettel.
            Label l = new Label();
            Controls.Add(l);
            int maxSzélesség = 0;
            int kiválasztottBetű = 0;
            for (int i = 0; i < kiválasztottBetűk.Length; i++)
            {
                l.Text = kiválasztottBetűk[i].Szó;
                int aktSzélesség = l.GetPreferredSize(new Size()).Width;
                if (aktSzélesség > maxSzélesség)
                {
                    maxSzélesség = aktSzélesség;
                    kiválasztottBetű = i;
                }
            }
            dominóHelyek[12].Szópár = new ClassSzópár(kiválasztottBetűk[kiválasztottBetű], kiválasztottBetűk[kiválasztottBetű]);
            dominóHelyek[12].FontBeállítás();
            l.Dispose();
        }
    }
}
