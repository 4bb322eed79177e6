using System;
using System.Windows.Forms;
using System.Drawing;

namespace TelveNo
{
    /// <summary>
    /// One half of a domino tile, showing either a centred text label or an image from the given
    /// ClassSzóÉsKép. The constructor sets the appearance, attaches the handlers, and then builds
    /// the content for the content's type. For text content, the label covers the picture and
    /// forwards its mouse events, so drags and clicks behave the same on the label and the picture.
    /// A right-click can open the content in a modal viewer.
    /// </summary>
    public class classDominóFélKijelző : PictureBox 
    {
        ClassSzóÉsKép mySzöveg;
        Label labelSzöveg;
        string myFájlNév;
        public classDominóFélKijelző(ClassSzóÉsKép pTartalom)
        {
            mySzöveg = pTartalom;
            AlapBeállítások();
            this.Resize += new EventHandler(classDominóFélKijelző_Resize);
            this.MouseDown += new MouseEventHandler(classDominóFélKijelző_MouseDown);
            Beállítás();
        }


        /// <summary>
        /// The viewer opens only when the help setting is on and the tile sits on a
        /// FormSzóKépDominó. The using block disposes the dialog after it closes.
        /// </summary>
        void classDominóFélKijelző_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && Beallitasok.SzóKépDominóSegítségAKépreKattintva)
            {
                if (this.FindForm() is FormSzóKépDominó)
                {
                    using (FormKépmegjelenítő kép = new FormKépmegjelenítő(mySzöveg))
                    {
                        kép.ShowDialog();
                    }
                }
            }

        }
        void AlapBeállítások()
        {
            this.BorderStyle = BorderStyle.FixedSingle;
            this.SizeMode = PictureBoxSizeMode.StretchImage;
            this.BackColor = Color.White;
        }

        /// <summary>
        /// The label exists only for text content, so the type check keeps image halves from
        /// touching a null label.
        /// </summary>
        void classDominóFélKijelző_Resize(object sender, EventArgs e)
        {
            if (mySzöveg.Típus == enumDominóFélKijelzőTípus.szöveg)
            {
                labelSzöveg.Size = this.ClientSize;
            }

        }

        /// <summary>
        /// The label takes over the whole face, so its mouse events are passed on as this control's
        /// own. Handlers attached to the half see the same events wherever the user clicks.
        /// </summary>
        void labelSzövegBeállítás()
        {
            if (mySzöveg.Típus == enumDominóFélKijelzőTípus.szöveg)
            {
                labelSzöveg = new Label();
                labelSzöveg.AutoSize = false;
                labelSzöveg.TextAlign = ContentAlignment.MiddleCenter;
                labelSzöveg.BorderStyle = BorderStyle.None;
                this.Controls.Add(labelSzöveg);
                labelSzöveg.MouseDown += new MouseEventHandler(labelSzöveg_MouseDown);
                labelSzöveg.MouseMove += new MouseEventHandler(labelSzöveg_MouseMove);
                labelSzöveg.MouseUp += new MouseEventHandler(labelSzöveg_MouseUp);
            }
        }

        /// <summary>
        /// Since the label sits at the origin of this control, its mouse coordinates are already
        /// valid here.
        /// </summary>
        void labelSzöveg_MouseUp(object sender, MouseEventArgs e)
        {
            this.OnMouseUp(e);
        }

        void labelSzöveg_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMove(e);

        }

        void labelSzöveg_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }
        public ClassSzóÉsKép Szöveg
        {
            get { return mySzöveg; }
        }

        public string FájlNév
        {
            get { return myFájlNév; }
            set { myFájlNév = value; }
        }

        /// <summary>
        /// Text content gets a fresh label. Image content shows the picture and removes all child
        /// controls if a label exists.
        /// </summary>
        void Beállítás()
        {
            if (mySzöveg.Típus == enumDominóFélKijelzőTípus.szöveg)
            {
                labelSzövegBeállítás();
                labelSzöveg.Text = mySzöveg.Szó;
            }
            else
            {
                this.Image = mySzöveg.Kép;
                if (labelSzöveg != null)
                {
                    this.Controls.Clear();
                    labelSzöveg.Dispose();
                    labelSzöveg = null;
                }
            }
        }

        public enumDominóFélKijelzőTípus Típus
        {
            get { return mySzöveg.Típus; }
        }

        /// <summary>
        /// Returns the content kind followed by the child control count, for example "szöveg 1" for
        /// a text half with its label.
        /// </summary>
        public string leírás()
        {
            if (labelSzöveg != null)
            {
                return "szöveg " + this.Controls.Count.ToString();
            }
            else
                return "kép " + this.Controls.Count.ToString();
        }
    }
}
