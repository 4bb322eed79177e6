/*
 * Shows one word-picture enlarged. The constructor puts the picture and the word into a picture
 * box and a label, sizes the window and then lays out the two controls. A click on either control
 * or on the form, or pressing Enter or Escape, closes it. Dispose also releases the image held by
 * the picture box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo
{
    /// <summary>
    /// Egy szókép nagyban: fent a képe, alatta a szava. Kattintásra, Enterre vagy Escape-re
    /// bezárul.
    /// </summary>
    public class FormKépmegjelenítő : FormMinta
    {
        private System.Windows.Forms.PictureBox pictureBoxKép;
        private System.Windows.Forms.Label labelSzó;
        private System.ComponentModel.IContainer components = null;

        public FormKépmegjelenítő(ClassSzóÉsKép szóÉsKép)
        {
            InitializeComponent();

            pictureBoxKép.Image = szóÉsKép.Kép;
            labelSzó.Text = szóÉsKép.Szó;

            this.Text = "Képmegjelenítő";
            // The window must be sized first, because elrendezés reads ClientSize to place both
            // controls.
            ablakméretezés(0.6, true);
            elrendezés();

            pictureBoxKép.Click += new EventHandler(bezárás_Click);
            labelSzó.Click += new EventHandler(bezárás_Click);
            this.Click += new EventHandler(bezárás_Click);
            this.KeyDown += new KeyEventHandler(FormKépmegjelenítő_KeyDown);
        }

        /// <summary>
        /// A szó az ablak alsó ötödében, a négyzetes kép fölötte, középen.
        /// </summary>
        private void elrendezés()
        {
            // Example: with a 500×400 client area and spacing 10, the label is 480×80 at top 310.
            // The picture is 290×290 at top 10, centred horizontally.
            int t = Beallitasok.Térköz;
            labelSzó.Width = ClientSize.Width - 2 * t;
            labelSzó.Height = ClientSize.Height / 5;
            labelSzó.Left = t;
            labelSzó.Top = ClientSize.Height - t - labelSzó.Height;
            // The font is fitted only after the label has its final size, because betűméretezés
            // measures against the label's client area. The factor 0.9 leaves a margin.
            labelSzó.Font = hasznos.betűméretezés(labelSzó, 0.9);

            pictureBoxKép.Height = labelSzó.Top - 2 * t;
            pictureBoxKép.Width = pictureBoxKép.Height;
            pictureBoxKép.Top = t;
            VezérlőKözépre(pictureBoxKép, true, false);
        }

        void bezárás_Click(object sender, EventArgs e)
        {
            Close();
        }

        void FormKépmegjelenítő_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Enter) Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The picture was loaded for this viewer alone.
            if (disposing && pictureBoxKép.Image != null)
            {
                pictureBoxKép.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBoxKép = new System.Windows.Forms.PictureBox();
            this.labelSzó = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pictureBoxKép
            // 
            this.pictureBoxKép.BackColor = System.Drawing.Color.White;
            this.pictureBoxKép.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxKép.Name = "pictureBoxKép";
            this.pictureBoxKép.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // labelSzó
            // 
            this.labelSzó.AutoSize = false;
            this.labelSzó.BackColor = System.Drawing.Color.White;
            this.labelSzó.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSzó.Name = "labelSzó";
            this.labelSzó.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormKépmegjelenítő
            // 
            this.Controls.Add(this.pictureBoxKép);
            this.Controls.Add(this.labelSzó);
            this.Name = "FormKépmegjelenítő";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
