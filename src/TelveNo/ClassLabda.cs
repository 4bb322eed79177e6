/*
 * A picture box ball that moves itself on a 10 ms WinForms timer and bounces off the client edges
 * of its parent. On each tick it computes the next point from its velocity with Vector.NextPoint,
 * clamps it to the edges and reverses the velocity component on contact, then asks the parent,
 * cast to ClassFociJátéktér, to check collisions. Every velocity change goes through the Sebesség
 * setter, which enforces a minimum length from the settings and a per-axis cap. Start brings the
 * ball to the front and enables the timer, and Stop only disables it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TelveNo;

namespace TelveNo
{
    class ClassLabda : PictureBox
    {
        System.Windows.Forms.Timer timerMozgató;
        /// <summary>
        /// The position is kept in floating point so fractional steps accumulate, while Location
        /// receives truncated integers.
        /// </summary>
        PointF myHely;
        /// <summary>
        /// This is the per-axis speed limit, in pixels per tick, that the Sebesség setter applies.
        /// </summary>
        int maximálisSebesség = 8;
        int sebességváltozás = 1;
        Vector mySebesség = new Vector();

        public ClassLabda()
        {
            AlapBeállítások();
            MozgatóBeállítás();
        }
        
        private void AlapBeállítások()
        { 
            this.BackColor = System.Drawing.Color.Transparent;
            BorderStyle = BorderStyle.FixedSingle;
            SizeMode = PictureBoxSizeMode.StretchImage;
            // The image is loaded from disk during construction, so a missing file makes the
            // constructor throw.
            Image = Image.FromFile(programpath.FociKépek + "negyzetesfocilabda.wmf");
        }

        private void MozgatóBeállítás()
        {
            timerMozgató = new System.Windows.Forms.Timer();
            timerMozgató.Interval = 10;
            timerMozgató.Tick += new EventHandler(timerMozgató_Tick);
        }

        public PointF Hely
        {
            get { return myHely; }
            set 
            { 
                myHely = value;
                // Casting to int truncates, so a position of 12.7 puts the control at pixel 12,
                // while myHely keeps the .7 for the next step.
                this.Location = new Point((int)myHely.X,(int)myHely.Y);
            }
        }

        void timerMozgató_Tick(object sender, EventArgs e)
        {
            // A tick can still arrive after the ball has been removed from its parent, and without
            // a parent there are no edges to test against.
            if (this.Parent == null) return;
            // The collision check needs the parent to be a ClassFociJátéktér, and any other parent
            // type makes the cast throw.
            LépEgyet();
            ((ClassFociJátéktér)this.Parent).ÜtközésEllenőrzés(this);
        }

        public void LépEgyet()
        {
            // With zero velocity the ball neither moves nor makes a sound.
            if (mySebesség.X != 0 || mySebesség.Y != 0) 
            {
                bool bHangotAd = false;
                // baloldal
                PointF köv = Vector.NextPoint(myHely, mySebesség);
                // Contact clamps the position to the edge and flips the sign, so a next X of -2
                // becomes 0 and an X velocity of -5 becomes 5.
                if (köv.X <= 0)
                {
                    köv.X = 0;
                    mySebesség.X *= -1d;
                    bHangotAd = true;
                }
                
                // jobboldal
                if (köv.X >= this.Parent.ClientSize.Width-this.Width)
                {
                    // The right limit is the parent width minus the ball width. For example, a 400
                    // px client with a 40 px ball stops the ball at X = 360.
                    köv.X = this.Parent.ClientSize.Width - this.Width ;
                    mySebesség.X *= -1d;
                    bHangotAd = true;
                }
                 
                // fenn
                if (köv.Y <= 0 )
                {
                    köv.Y = 0;
                    mySebesség.Y *= -1d;
                    bHangotAd = true;
                }
                
                // lenn
                if (köv.Y >= this.Parent.ClientSize.Height - this.Height)
                {
                    // At a corner both axes can flip in the same step, but the sound is still
                    // played only once.
                    köv.Y = this.Parent.ClientSize.Height - this.Height;
                    mySebesség.Y *= -1d;
                    bHangotAd = true;
                }
                Hely = köv;
                if (bHangotAd) HangotAd();
            }
        }

        public void HangotAd()
        {
            // Wall sounds play only when the domino sound-effect setting is on.
            if (Beallitasok.DominóHangeffektekHasználata)
            {
                classDominóStatic.FociHang(programpath.FociFalnakÜtközik(0));
            }
        }

        public void VisszaLépEgyet()
        {
            // This steps back along the current velocity. It does not clamp to the edges.
            Hely = Vector.PreviousPoint(Hely, mySebesség);
        }
  
        public Vector Sebesség
        {
            get { return mySebesség; }
            set 
            {
                mySebesség = value; 
                // a sebesség nem lehet egy beállított érték alá mennyiségű
                if(Vector.VektorHossza(mySebesség) < Beallitasok.FociSebességMinimum)
                {
                    // The minimum length is applied before the per-axis caps.
                    mySebesség = new Vector (mySebesség,Beallitasok.FociSebességMinimum);
                }
                // tengelyenként maximalizálni kell a labda sebességét
                if (Math.Abs(mySebesség.X) > maximálisSebesség)
                {
                    mySebesség.X = maximálisSebesség * Math.Sign(mySebesség.X);
                }
                if (Math.Abs(mySebesség.Y) > maximálisSebesség)
                {
                    mySebesség.Y = maximálisSebesség * Math.Sign(mySebesség.Y);
                }

            }
        }
        public void Start()
        {
            // Bringing the ball to the front keeps it drawn above its sibling controls while it
            // moves.
            this.BringToFront();
            timerMozgató.Enabled = true;
        }
        public void Stop()
        {
            timerMozgató.Enabled = false;
        }

        public void GyorsítLe()
        {
            // Screen Y grows downward, so this adds +1 to Y. Going through the Sebesség setter
            // means the minimum and the caps also apply to the nudged velocity.
            Sebesség = Vector.VektorÖsszeadás(mySebesség, new Vector(0,1*sebességváltozás));
        }
        public void GyorsítFel()
        {
            Sebesség = Vector.VektorÖsszeadás(mySebesség, new Vector(0, -1 * sebességváltozás));
        }
        public void GyorsítJobbra()
        {
            Sebesség = Vector.VektorÖsszeadás(mySebesség, new Vector(1 * sebességváltozás,0));
        }
        public void GyorsítBalra()
        {
            Sebesség = Vector.VektorÖsszeadás(mySebesség, new Vector(-1 * sebességváltozás,0));

        }

    }
}
