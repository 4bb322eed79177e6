using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Media;


namespace TelveNo
{
    /// <summary>
    /// Árasztótábla kiértékelő vonala.
    /// </summary>
    class ÁrasztóPline:PictureBox
    {
        /// <summary>
        /// Sized in FontMéretezés. It stays null until the control is on a form.
        /// </summary>
        Font myFont;
        double mySzázalék = 0;
        Form myForm;

        public ÁrasztóPline()
        {
            this.BackColor = Color.White;
            this.ParentChanged += new EventHandler(ÁrasztóPline_ParentChanged);
            this.Resize += new EventHandler(ÁrasztóPline_Resize);
            this.Paint += new PaintEventHandler(ÁrasztóPline_Paint);
            this.Click += new EventHandler(ÁrasztóPline_Click);
        }

        //Árasztótábla kiértékelvonal kattintás.
        void ÁrasztóPline_Click(object sender, EventArgs e)
        {
            Frissít();
        }

        //Meghívásra kerül ha új parent létrehozása történik.
        void ÁrasztóPline_ParentChanged(object sender, EventArgs e)
        {
            FontMéretezés();
            // The old form lets go of the control; a parent that is on no form gives no form.
            if (myForm != null) myForm.Paint -= new PaintEventHandler(myForm_Paint);
            myForm = this.FindForm();
            if (myForm != null) myForm.Paint += new PaintEventHandler(myForm_Paint);
        }


        //Furmpaintet kell figyelni, ami mindig bekövetkezik ha a formot áthelyezzük és eltünik a csíkozás.
        //Beállítjuk a csíkokat.
        void myForm_Paint(object sender, PaintEventArgs e)
        {
            Beallit();
        }

        
        void ÁrasztóPline_Resize(object sender, EventArgs e)
        {
            FontMéretezés();
        }

        //Beállítja a többszörösére széthúzott control font méretét.
        void FontMéretezés()
        {
            if (this.FindForm() == null) return;
            // A temporary label the size of the control is used to fit the font to the widest
            // expected text, "99.99%", at a 0.7 factor. It is then removed.
            Label l = new Label();
            l.Size = this.ClientSize;
            this.Controls.Add(l);
            l.Text = "99.99%";            
            myFont = hasznos.betűméretezés(l, 0.7);
            this.Controls.Remove(l);
            l.Dispose();
            Beallit();
        }

        //Control festése.
        void ÁrasztóPline_Paint(object sender, PaintEventArgs e)
        {
            Beallit();
        }

      
        //Százalék be és kikérése.
        /// <summary>
        /// 0-tól 100 ig terjedő százalék.
        /// </summary>
        public double Százalék
        {
            get
            {
                return mySzázalék;
            }
            set
            {
                mySzázalék = value;
                Beallit();
            }
        }

        //Beállítja a Progresslinet.
        void Beallit()
        {
            // Drawing needs a form; without one there is no font and nothing to paint on. A
            // control put on a form through its parent gets its font here.
            if (this.FindForm() == null) return;
            if (myFont == null) { FontMéretezés(); return; }
            Graphics g = this.CreateGraphics();

            //Tartalom törlése.
            g.Clear(this.BackColor);

            //Mekkorára feszítjük ki?
            int m = (int)(this.ClientSize.Width * (mySzázalék / 100));


            // The fill width is ClientSize.Width * percent / 100. For example, width 200 at 37.5
            // gives 75 pixels.
            LinearGradientBrush br = new LinearGradientBrush(new Point(0,0),new Point(0,this.ClientSize.Height),Color.White,Color.DarkBlue);
            Rectangle r = new Rectangle(0, 0, m, this.ClientSize.Height);
            g.FillRectangle(br, r);
            br.Dispose();

            Brush fekete = Brushes.Black;
            Brush fehér = Brushes.White;

            //Időérték stringgé konvertálása
            string s = mySzázalék.ToString("0.##") + "%";

            SizeF f = g.MeasureString(s, myFont);

            //Stringet - mivel responsive a helye - mindig a tábla közepéhez igazítjuk.
            RectangleF rc = new RectangleF((int)(this.ClientSize.Width / 2 - f.Width / 2),
                (int)(this.ClientSize.Height / 2 - f.Height / 2),f.Width,f.Height);


            //A stringnév kontrasztot adunk.
            g.TextContrast = 2;

            // Eight offsets of 2 pixels draw the text in white around itself, giving an outline so
            // black text stays readable over the dark fill.
            PointF[] ko = new PointF[]{new PointF(2,2),new PointF(2,0),new PointF(2,-2),new PointF(0,-2),new PointF(-2,-2),
                new PointF(-2,0),new PointF(-2,2),new PointF(0,2)};

            for (int i = 0; i < ko.Length; i++)
            {
                g.DrawString(s, myFont, fehér, new RectangleF(hasznos.PointÖsszeadás(rc.Location, ko[i]), rc.Size));
            }

            g.DrawString(s, myFont, fekete, rc);

            // The Graphics comes from CreateGraphics, so it is disposed here on every draw.
            g.Save();
            g.Dispose();
        }


        public void Frissít()
        {
            Beallit();
        }



    }
}
