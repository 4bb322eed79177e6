/*
 * A label that counts down in hh:mm:ss toward an end moment fixed by Start, refreshed by a
 * one-second WinForms timer. After expiry it shows zeros and raises leteltAzIdőEsemény on every
 * tick until Stop is called. Whenever the label is resized or re-parented, the font is fitted to
 * the control: it grows by one point until the text no longer fits, then steps back one point.
 * Dispose releases the timer.
 */
using System;
using System.Windows.Forms;

namespace TelveNo
{
    public class VisszaszámlálóÓra : Label
    {
        private System.Windows.Forms.Timer timerÓra;
        private DateTime vég;
        /// <summary>
        /// This value is used only to compute vég in Start.
        /// </summary>
        private int myMásodpercekSzámaKezdetben;
        private System.Drawing.Font myFont;

        public delegate void LeteltAzIdő();
        public event LeteltAzIdő leteltAzIdőEsemény;
        
        public VisszaszámlálóÓra()
            : base()
        {
            SzövegBeállítás();
            this.Resize += new EventHandler(VisszaszámlálóÓra_Resize);

            this.ParentChanged += new EventHandler(VisszaszámlálóÓra_ParentChanged);
            timerÓraBeállítása();
        }

        private void timerÓraBeállítása()
        {
            timerÓra = new System.Windows.Forms.Timer();
            timerÓra.Interval = 1000;
            timerÓra.Enabled = false;
            timerÓra.Tick += new EventHandler(timerÓra_Tick);
        }

        void timerÓra_Tick(object sender, EventArgs e)
        {
            // vég holds the end moment, so x is negative while time remains and reaches zero or
            // more once it has run out.
            TimeSpan x = new TimeSpan(DateTime.Now.Ticks - vég.Ticks);
            if (x.Ticks >= 0)
            {
                this.Text = "00:00:00";
                // Fires on every tick after expiry until Stop is called, if a handler is attached.
                if (leteltAzIdőEsemény != null) leteltAzIdőEsemény();
            }
            else
            {
                // Components of the negative span are negative, and NullávalFeltöltő takes their
                // absolute value. For example, 90 s remaining gives -00:01:30, which displays as
                // "00:01:30". Days are not shown.
                this.Text = NullávalFeltöltő(x.Hours) + ":" + NullávalFeltöltő(x.Minutes) + ":" + NullávalFeltöltő(x.Seconds);
            }
        }

        private string NullávalFeltöltő(int p)
        {
            // Prefixing a zero and keeping the last two characters pads one digit: 7 becomes "07"
            // and 42 becomes "042", then "42".
            string válasz = "0" + Math.Abs(p).ToString();
            válasz = válasz.Substring(válasz.Length - 2);
            return válasz;

        }

        public void Start(int pMásodpercekSzáma)
        {
            myMásodpercekSzámaKezdetben = pMásodpercekSzáma;
            // The end moment is the current time plus the requested seconds.
            vég = new DateTime(DateTime.Now.Ticks + new TimeSpan(0, 0, myMásodpercekSzámaKezdetben).Ticks);
            // An immediate tick shows the starting time without waiting a full second.
            timerÓra_Tick(this, new EventArgs());
            timerÓra.Enabled = true;
        }

        public void Stop()
        {
            timerÓra.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timerÓra.Dispose();
            base.Dispose(disposing);
        }

        private void VisszaszámlálóÓra_ParentChanged(object sender, EventArgs e)
        {
            Méretez();
        }

        private void SzövegBeállítás()
        {
            this.Text = " 00:00:00 ";
            this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Méretez();
        }

        private void Méretez()
        {
            // Without a form the label cannot be measured usefully. ParentChanged runs the sizing
            // again once the label is placed.
            if (this.FindForm() != null)
            {
                // The font grows at least once and is then reduced by one point. For example, if
                // 13 pt fits and 14 pt does not, the font ends at 13 pt.
                do
                {
                    FontCsere(this.Font.Size + 1f);
                }
                while (kisebb());
                FontCsere(this.Font.Size - 1f);
            }
        }

        /// <summary>
        /// The previous font made here is disposed; the parent's font, inherited at first, stays.
        /// </summary>
        private void FontCsere(float méret)
        {
            System.Drawing.Font régi = myFont;
            this.Font = myFont = new System.Drawing.Font(this.Font.FontFamily, méret);
            if (régi != null) régi.Dispose();
        }

        private bool kisebb()
        {
            // An empty proposed size asks for the unconstrained size of the text in the current
            // font.
            System.Drawing.Size méret = this.GetPreferredSize(new System.Drawing.Size());
            return (méret.Width <= this.Width && méret.Height <= this.Height);

        }

        void VisszaszámlálóÓra_Resize(object sender, EventArgs e)
        {
            Méretez();
        }

    }
}
