namespace TelveNo {
    /// <summary>
    /// Borderless maximized black form shown behind the game window, with an optional clock in the
    /// lower right corner.
    /// </summary>
    public class FormIndítóÉsHáttér : System.Windows.Forms.Form {
        private System.Windows.Forms.Form indítandóform;
        public DigitálisÓra óra;
        private System.ComponentModel.IContainer components = null;

        public FormIndítóÉsHáttér(System.Windows.Forms.Form p_Form_indítandó) {
            // Required for Windows Form Designer support
            this.InitializeComponent();
            indítandóform = p_Form_indítandó;
            órabeállítás();
        }

        private void órabeállítás() {
            // The clock is made only when both the black backdrop and the clock are switched on in
            // the settings.
            if (Beallitasok._FeketeHáttérAblakokMögött && Beallitasok._Óra) {
                óra = new DigitálisÓra();
                óra.Magasság = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 30;
                óra.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - óra.Width;
                // Top uses the full screen height while the rest uses the working area, so the
                // clock sits at the very bottom edge.
                óra.Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - óra.Height;
                óra.KijelzőSzíne = Beallitasok._ÓraSzíne;
                this.Controls.Add(óra);
                óra.Start();
            }
        }

        /// <summary>
        /// Runs once the backdrop is on screen. ShowDialog blocks until the game window closes; the
        /// backdrop then closes itself as well.
        /// </summary>
        private void FormIndítóÉsHáttér_Shown(object sender, System.EventArgs e) {
            // Mono alatt a Maximized nem érvényesül, ezért a képernyő helyét és méretét kapja meg.
            this.Bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            // Ablakkezelő nélkül a háttér előtt létrehozott játékablak a háttér mögött maradna.
            indítandóform.Shown += delegate { indítandóform.BringToFront(); };
            indítandóform.ShowDialog();
            if (óra != null) óra.Stop();
            this.Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            //
            // FormIndítóÉsHáttér
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormIndítóÉsHáttér";
            this.ShowInTaskbar = false;
            this.Text = "FormIndítóÉsHáttér";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.FormIndítóÉsHáttér_Shown);
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}
