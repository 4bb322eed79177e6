/*
 * A label that counts up from the moment Start is called, refreshed by a one-second WinForms
 * timer. Each tick shows the elapsed time and records the tick time in vég. ElteltMásodpercekSzáma
 * measures from the start to the last tick, not to the moment Stop was called. The font is fitted
 * to the control by the same grow-then-step-back routine on resize and on parent change.
 */
using System;
using System.Windows.Forms;

namespace TelveNo
{
    public class időkijelző : Label
    {
        private System.Windows.Forms.Timer timerÓra;
        private DateTime kezdet;
        private DateTime vég;
        private System.Drawing.Font myFont;
        
        public időkijelző()
            : base()
        {
            SzövegBeállítás();
            this.Resize += new EventHandler(időkijelző_Resize);
       
            this.ParentChanged += new EventHandler(időkijelző_ParentChanged);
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
            TimeSpan x =DateTime.Now - kezdet;
            // Because vég is updated only here, stopping the timer freezes it at the last tick, up
            // to about a second before Stop.
            vég = DateTime.Now;
            // Below one day, TimeSpan text such as "00:01:05.1234567" is cut to "00:01:05".
            this.Text = x.ToString().Substring(0, 8);
        }
      
        public void Start()
        {
            kezdet = DateTime.Now;
            // The immediate tick shows zero elapsed time and sets vég, so ElteltMásodpercekSzáma
            // returns 0 right after Start.
            timerÓra_Tick(this,new EventArgs());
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
      
        private void időkijelző_ParentChanged(object sender, EventArgs e)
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
            // Measuring waits until the label sits on a form. ParentChanged triggers the sizing
            // again.
            if (this.FindForm() != null)
            {
                // The font grows one point at a time while the text still fits, and the final call
                // undoes the last step that overflowed.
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
            System.Drawing.Size méret = this.GetPreferredSize(new System.Drawing.Size());
            return (méret.Width <= this.Width && méret.Height <= this.Height);
          
        }
      
        void időkijelző_Resize(object sender, EventArgs e)
        {
            Méretez();
        }

        public int ElteltMásodpercekSzáma()
        {
            TimeSpan x = vég - kezdet;
            // The cast truncates, so 65.9 s gives 65.
            return (int)x.TotalSeconds;
        }

    }
}
