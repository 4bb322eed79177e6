using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo
{
    /// <summary>
    /// A főablak indítógombja: a képek mappájának képe, alján a felirattal. Kattintásra a
    /// feliratát adja tovább, mert a főablak a felirat szerint dönt.
    /// </summary>
    public class Indítógomb : PictureBox
    {
        public delegate void kattint(string gombNév);
        public event kattint katt;

        private Font myFeliratFont;

        public Indítógomb(string felirat, string képnév)
        {
            Text = felirat;
            myFeliratFont = Font;
            SizeMode = PictureBoxSizeMode.StretchImage;
            BackColor = Color.Transparent;
            Cursor = Cursors.Hand;
            Image = Image.FromFile(programpath.Képek + képnév + ".wmf");
            Click += new EventHandler(Indítógomb_Click);
        }

        private void Indítógomb_Click(object sender, EventArgs e)
        {
            if (katt != null) katt(Text);
        }

        /// <summary>
        /// A felirat betűmérete akkora, hogy a felirat kiférjen a gomb szélességében.
        /// </summary>
        public void FontMéretezés()
        {
            FeliratFont = hasznos.betűméretezés(this);
        }

        public Font FeliratFont
        {
            get { return myFeliratFont; }
            set
            {
                myFeliratFont = value;
                Invalidate();
            }
        }

        // A felirat a kép alján, középen.
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Size méret = TextRenderer.MeasureText(Text, myFeliratFont);
            Rectangle hely = new Rectangle(0, ClientSize.Height - méret.Height, ClientSize.Width, méret.Height);
            TextRenderer.DrawText(pe.Graphics, Text, myFeliratFont, hely, Color.Black,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
