/*
 * Hosts a DigitálisÓra at half the primary screen's working-area height. On each resize it keeps
 * the window's width fitted to the display and holds the height at 100 pixels or more. Closing the
 * form stops the display.
 */
using System;
using System.Windows.Forms;
using System.Media;

namespace TelveNo
{
    public class FormÓra : Form
    {
        DigitálisÓra kijelző;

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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FormÓra";
        }

        private System.ComponentModel.IContainer components = null;

        public FormÓra()
        {
            this.Text = "Dratetec Dominó";
            this.Height = Screen.PrimaryScreen.WorkingArea.Height / 2;
            kijelző = new DigitálisÓra();
            kijelző.Location = new System.Drawing.Point(0, 0);
            Méretezés();
            this.Controls.Add(kijelző);
            this.FormClosing += new FormClosingEventHandler(FormÓra_FormClosing);
            this.Resize += new EventHandler(FormÓra_Resize);
            kijelző.Start();
            this.CenterToScreen();
        }

        void FormÓra_Resize(object sender, EventArgs e)
        {
            if (this.Height < 100) this.Height = 100;
            Méretezés();
        }

        private void Méretezés()
        {
            kijelző.Magasság = ClientSize.Height;
            // Width minus ClientSize.Width is the border width, so the client area is exactly as
            // wide as the display: a 400-wide display with 16 border pixels gives 416.
            this.Width = kijelző.Width + (this.Width - ClientSize.Width);
            kijelző.Frissít();
        }

        void FormÓra_FormClosing(object sender, FormClosingEventArgs e)
        {
            kijelző.Stop();
        }
    }  
}
