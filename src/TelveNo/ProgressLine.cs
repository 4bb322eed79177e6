/*
 * A PictureBox that fills from left to right with a white-to-dark-blue gradient over the time span
 * in Interval, starting when Start is called. A 10 ms timer calls Beállít, which divides the time
 * since Start by Interval and paints only the new slice beyond the previous fill edge. It also
 * redraws the interval in seconds, outlined in white. Once the fraction passes 1, it clamps, stops
 * the timer and raises végeEsemény. Gyorsít and Lassít rescale Interval by percentages from
 * Beallitasok, never going below 1.2 s.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Media;

namespace TelveNo
{
    //Eltelt időt kijelző progressbar
    class ProgressLine:PictureBox
    {

        public event vége végeEsemény;
        public delegate void vége();


        DateTime kezd;
        Timer timerKapcsoló;
        int eleje=0;
        bool mostIndult;

        TimeSpan myInterval;

        public ProgressLine()
        {
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.Fixed3D;
            TimerKapcsolóBeállítása();
            // The empty handler keeps végeEsemény from being null when it is raised.
            végeEsemény += new vége(ProgressLine_végeEsemény);
            this.Paint += new PaintEventHandler(ProgressLine_Paint);
        }

        //Minden paintnél törli a vonalat.
        void ProgressLine_Paint(object sender, PaintEventArgs e)
        {
            // A repaint clears what CreateGraphics drew, so the fill edge is reset to 0. The next
            // tick then refills from the left edge in one slice and draws the text again.
            eleje = 0;
            mostIndult =true;
        }

        //A kapcsoló beállítása.
        void TimerKapcsolóBeállítása()
        {
            timerKapcsoló = new Timer();
            timerKapcsoló.Interval = 10;
            timerKapcsoló.Enabled = false;
            timerKapcsoló.Tick += new EventHandler(timerKapcsoló_Tick);
        }

        //Amíg az időzítő működik.
        void timerKapcsoló_Tick(object sender, EventArgs e)
        {
            Beállít();
        }

        //A progresslinet beállítja.
        void Beállít()
        {
            TimeSpan eltelt;
            double eltöltöttSáv;           

            //Mennyi idő telt el?
            eltelt = DateTime.Now - kezd;

            //Hány százalék lett kitöltve?
            eltöltöttSáv = (double)eltelt.Ticks/(double)myInterval.Ticks;

            //Ha túcsordúlna a progressbar, akkor leállítjuk.
            if (eltöltöttSáv > 1)
            {
                eltöltöttSáv = 1;
                timerKapcsoló.Enabled = false;
                végeEsemény();
            }

            //Rajzoljunk a controlra.
            Graphics g = this.CreateGraphics();

            //Mekkorára feszítjük ki?
            int m = (int)(ClientSize.Width * eltöltöttSáv);

            //Vizsgáljuk, hogy mekkora lett a különbség?
            int diff = m - eleje;

            LinearGradientBrush br = new LinearGradientBrush(new Point(0,0),new Point(0,this.ClientSize.Height),Color.White,Color.DarkBlue);
            // For example, with an Interval of 10 s, 2.5 s elapsed and a client width of 200, m =
            // 50. If the previous edge was at 40, only the strip from x = 40, 10 wide, is filled.
            Rectangle r = new Rectangle(eleje,0, diff, ClientSize.Height);
            g.FillRectangle(br, r);
            br.Dispose();
            // The new edge becomes the start of the next tick's slice.
            eleje = m;

            Brush fekete = Brushes.Black;
            Brush fehér = Brushes.White;

            //Időértékeet stringgé konvertálása
            string s = (myInterval.Ticks / 100000 / 100.0).ToString() + " mp";

            // Ticks are 100 ns each, so the text shows seconds truncated to two decimals: 10 s is
            // 100,000,000 ticks, /100000 gives 1000, /100.0 gives "10 mp". The control must be on
            // a form, since the form's font is used.
            SizeF f = g.MeasureString(s, FindForm().Font);

            //Stringet - mivel responsive a helye - mindig a tábla közepéhez igazítjuk.
            RectangleF rc = new RectangleF((int)(this.ClientSize.Width / 2 - f.Width / 2),
                (int)(ClientSize.Height / 2 - f.Height / 2),f.Width,f.Height);


            //Csak akkor írjuk be, ha ütközik.
            if (hasznos.ÜtközikKétTerület(r, rc)||mostIndult)
            {
                        // A kirajzolt rectangle és a szöveg területe

                        g.TextContrast = 2;

                        // Drawing the text in white at these eight one-pixel offsets, then in
                        // black on top, outlines it so it stays readable over both the white
                        // background and the dark fill.
                        PointF[] ko = new PointF[]{new PointF(1,1),new PointF(1,0),new PointF(1,-1),new PointF(0,-1),new PointF(-1,-1),
                            new PointF(-1,0),new PointF(-1,1),new PointF(0,1)};

                        for (int i = 0; i < ko.Length; i++)
                        {
                            g.DrawString(s, FindForm().Font, fehér, new RectangleF(hasznos.PointÖsszeadás(rc.Location, ko[i]), rc.Size));
                        }
                        
                        g.DrawString(s, FindForm().Font, fekete, rc);
                        mostIndult = false;                     
            }
            g.Save();
            g.Dispose();



        }

        void ProgressLine_végeEsemény()
        {
            
        }


        public TimeSpan Interval
        {
            get
            {
                return myInterval;
            }
            set
            {
                myInterval = value;
            }
        }


        public void Start()
        {
            kezd = DateTime.Now;
            // Törlés wipes the old bar, and mostIndult makes the first tick draw the text even
            // when the bar does not reach it yet.
            Törlés();
            mostIndult = true;
            timerKapcsoló.Enabled = true;
        }

        void Törlés()
        {
            Graphics g = this.CreateGraphics();

            //Tartalom törlése.
            g.Clear(this.BackColor);
            g.Save();
            g.Dispose();      
            eleje = 0;
        }

        public void Stop()
        {
            timerKapcsoló.Stop();
            timerKapcsoló.Enabled = false;
        }

        //Gyorsít a sáv.
        internal void Gyorsít()
        {
            // The setting is cast to int before dividing, so 10 gives 0.9.
            double érték = 1.0 - ((int)Beallitasok.HurraGyorsulás / 100.0);
            IntervalVáltoztatás(érték);
        }

        //Interval változtatása arányosan    
        private void IntervalVáltoztatás(double p)
        {
            // Any rescale has a floor of 1.2 s (12,000,000 ticks). A factor above 1, as from
            // Lassít, has no upper limit.
            TimeSpan min = new TimeSpan((long)(new TimeSpan(0,0,1).Ticks * 1.2));
            long newtick = (long)(myInterval.Ticks * p);
            if (newtick < min.Ticks)
            {
                newtick = min.Ticks;
            }
            myInterval = new TimeSpan(newtick);

        }


        //Lassít a sáv
        internal void Lassít()
        {
            double érték = 1.0 + ((int)Beallitasok.HurraLassulás / 100.0);
            IntervalVáltoztatás(érték);
        
        }

       
    }





}
