using System.Drawing;
using System.Windows.Forms;

namespace TelveNo
{
    /// <summary>
    /// Kis folyamatjelző ablak, amíg egy játék ablaka elkészül. A főablak mellékszála hozza
    /// létre, lépteti és zárja be, ezért a léptetés maga dolgozza fel a szál üzeneteit.
    /// </summary>
    public class FormFolyamatjelző : Form
    {
        private ProgressBar progressBar;

        public FormFolyamatjelző()
        {
            InitializeComponent();
            Text = nyelvek.fordít("Kis türelmet!");
        }

        private void InitializeComponent()
        {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            //
            // progressBar
            //
            this.progressBar.Location = new System.Drawing.Point(12, 12);
            this.progressBar.Maximum = 40;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(300, 24);
            this.progressBar.Step = 1;
            //
            // FormFolyamatjelző
            //
            this.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.ClientSize = new System.Drawing.Size(324, 48);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            // Nem ToolWindow: annak címsorát Mono alatt a mellékszál maga írná ki, és a libgdiplus
            // szövegrajzolása két szálból egyszerre elrontja a memóriát (GLib "corrupted
            // double-linked list"). Így a címet az ablakkezelő rajzolja, a szál csak a sávot.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormFolyamatjelző";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Egyet lép; a végén elölről kezdi.
        /// </summary>
        public void ÉrtéketNövel()
        {
            if (progressBar.Value >= progressBar.Maximum) progressBar.Value = progressBar.Minimum;
            progressBar.PerformStep();
            Application.DoEvents();
        }
    }
}
