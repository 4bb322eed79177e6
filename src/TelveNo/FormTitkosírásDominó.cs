/*
 * A domino word game window whose constructor starts a game at once. Each new game clears the
 * board, picks a word set, turns every pairing of its words into a domino tile, fills the
 * dominoes, checks the exchange slots and restarts scoring, timer and the history entry.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo
{
    public class FormTitkosírásDominó : FormDominóAlapForm
    {
        private ClassSzókészletTitkosírásDominóhoz kiválasztottSzókészlet;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
        }
        private global::System.ComponentModel.IContainer components = null;
        public FormTitkosírásDominó(EnumJátékTípusok pJátéktípus)
            : base(pJátéktípus)
        {
            InitializeComponent();
            ablakbeállítás();
            Súgófájl = "titkosirasdomino";
        }

        private void ablakbeállítás()
        {
            ÚjJáték();
        }

        private void VéletlenSzókészletVálasztás()
        {
            kiválasztottSzókészlet = new ClassSzókészletTitkosírásDominóhoz();
        }
        /// <summary>
        /// The word set must be chosen before the pairs are built, because the pairs are read from
        /// it.
        /// </summary>
        protected override void ÚjJáték()
        {
            Takarítás();
            VéletlenSzókészletVálasztás();
            DominóSzópárokBeállítása();
            DominókFeltöltése();
            CserehelyEllenőrzés();
            Pontszám = 0;
            KövetkezőLerakásértJáróPontszám = 5;
            elteltIdőKijelző.Start();
            közös.Történet.add("Új játék: " + kiválasztottSzókészlet.szókészletLeírás(), 2);
        }

        private void DominóSzópárokBeállítása()
        {
            var Szavak = kiválasztottSzókészlet.SzókészletSzavai();
            // Nine words fill the 45 slots exactly (9·10/2). Fewer leave trailing nulls, and more
            // would run past the end.
            dominóSzópárok = new ClassSzópár[45];

            int ind = 0;

            for (int Bal = 0; Bal < Szavak.Length; Bal++)
            {
                // Jobb starts at Bal, so each unordered pair appears once and doubles are
                // included: three words give six tiles.
                for (int Jobb = Bal; Jobb < Szavak.Length; Jobb++)
                {
                    dominóSzópárok[ind] = new ClassSzópár(Szavak[Bal], Szavak[Jobb]);
                    dominóSzópárok[ind].Használt = false;
                    ind++;
                }
            }
        }
    }
}
