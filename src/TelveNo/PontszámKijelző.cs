/*
 * A score display: a PictureBox whose top half holds a number label and whose bottom half holds a
 * stretched pont.wmf image, both laid out on every Resize. Raising Pontszám makes a 10 ms timer
 * count the label up to the new value in about twenty steps, then resize its font and raise
 * VégeEsemény. A lower or equal value is shown at once. The setter parses labelPont.Text, so the
 * control must have been resized at least once before Pontszám is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace TelveNo
{
    //Pont kijelző grafikai eleme.
    public class ClassPontszámKijelző : PictureBox
    {
        public event Vége VégeEsemény;
        public delegate void Vége();

        PictureBox picBoxPont;
        Label labelPont;
        Timer timerLéptető;
        int lépésköz = 1;
        int myPontszám;


        public ClassPontszámKijelző()
        {
            this.Resize += new EventHandler(ClassPontszámKijelző_Resize);
            // The empty handler keeps VégeEsemény from being null when it is raised.
            VégeEsemény += new Vége(ClassPontszámKijelző_VégeEsemény);
            TimerBeállítás();
        }

        //Mit csináljunk a végén?
        void ClassPontszámKijelző_VégeEsemény()
        {
        }

        //Időzítő beállítása.
        void TimerBeállítás()
        {
            timerLéptető = new Timer();
            timerLéptető.Interval = 10;
            timerLéptető.Enabled = false;
            timerLéptető.Tick += new EventHandler(timerLéptető_Tick);
        }

        //Amikor léptet a pontkijelző.
        void timerLéptető_Tick(object sender, EventArgs e)
        {
            int szám = Convert.ToInt32(labelPont.Text);

            if (szám < myPontszám)
            {
                szám += lépésköz;
                labelPont.Text = szám.ToString();
                // The step shrinks near the end so the count lands exactly. For example, going
                // from 0 to 45 uses step 2 up to 44, then step 1 to reach 45, and the next tick
                // stops the timer.
                if (szám + lépésköz > myPontszám)
                {
                    lépésköz = myPontszám - szám;
                }
            }
            else
            {
                timerLéptető.Enabled = false;
                labelPont.Font = hasznos.betűméretezés(labelPont);
                VégeEsemény();
            }
        }


        //Átméretezés.
        void ClassPontszámKijelző_Resize(object sender, EventArgs e)
        {
            picBoxPontBeállítás();
            labelPontBeállítás();
        }

        //Pontszám beállítása.
        void labelPontBeállítás()
        {
            if (labelPont == null)
            {
                labelPont = new Label();
            }
            labelPont.AutoSize = false;
            labelPont.Location = new Point(0, 0);
            labelPont.Width = ClientSize.Width;
            // The label's height comes from picBoxPont.Top, so the image box must be laid out
            // first, as the Resize handler does.
            labelPont.Height = picBoxPont.Top;
            labelPont.TextAlign = ContentAlignment.MiddleCenter;
            // Every resize resets the shown number to 0.
            labelPont.Text = "0";
            this.Controls.Add(labelPont);
        }


        //Pont Picutebox beállítása.
        void picBoxPontBeállítás()
        {
            if (picBoxPont == null)
            {
                picBoxPont = new PictureBox();
            }
            picBoxPont.Width = ClientSize.Width;
            picBoxPont.Height = this.ClientSize.Height / 2;
            picBoxPont.Location = new Point(0, this.ClientSize.Height - picBoxPont.Height);
            picBoxPont.SizeMode = PictureBoxSizeMode.StretchImage;

            // The image loaded at the previous resize is released.
            Image régi = picBoxPont.Image;
            // The image file is loaded again on every resize.
            picBoxPont.Image = Image.FromFile(programpath.Képek + "pont.wmf");
            if (régi != null) régi.Dispose();
            this.Controls.Add(picBoxPont);

        }

        //Beállítja a pontszámot.
        public int Pontszám
        {
            get
            {
                return myPontszám;
            }
            set
            {
                myPontszám = value;
                if (myPontszám > Convert.ToInt32(labelPont.Text))
                {
                    // The step is one twentieth of the gap, with a minimum of 1: going from 0 to
                    // 1000 steps by 50.
                    lépésköz = (myPontszám - Convert.ToInt32(labelPont.Text)) / 20;
                    if (lépésköz < 1) lépésköz = 1;
                    timerLéptető.Enabled = true;
                }
                else
                {
                    labelPont.Text = myPontszám.ToString();
                    labelPont.Font = hasznos.betűméretezés(labelPont);
                }
            }
        }






    }
}
