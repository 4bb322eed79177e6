/*
 * A row of reserve-ball icons placed in the top-right corner of the playfield. The icon count is
 * fixed at construction from Beallitasok.FociTartalékLabdaSzám. ÉletekSzáma picks how many show
 * the "yes" image, and the rest show the "no" image. Resizing lays the icons side by side, each
 * the full height.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TelveNo
{
    class LabdaKijelző : PictureBox
    {
        /// <summary>
        /// One child PictureBox per reserve ball, in order from left to right.
        /// </summary>
        PictureBox[] labdák;
        int myÉletekSzáma = 0;

        public LabdaKijelző()
        {
            this.BackColor = Color.Transparent;
            this.BorderStyle = BorderStyle.None;
            this.SizeMode = PictureBoxSizeMode.StretchImage;
            LabdákBeállítása();
            this.SizeChanged += new EventHandler(LabdaKijelző_SizeChanged);
            this.ParentChanged += new EventHandler(LabdaKijelző_ParentChanged);
        }

        /// <summary>
        /// The height is the width divided by the icon count, so each icon comes out square. For
        /// example, on an 800×400 field with 3 balls: 800/2 − 400/4 = 300 wide, 100 high, giving
        /// three 100×100 icons. The row is placed at the top, with a margin of one fifth of the
        /// field height on the right.
        /// </summary>
        void LabdaKijelző_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent != null)
            {
                if (this.Parent is ClassFociJátéktér)
                {
                    Size s = new Size();
                    s.Width = this.Parent.Width / 2 - this.Parent.Height / 4;
                    s.Height = s.Width / labdák.Length;
                    this.Size = s;
                    this.Top = 0;
                    this.Left = this.Parent.ClientSize.Width - this.Parent.ClientSize.Height / 5 - this.Width;
                }
            }
        }

        /// <summary>
        /// The widths use integer division, so up to count−1 pixels are left unused at the right
        /// edge.
        /// </summary>
        void LabdaKijelző_SizeChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < labdák.Length; i++)
            {
                labdák[i].Height = this.ClientSize.Height;
                labdák[i].Width = this.ClientSize.Width / labdák.Length;
                if (i == 0)
                {
                    labdák[i].Left = 0;
                }
                else
                {
                    labdák[i].Left = labdák[i - 1].Right;
                }
                labdák[i].Top = 0;
            }
        }

        void LabdákBeállítása()
        {
            labdák = new PictureBox[Beallitasok.FociTartalékLabdaSzám];
            for (int i = 0; i < labdák.Length; i++)
            {
                labdák[i] = new PictureBox();
                labdák[i].BackColor = Color.White;
                labdák[i].BorderStyle = BorderStyle.None;
                labdák[i].SizeMode = PictureBoxSizeMode.StretchImage;
                this.Controls.Add(labdák[i]);
            }
            this.ÉletekSzáma = Beallitasok.FociTartalékLabdaSzám;
        }

        /// <summary>
        /// Values are clamped to 0 and the icon count, so Csökkent below zero just keeps the count
        /// at 0. Every icon's previous image is disposed and reloaded on each assignment.
        /// </summary>
        public int ÉletekSzáma
        {
            get { return myÉletekSzáma; }
            set
            {
                myÉletekSzáma = value;
                if (myÉletekSzáma > labdák.Length)
                    myÉletekSzáma = labdák.Length;
                if (myÉletekSzáma < 0)
                    myÉletekSzáma = 0;
                for (int i = 0; i < labdák.Length; i++)
                {
                    if (labdák[i].Image != null) labdák[i].Image.Dispose();
                    if (i < myÉletekSzáma)
                    {
                        labdák[i].Image = Image.FromFile(programpath.FociKépek + "eletigen.wmf");
                    }
                    else
                    {
                        labdák[i].Image = Image.FromFile(programpath.FociKépek + "eletnem.wmf");
                    }
                }
            }
        }

        internal void Csökkent()
        {
            this.ÉletekSzáma--;
        }
    }
}
