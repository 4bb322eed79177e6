/*
 * Shows one goal's letter on a bordered label and reports the goal's state by background colour:
 * white for Semleges, light green for Jó, red for Rossz. Setting Jó or Rossz starts a one-second
 * timer whose tick sets Semleges again. Setting Semleges directly stops the timer, so no reset is
 * left pending. Dispose releases the timer together with the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo
{
    /// <summary>
    /// Kapu a focipályán a saját betűjével. Az állapotát a színe mutatja: a Jó zöld, a Rossz
    /// piros, és egy másodperc múlva visszavált Semlegesre, így a kapu újra büntethet.
    /// </summary>
    public class FociKapu : Label
    {
        string myBetű;
        FociKapuÁllapotok myÁllapot = FociKapuÁllapotok.Semleges;
        /// <summary>
        /// A Windows Forms timer, so Tick is raised on the UI thread and the handler can change the
        /// label's colour directly.
        /// </summary>
        Timer timerVisszaváltó;

        public FociKapu()
        {
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = Color.White;
            ForeColor = Color.Black;
            AutoSize = false;
            TextAlign = ContentAlignment.MiddleCenter;
            timerVisszaváltó = new Timer();
            timerVisszaváltó.Interval = 1000;
            timerVisszaváltó.Tick += new EventHandler(timerVisszaváltó_Tick);
        }

        void timerVisszaváltó_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so it fires only once per Jó or Rossz. The Semleges
            // assignment that follows would also stop it through the setter.
            timerVisszaváltó.Enabled = false;
            Állapot = FociKapuÁllapotok.Semleges;
        }

        public string Betű
        {
            get { return myBetű; }
            set
            {
                myBetű = value;
                Text = myBetű;
                // The font is set only after Text holds the new letter, and the label itself is
                // passed to the helper with the factor 0.6.
                Font = hasznos.betűméretezés(this, 0.6);
            }
        }

        public FociKapuÁllapotok Állapot
        {
            get { return myÁllapot; }
            set
            {
                myÁllapot = value;
                switch (myÁllapot)
                {
                    case FociKapuÁllapotok.Jó:
                        BackColor = Color.LightGreen;
                        break;
                    case FociKapuÁllapotok.Rossz:
                        BackColor = Color.Red;
                        break;
                    default:
                        BackColor = Color.White;
                        break;
                }
                // Jó vagy Rossz után egy másodperc múlva újra semleges.
                timerVisszaváltó.Enabled = myÁllapot != FociKapuÁllapotok.Semleges;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is not in a components container, so it is released here only when
            // disposing is true.
            if (disposing) timerVisszaváltó.Dispose();
            base.Dispose(disposing);
        }
    }
}
