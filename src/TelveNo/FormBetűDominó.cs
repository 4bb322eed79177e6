/*
 * Runs the domino game with single letters as the nine elements. The base constructor builds the
 * board, and the first game starts inside this constructor. Each new game clears the board,
 * chooses the letters from the settings and passes them to the base form. The base form builds the
 * pairs and deals the tiles. The widest letter becomes the starting double.
 */
using System.Collections.Generic;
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
            // The base constructor has already laid out the places, so ÚjJáték can fill them
            // straight away. Súgófájl is assigned only after the first game has started.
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
            // The old tiles and place contents go first, because the base form replaces its pair
            // array and tile list for the new game.
            Takarítás();
            BetűkészletVálasztás();
            ÚjJátékAzElemekkel(kiválasztottBetűk);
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
                // Working on a copy leaves the settings array unchanged. Removing each drawn
                // letter keeps the nine draws distinct; for example, with 12 usable letters the
                // draws come from 12, then 11, and so on down to 4.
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
                // The own set is used as stored, and its length decides the element count. Nine
                // elements give 9·10/2 = 45 pairs, the size of the base form's pair array.
                betűk = Beallitasok.BetűdominóSajátBetűkészlet;
            }

            kiválasztottBetűk = new ClassSzóÉsKép[betűk.Length];
            for (int i = 0; i < betűk.Length; i++)
            {
                kiválasztottBetűk[i] = new ClassSzóÉsKép(enumDominóFélKijelzőTípus.szöveg);
                kiválasztottBetűk[i].Szó = betűk[i];
            }
        }

        protected override void LegszélesebbSzóKeresése()
        {
            // Replaces the base form's random starting double with the widest letter.
            LegszélesebbElemADuplára(kiválasztottBetűk);
        }
    }
}
