/*
 * A PictureBox that shows the time passed since Start as hh:mm:ss across eight
 * ClassDigitálisSzámjegy child boxes, one per character. The constructor builds the boxes and a
 * disabled timer, but the boxes only get a size and position once Magasság is set. Start records
 * the start time, enables the timer and draws at once. Each tick then writes the elapsed time's
 * eight characters into the boxes and aims the next tick at the next whole second. Stop only
 * disables the timer, so the last time stays shown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TelveNo
{
    //Óra készítése digitális kijelzőkkel.
    public class ClassElteltIdőKijelző : PictureBox
    {
        DateTime kezdőIdőpont;
        Timer timerÓramű;

        ClassDigitálisSzámjegy[] picBoxÍrásjegyek;


        public ClassElteltIdőKijelző()
        {            
            Alapbeállítás();
            ÍrásjegyekBeállítása();            
            kezdőIdőpont = DateTime.Now;
            TimerÓraműBeállítása();
        }
      
        /// <summary>
        /// Alap beállításokat végzi el a control megjelenésével kapcsolatban.
        /// </summary>
        void Alapbeállítás()
        {           
            BorderStyle = BorderStyle.Fixed3D;
            this.BackColor = Color.Silver;
            this.Size = new Size(100, 100);
        }


        void TimerÓraműBeállítása()
        {
            timerÓramű = new Timer();
            // The interval starts at 1000 ms but is rewritten on every tick.
            timerÓramű.Interval = 1000;
            timerÓramű.Enabled = false;
            timerÓramű.Tick += new EventHandler(timerÓramű_Tick);
        
        }


        //Idő növelésének folyamata.
        void timerÓramű_Tick(object sender, EventArgs e)
        {
            // The elapsed time is recomputed from kezdőIdőpont on each tick rather than counted,
            // so late ticks never add up to drift.
            TimeSpan elteltidő = DateTime.Now - kezdőIdőpont;
            // TimeSpan.ToString gives hh:mm:ss, followed by .fffffff when there are fractional
            // ticks, so the first eight characters form the clock: 00:01:05.1234567 becomes
            // 00:01:05. From one day onward the string starts with the day count and a dot.
            string kijelzettIdő = elteltidő.ToString().Substring(0,8);            
            IdőKiírása(kijelzettIdő);

            //mindenkor beállítjuk, hogy úgy kérdezzen le, hogy változás történjen.
            timerÓramű.Interval = 1000 - DateTime.Now.Millisecond;

        }

        //Kiírja a keretbe az időt.
        private void IdőKiírása(string kijelzettIdő)
        {            
            // Character i goes to box i, so boxes 2 and 5 receive the colons; the string needs at
            // least eight characters.
            for (int i = 0; i < picBoxÍrásjegyek.Length; i++)
            {
                picBoxÍrásjegyek[i].Karakter = kijelzettIdő.Substring(i, 1);
            }
        }

        /// <summary>
        /// Beállítja a digitális írásjegyeket.
        /// </summary>
        void ÍrásjegyekBeállítása()
        {
            // There are eight boxes, one for each character of hh:mm:ss.
            picBoxÍrásjegyek = new ClassDigitálisSzámjegy[8];

            for (int i = 0; i < picBoxÍrásjegyek.Length; i++)
            {
                picBoxÍrásjegyek[i] = new ClassDigitálisSzámjegy();                
                // The boxes have no size or left position yet; Magasság sets both.
                picBoxÍrásjegyek[i].Top = 0;                
                this.Controls.Add(picBoxÍrásjegyek[i]);
            }        
        }


        //Méret szabályozása.
        public int Magasság 
        {
            get
            {
                return this.Height;
            }
            set
            {                
                //Saját méret.                
                this.Height = value;
                //Írásjegyméretek beállítása.
                for (int i = 0; i < picBoxÍrásjegyek.Length; i++)
                {
                    //Területhatárok beállítása.
                    picBoxÍrásjegyek[i].Height = this.ClientSize.Height;
                    //Ha kettőspont, akkor másik terület.
                    if (i != 2 && i != 5)
                    {
                        // At a client height of 40, digit boxes are 20 wide and colon boxes 10.
                        // That totals 6·20 + 2·10 = 140, so the control becomes 145 wide.
                        picBoxÍrásjegyek[i].Width = picBoxÍrásjegyek[i].Height / 2;
                        // The cell shows the empty image, which all digit cells share.
                        picBoxÍrásjegyek[i].Image = ClassDigitálisSzámjegy.Kép(" ");
                    }
                    else
                    {
                        picBoxÍrásjegyek[i].Width = picBoxÍrásjegyek[i].Height /4;
                        picBoxÍrásjegyek[i].Image = ClassDigitálisSzámjegy.Kép(":");
                    }

                    //Pozícióhatárok beállítása.
                    if (i == 0)
                    {
                        picBoxÍrásjegyek[i].Left = 0;
                    }
                    else
                    {                        
                        // Each box starts where the previous one ends, so the boxes must be laid
                        // out in index order.
                        picBoxÍrásjegyek[i].Left = picBoxÍrásjegyek[i-1].Right;
                    }

                    picBoxÍrásjegyek[i].Top = 0;
                    
                }

                //Óra szélessége.
                this.Width = picBoxÍrásjegyek[picBoxÍrásjegyek.Length - 1].Right+5;
            }
        }

        //Elindítjuk a folyamatot.
        public void Start()
        {
            kezdőIdőpont = DateTime.Now;
            timerÓramű.Enabled = true;
            // Calling the handler directly shows 00:00:00 at once, instead of after the first
            // interval.
            timerÓramű_Tick(new object(), new EventArgs());
        }

        //Leállítjuk a folyamatot
        public void Stop()
        {
            timerÓramű.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is released only when managed resources are being disposed.
            if (disposing) timerÓramű.Dispose();
            base.Dispose(disposing);
        }

        //Kijelzett szöveg kikérése.
        public string Szöveg
        {
            get
            {
                // The text is built from the boxes, so it returns what was last shown, not the
                // current elapsed time.
                string szöveg="";
                for (int i = 0; i < picBoxÍrásjegyek.Length; i++)
                {
                    szöveg += picBoxÍrásjegyek[i].Karakter;
                }
                return szöveg;
            }
        }
    }
}
