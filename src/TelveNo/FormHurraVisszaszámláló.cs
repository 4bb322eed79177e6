/*
 * Loads five numeric settings from Beallitasok into the dialog. Pressing Indítás writes them back
 * and swaps the rows for a countdown clock. When the clock signals that time is up, the dialog is
 * given the OK result. Mégse is the CancelButton, so it closes the modal dialog with Cancel at any
 * point, even during the countdown. However the form closes, its FormClosed handler stops the
 * clock.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo
{
    /// <summary>
    /// A Hurrá játék előtti ablak: a beállítások után visszaszámol, és OK-val zárul.
    /// A Mégse Cancel-lel zárja, ekkor a játék is bezárul.
    /// </summary>
    public class FormHurraVisszaszámláló : FormMinta
    {
        private Label labelLeosztások;
        private Label labelSebesség;
        private Label labelGyorsulás;
        private Label labelLassulás;
        private Label labelAblakméret;
        private NumericUpDown numericLeosztások;
        private NumericUpDown numericSebesség;
        private NumericUpDown numericGyorsulás;
        private NumericUpDown numericLassulás;
        private NumericUpDown numericAblakméret;
        private Button buttonIndítás;
        private Button buttonMégse;
        private VisszaszámlálóÓra óra;
        private System.ComponentModel.IContainer components = null;

        //Ennyi másodpercet számol vissza
        private int visszaszámlálás = 3;

        public FormHurraVisszaszámláló()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because the Minimum and Maximum set there
            // bound what NumericUpDown.Value accepts. A stored setting outside its row's range
            // makes the assignment throw.
            ÉrtékekBetöltése();
            Text = "Hurrá";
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
            labelLeosztások = new Label();
            labelSebesség = new Label();
            labelGyorsulás = new Label();
            labelLassulás = new Label();
            labelAblakméret = new Label();
            numericLeosztások = new NumericUpDown();
            numericSebesség = new NumericUpDown();
            numericGyorsulás = new NumericUpDown();
            numericLassulás = new NumericUpDown();
            numericAblakméret = new NumericUpDown();
            buttonIndítás = new Button();
            buttonMégse = new Button();
            óra = new VisszaszámlálóÓra();
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.Font = new Font(this.Font.FontFamily, 14F);
            // 
            // Beállítások sorai
            // 
            SorBeállítás(0, labelLeosztások, "Leosztások száma", numericLeosztások, 1, 100);
            SorBeállítás(1, labelSebesség, "Sebesség (mp)", numericSebesség, 1, 60);
            SorBeállítás(2, labelGyorsulás, "Gyorsulás (%)", numericGyorsulás, 0, 50);
            SorBeállítás(3, labelLassulás, "Lassulás (%)", numericLassulás, 0, 100);
            SorBeállítás(4, labelAblakméret, "Ablakméret (%)", numericAblakméret, 30, 100);
            // 
            // buttonIndítás
            // 
            buttonIndítás.Location = new Point(20, 270);
            buttonIndítás.Size = new Size(180, 45);
            buttonIndítás.Text = nyelvek.fordít("Indítás");
            buttonIndítás.UseVisualStyleBackColor = true;
            buttonIndítás.Click += new EventHandler(buttonIndítás_Click);
            // 
            // buttonMégse
            // 
            buttonMégse.DialogResult = DialogResult.Cancel;
            buttonMégse.Location = new Point(220, 270);
            buttonMégse.Size = new Size(180, 45);
            buttonMégse.Text = nyelvek.fordít("Mégse");
            buttonMégse.UseVisualStyleBackColor = true;
            // 
            // óra
            // 
            óra.Location = new Point(20, 20);
            óra.Size = new Size(380, 230);
            óra.TextAlign = ContentAlignment.MiddleCenter;
            óra.Visible = false;
            óra.leteltAzIdőEsemény += new VisszaszámlálóÓra.LeteltAzIdő(óra_leteltAzIdőEsemény);
            // 
            // FormHurraVisszaszámláló
            // 
            this.AcceptButton = buttonIndítás;
            this.CancelButton = buttonMégse;
            this.ClientSize = new Size(420, 335);
            this.Controls.Add(óra);
            this.Controls.Add(buttonIndítás);
            this.Controls.Add(buttonMégse);
            this.Name = "FormHurraVisszaszámláló";
            this.ShowInTaskbar = false;
            //Bezáráskor az óra se fusson tovább
            this.FormClosed += new FormClosedEventHandler(FormHurraVisszaszámláló_FormClosed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Rows sit 48 pixels apart from y=20, so row 4 lands at 212 and ends at 247, above the
        /// buttons at 270. The label is translated, while the numeric box gets the given inclusive
        /// range.
        /// </summary>
        private void SorBeállítás(int sor, Label label, string felirat, NumericUpDown numeric, int minimum, int maximum)
        {
            label.AutoSize = false;
            label.Location = new Point(20, 20 + sor * 48);
            label.Size = new Size(250, 35);
            label.Text = nyelvek.fordít(felirat);
            label.TextAlign = ContentAlignment.MiddleLeft;
            numeric.Location = new Point(290, 20 + sor * 48);
            numeric.Size = new Size(110, 35);
            numeric.Minimum = minimum;
            numeric.Maximum = maximum;
            this.Controls.Add(label);
            this.Controls.Add(numeric);
        }

        private void ÉrtékekBetöltése()
        {
            numericLeosztások.Value = Beallitasok.HurraLeosztásokSzáma;
            numericSebesség.Value = Beallitasok.HurraSebesség;
            numericGyorsulás.Value = Beallitasok.HurraGyorsulás;
            numericLassulás.Value = Beallitasok.HurraLassulás;
            numericAblakméret.Value = Beallitasok.HurraAblakMérete;
        }

        private void buttonIndítás_Click(object sender, EventArgs e)
        {
            // Egész értékeket írunk vissza, mert a játék a leosztások számát szövegként hasonlítja.
            Beallitasok.HurraLeosztásokSzáma = (int)numericLeosztások.Value;
            Beallitasok.HurraSebesség = (int)numericSebesség.Value;
            Beallitasok.HurraGyorsulás = (int)numericGyorsulás.Value;
            Beallitasok.HurraLassulás = (int)numericLassulás.Value;
            Beallitasok.HurraAblakMérete = (int)numericAblakméret.Value;

            //A beállítások helyén az óra számol vissza
            foreach (Control c in Controls)
            {
                // The settings rows and Indítás are hidden, but Mégse stays visible so the
                // countdown can still be cancelled.
                if (c != óra && c != buttonMégse) c.Visible = false;
            }
            óra.Visible = true;
            óra.Start(visszaszámlálás);
        }

        private void FormHurraVisszaszámláló_FormClosed(object sender, FormClosedEventArgs e)
        {
            óra.Stop();
        }

        private void óra_leteltAzIdőEsemény()
        {
            // The clock is stopped before the result is set. Setting DialogResult on a modal form
            // closes it, and FormClosed then calls Stop once more.
            óra.Stop();
            DialogResult = DialogResult.OK;
        }
    }
}
