/*
 * A panel showing a translated caption above a value. The Resize handler gives the caption the top
 * third and the value the rest, then refits both fonts; setting Érték also refits the value font.
 * ÉrtékSzámként parses and writes the value text, so EggyelNövel works by a round trip through the
 * label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo
{
    /// <summary>
    /// Felirat és alatta egy érték, az Árasztó kijelzőihez.
    /// </summary>
    public class ÁrasztóKijelző : Panel
    {
        Label labelFelirat;
        Label labelÉrték;

        public ÁrasztóKijelző(string felirat)
        {
            InitializeComponent();
            labelFelirat.Text = nyelvek.fordít(felirat);
            Érték = "0";
        }

        private void InitializeComponent()
        {
            labelFelirat = new Label();
            labelÉrték = new Label();
            this.SuspendLayout();
            labelFelirat.AutoSize = false;
            labelFelirat.TextAlign = ContentAlignment.MiddleCenter;
            labelÉrték.AutoSize = false;
            labelÉrték.TextAlign = ContentAlignment.MiddleCenter;
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(labelFelirat);
            this.Controls.Add(labelÉrték);
            this.Resize += new EventHandler(ÁrasztóKijelző_Resize);
            this.ResumeLayout(false);
        }

        //A felirat a felső harmad, az érték a többi
        void ÁrasztóKijelző_Resize(object sender, EventArgs e)
        {
            labelFelirat.Location = new Point(0, 0);
            labelFelirat.Size = new Size(ClientSize.Width, ClientSize.Height / 3);
            labelÉrték.Location = new Point(0, labelFelirat.Bottom);
            labelÉrték.Size = new Size(ClientSize.Width, ClientSize.Height - labelFelirat.Height);
            // The fonts are refitted only after the sizes are set, because betűméretezés measures
            // against the client area.
            labelFelirat.Font = hasznos.betűméretezés(labelFelirat, 0.8);
            labelÉrték.Font = hasznos.betűméretezés(labelÉrték, 0.8);
        }

        public string Érték
        {
            get { return labelÉrték.Text; }
            set
            {
                labelÉrték.Text = value;
                labelÉrték.Font = hasznos.betűméretezés(labelÉrték, 0.8);
            }
        }

        public int ÉrtékSzámként
        {
            // Convert.ToInt32 reads the label text, which the constructor sets to "0".
            get { return Convert.ToInt32(Érték); }
            set { Érték = value.ToString(); }
        }

        public void EggyelNövel()
        {
            ÉrtékSzámként++;
        }
    }
}
