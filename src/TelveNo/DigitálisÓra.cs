/*
 * Shows the current time as HH:MM in five ClassDigitálisSzámjegy child controls placed side by
 * side. A Windows Forms timer updates them and is re-aimed at the start of each next second.
 * Magasság must be set to size and lay out the cells. Start enables the timer and runs one tick at
 * once, so the time appears immediately. Each tick also writes the full date and time into the
 * title of the containing form.
 */
namespace TelveNo {
    public class DigitálisÓra : System.Windows.Forms.PictureBox {
        /// <summary>
        /// Five character cells: index 2 is the colon and the rest hold digits.
        /// </summary>
        private ClassDigitálisSzámjegy[] picBoxÍrásjegyek;
        private System.Windows.Forms.Timer timerÓramű;

        public DigitálisÓra() {
            Alapbeállítás();
            ÍrásjegyekBeállítása();
            TimerÓraműBeállítása();
        }

        private void Alapbeállítás() {
            BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BackColor = System.Drawing.Color.Silver;
            this.Size = new System.Drawing.Size(100, 100);
        }

        private void TimerÓraműBeállítása() {
            timerÓramű = new System.Windows.Forms.Timer();
            timerÓramű.Interval = 1000;
            timerÓramű.Enabled = false;
            timerÓramű.Tick += new System.EventHandler(timerÓramű_Tick);
        }

        private void timerÓramű_Tick(object sender, System.EventArgs e) {
            string kijelzettIdő;
            System.DateTime most = System.DateTime.Now;
            string óra = KétJegy(most.Hour.ToString());
            string perc = KétJegy(most.Minute.ToString());
            kijelzettIdő = óra + ":" + perc;
            // HH:MM is five characters, the same as the number of cells, so the cut keeps the
            // whole string.
            kijelzettIdő = kijelzettIdő.Substring(0, picBoxÍrásjegyek.Length);
            IdőKiírása(kijelzettIdő);
            if (this.FindForm() != null) {
                this.FindForm().Text = System.DateTime.Now.ToString();
            }

            // Aims at the next full second: at 250 ms past the second, the next tick comes 750 ms
            // later. Millisecond is at most 999, so the interval is never below 1.
            timerÓramű.Interval = 1000 - System.DateTime.Now.Millisecond;
        }

        private string KétJegy(string p) {
            // Pads to two digits by prefixing 0 and keeping the last two characters: 7 becomes 07,
            // and 12 stays 12.
            p = "0" + p;
            p = p.Substring(p.Length - 2, 2);
            return p;
        }

        private void IdőKiírása(string kijelzettIdő) {
            for (int i = 0; i < picBoxÍrásjegyek.Length; i++) {
                // Each character of the time goes to the cell at the same index.
                picBoxÍrásjegyek[i].Karakter = kijelzettIdő.Substring(i, 1);
            }
        }

        private void ÍrásjegyekBeállítása() {
            picBoxÍrásjegyek = new ClassDigitálisSzámjegy[5];
            for (int i = 0; i < picBoxÍrásjegyek.Length; i++) {
                picBoxÍrásjegyek[i] = new ClassDigitálisSzámjegy();
                picBoxÍrásjegyek[i].Top = 0;
                this.Controls.Add(picBoxÍrásjegyek[i]);
            }
        }

        public System.Drawing.Color KijelzőSzíne {
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }

        public int Magasság {
            get { return this.Height; }
            set {
                this.Height = value;
                for (int i = 0; i < picBoxÍrásjegyek.Length; i++) {
                    // Each cell fills the client height; digits are half as wide as they are tall
                    // and the colon a quarter. Cells are placed left to right: at a 40-pixel
                    // client height the lefts are 0, 20, 40, 50, 70, and the clock becomes 95
                    // wide.
                    picBoxÍrásjegyek[i].Height = this.ClientSize.Height;
                    if (i != 2 && i != 5) {
                        picBoxÍrásjegyek[i].Width = picBoxÍrásjegyek[i].Height / 2;
                        // Placeholder images until the first tick writes the real characters.
                        picBoxÍrásjegyek[i].Image = ClassDigitálisSzámjegy.Kép(" ");
                    }
                    else {
                        picBoxÍrásjegyek[i].Width = picBoxÍrásjegyek[i].Height / 4;
                        picBoxÍrásjegyek[i].Image = ClassDigitálisSzámjegy.Kép(":");
                    }

                    if (i == 0) picBoxÍrásjegyek[i].Left = 0;
                    else picBoxÍrásjegyek[i].Left = picBoxÍrásjegyek[i - 1].Right;

                    picBoxÍrásjegyek[i].Top = 0;
                }
                this.Width = picBoxÍrásjegyek[picBoxÍrásjegyek.Length - 1].Right + 5;
            }
        }

        public void Start() {
            timerÓramű.Enabled = true;
            // Called once directly so the time shows without waiting for the first interval.
            timerÓramű_Tick(new object(), new System.EventArgs());
        }

        public void Stop() {
            timerÓramű.Enabled = false;
        }

        protected override void Dispose(bool disposing) {
            // The timer is disposed explicitly; the character cells sit in Controls and are left
            // to the base disposal.
            if (disposing) timerÓramű.Dispose();
            base.Dispose(disposing);
        }

        public string Szöveg {
            get {
                string szöveg = "";
                for (int i = 0; i < picBoxÍrásjegyek.Length; i++) {
                    // Reads back, in order, the characters the cells currently hold.
                    szöveg = szöveg + picBoxÍrásjegyek[i].Karakter;
                }
                return szöveg;
            }
        }

        internal void Frissít() {
            for (int i = 0; i < picBoxÍrásjegyek.Length; i++) {
                picBoxÍrásjegyek[i].Frissít();
            }
        }
    }
}
