/*
 * Shows three square buttons that each build a new game form and run it modally through Indít. The
 * player comes back to this window after every game. Whether the buttons are enabled is decided
 * only once, in the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo
{
    /// <summary>
    /// A jutalomjátékok ablaka, innen indul a Hurrá, az Árasztó és a Foci. Mindegyik után ide tér
    /// vissza.
    /// </summary>
    public class FormJutalomjáték : FormMinta
    {
        private Button buttonHurrá;
        private Button buttonÁrasztó;
        private Button buttonFoci;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// engedélyezett: a játékos maga kérte (a főablak gombja, rejtett gombja), ekkor a játékok
        /// indíthatók; különben csak akkor, ha a beállításokban engedélyezett a jutalomjáték.
        /// </summary>
        public FormJutalomjáték(bool engedélyezett)
        {
            InitializeComponent();
            // Either condition is enough. Because this is read only here, changing the setting
            // while the window is open does not update the buttons.
            bool indítható = engedélyezett || Beallitasok._JutalomjátékEngedélyezett;
            buttonHurrá.Enabled = indítható;
            buttonÁrasztó.Enabled = indítható;
            buttonFoci.Enabled = indítható;
            Text = "Jutalomjátékok";
            ablakméretezés(0, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            buttonHurrá = new Button();
            buttonÁrasztó = new Button();
            buttonFoci = new Button();
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.Font = new Font(this.Font.FontFamily, 20F);
            GombBeállítás(buttonHurrá, 0, "Hurrá");
            GombBeállítás(buttonÁrasztó, 1, "Árasztó");
            GombBeállítás(buttonFoci, 2, "Foci");
            buttonHurrá.Click += new EventHandler(buttonHurrá_Click);
            buttonÁrasztó.Click += new EventHandler(buttonÁrasztó_Click);
            buttonFoci.Click += new EventHandler(buttonFoci_Click);
            this.ClientSize = new Size(20 + 3 * 220, 240);
            this.Name = "FormJutalomjáték";
            this.ResumeLayout(false);
        }

        private void GombBeállítás(Button gomb, int sorszám, string felirat)
        {
            // Button n starts at x = 20 + n·220 and is 200 wide, leaving 20-pixel gaps. The third
            // button (n=2) spans 460–660, inside the 680-pixel client width.
            gomb.Location = new Point(20 + sorszám * 220, 20);
            gomb.Size = new Size(200, 200);
            gomb.Text = nyelvek.fordít(felirat);
            gomb.UseVisualStyleBackColor = true;
            this.Controls.Add(gomb);
        }

        private void buttonHurrá_Click(object sender, EventArgs e)
        {
            Indít(new FormHurraFoablak());
        }

        private void buttonÁrasztó_Click(object sender, EventArgs e)
        {
            Indít(new FormAraszto());
        }

        private void buttonFoci_Click(object sender, EventArgs e)
        {
            Indít(new FormFoci());
        }

        //A játék végén ide tér vissza
        private void Indít(Form játék)
        {
            // ShowDialog blocks until the game closes. A form shown modally is not disposed on
            // close, so it is disposed explicitly here.
            játék.ShowDialog();
            játék.Dispose();
        }
    }
}
