/*
 * A card control that grows an image, loaded from a file path, out of its centre and can shrink it
 * away again. Setting KépNév loads the image into an inner picture box and starts growing it from
 * zero. Növel and Csökkent only set the direction and a per-tick size change, then enable a timer.
 * Each tick adds that change, clamps the result to the card's client area and re-centres the
 * picture; at full size or at zero it stops the timer, drops the picture's border and raises
 * megnőttEsemény. Clicking the card copies the image path into the form's title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelveNo;

namespace TelveNo
{
    class HurraKártyalap : PictureBox
    {
        /// <summary>
        /// Divisor for the per-tick step, so a full grow or shrink takes about this many ticks.
        /// </summary>
        int lépésszám = 10;

        public HurraKártyalap()
        {
            this.BackColor = Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SizeMode = PictureBoxSizeMode.StretchImage;
            // The card starts with no area; callers must size it before Növel or Csökkent, because
            // both derive their step from Width and Height.
            this.Size = new Size(0, 0);
            TimerMéretezőBeállítás();
            this.Click += new EventHandler(Kártyalap_Click);
            KépBeállítása();
            // The empty handler keeps megnőttEsemény non-null, so the timer tick can raise it
            // without a null check.
            this.megnőttEsemény += new megnőtt(Kártyalap_megnőttEsemény);
        }

        void Kártyalap_megnőttEsemény()
        {
        }

        /// <summary>
        /// Child picture box that is resized and re-centred on every tick; the card's white
        /// background shows around it while it is smaller than the card.
        /// </summary>
        PictureBox kép;
        private void KépBeállítása()
        {
            kép = new PictureBox();
            kép.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            kép.SizeMode = PictureBoxSizeMode.StretchImage;
            kép.Size = new Size(0,0);
            Controls.Add(kép);
        }

        private void Kártyalap_Click(object sender, EventArgs e)
        {
            FindForm().Text = myKépNév;
        }

        Timer timerMéretező;

        private void TimerMéretezőBeállítás()
        {
            timerMéretező = new Timer();
            timerMéretező.Interval = 1;
            timerMéretező.Enabled = false;
            timerMéretező.Tick += new EventHandler(timerMéretező_Tick);
        }

        public enum MéretváltozásIránya { Növekszik, Csökken};

        MéretváltozásIránya myIrány;
        /// <summary>
        /// Per-tick change added to the picture size; it is negative while shrinking.
        /// </summary>
        Size MéretVáltozás;

        private void timerMéretező_Tick(object sender, EventArgs e)
        {
            Size újMéret = new Size(kép.Width, kép.Height);
            újMéret.Width += MéretVáltozás.Width;
            újMéret.Height += MéretVáltozás.Height;
            // Clamping lets the last step land exactly on zero or on the client size, which the
            // equality tests below need in order to stop the timer.
            újMéret = MéretIgazítás(újMéret);
            kép.Size = újMéret;
            Elhelyezés();
            // Each axis is clamped separately, so the axis that reaches zero first stays at zero
            // until the other one catches up.
            if (myIrány == MéretváltozásIránya.Csökken && újMéret.Width == 0 && újMéret.Height == 0)
            {
                timerMéretező.Enabled = false;
                kép.BorderStyle = System.Windows.Forms.BorderStyle.None;
                Refresh();
                megnőttEsemény();
            }
            if((myIrány == MéretváltozásIránya.Növekszik && újMéret.Width == ClientSize.Width && újMéret.Height == ClientSize.Height))
            {
                timerMéretező.Enabled = false;
                kép.BorderStyle = System.Windows.Forms.BorderStyle.None;
                Refresh();
                megnőttEsemény();
            }
        }

        /// <summary>
        /// With nullárólIndul false, growth continues from the current picture size, and the step
        /// is recomputed from what remains.
        /// </summary>
        public void Növel (bool nullárólIndul)
        {
            if (nullárólIndul)
            {
                kép.Size = new Size(0, 0);
            }
            myIrány = MéretváltozásIránya.Növekszik;
            // The step is one tenth of the remaining gap, at least one pixel; with a 105x55 card
            // from zero it is 10x5, reaching 100x50 after 10 ticks and clamping to 105x55 on the 11th.
            MéretVáltozás = new Size(Math.Max(1, (Width - kép.Width) / lépésszám), Math.Max(1, (Height - kép.Height) / lépésszám));
            timerMéretező.Enabled = true;
            // The border is shown only while the animation runs; the tick removes it when the
            // target is reached.
            kép.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }


        public void Csökkent(bool TeljesMéretrőlIndul)
        {
            if (TeljesMéretrőlIndul)
            {
                // Restores full size first, so the shrink starts from the whole card.
                kép.Size = new Size(Width, Height);
            }
            myIrány = MéretváltozásIránya.Csökken;
            // Steps are a tenth of the full card size (at least one pixel) whatever the current image
            // size, so a partly grown image shrinks in fewer ticks.
            MéretVáltozás = new Size(-Math.Max(1, Width / lépésszám), -Math.Max(1, Height / lépésszám));
            timerMéretező.Enabled = true;
            kép.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        Point myKözéppont;

        /// <summary>
        /// The setter places the card around the point using its current size, so a later size
        /// change does not re-centre it; with centre (200,100) and a 105x55 card it sets Left 148
        /// and Top 73.
        /// </summary>
        public Point Középpont
        {
            get { return myKözéppont; }
            set
            {
                myKözéppont = value;
                Left = Középpont.X - Width / 2;
                Top = Középpont.Y - Height / 2;
            }
        }

        private void Elhelyezés()
        {
            // Integer division: a 105-wide client with a 10-wide picture gives Left 52-5 = 47.
            kép.Left = ClientSize.Width / 2 - kép.Width / 2;
            kép.Top = ClientSize.Height / 2 - kép.Height / 2;
        }

        /// <summary>
        /// Keeps each dimension within 0 to the client size.
        /// </summary>
        private Size MéretIgazítás(Size újméret)
        {
            if (újméret.Width > ClientSize.Width)
            {
                újméret.Width = ClientSize.Width;
            }
            if (újméret.Width < 0)
            {
                újméret.Width = 0;
            }
            if (újméret.Height > ClientSize.Height)
            {
                újméret.Height = ClientSize.Height;
            }
            if (újméret.Height < 0)
            {
                újméret.Height = 0;
            }
            return újméret;
        }


        string myKépNév;
        /// <summary>
        /// The setter disposes the previous image first, and starts a grow from zero only when the
        /// file exists; File.Exists returns false for a null or empty path.
        /// </summary>
        public string KépNév
        {
            get { return myKépNév; }
            set 
            { 
                myKépNév = value;
                if (kép.Image != null) kép.Image.Dispose();
                if (System.IO.File.Exists(myKépNév))
                {
                    kép.Image = Bitmap.FromFile(myKépNév);
                    Növel(true);
                }
                else
                {
                    kép.Image = null;
                }
            }
        }

        public delegate void megnőtt();
        public event megnőtt megnőttEsemény;

        /// <summary>
        /// Child controls such as kép are disposed by the base class; the timer and the loaded
        /// image are released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timerMéretező.Dispose();
                if (kép.Image != null) kép.Image.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
