/*
 * Shows the session log read-only in a window. A bottom button edits the player's data and then
 * redraws the log, so the change shows at once.
 */
using System;
using System.Windows.Forms;

namespace közös
{
    /// <summary>
    /// A napló ablaka: a munkamenet eseményei, és a gomb, amellyel a játékos megadhatja az adatait.
    /// </summary>
    public class Form_történetmegjelenítő : TelveNo.FormMinta
    {
        private TextBox textBoxTörténet;
        private Button buttonAdatmódosítás;

        public Form_történetmegjelenítő()
        {
            InitializeComponent();
            buttonAdatmódosítás.Text = TelveNo.nyelvek.fordít("Játékos adatainak módosítása");
            buttonAdatmódosítás.Click += new EventHandler(buttonAdatmódosítás_Click);
            Text = "Napló";
            ablakméretezés(0.6, true);
            TörténetKiírása();
        }

        private void InitializeComponent()
        {
            this.textBoxTörténet = new System.Windows.Forms.TextBox();
            this.buttonAdatmódosítás = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // textBoxTörténet
            //
            this.textBoxTörténet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxTörténet.Multiline = true;
            this.textBoxTörténet.Name = "textBoxTörténet";
            this.textBoxTörténet.ReadOnly = true;
            this.textBoxTörténet.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxTörténet.TabIndex = 1;
            this.textBoxTörténet.WordWrap = false;
            //
            // buttonAdatmódosítás
            //
            this.buttonAdatmódosítás.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonAdatmódosítás.Height = 40;
            this.buttonAdatmódosítás.Name = "buttonAdatmódosítás";
            this.buttonAdatmódosítás.TabIndex = 0;
            this.buttonAdatmódosítás.UseVisualStyleBackColor = true;
            //
            // Form_történetmegjelenítő
            //
            this.Controls.Add(this.textBoxTörténet);
            this.Controls.Add(this.buttonAdatmódosítás);
            this.Name = "Form_történetmegjelenítő";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void TörténetKiírása()
        {
            // The log's text uses bare \n breaks, which a multiline TextBox does not show as new
            // lines, so each one becomes \r\n before display.
            textBoxTörténet.Text = Történet.történetírás().Replace("\n", "\r\n");
        }

        // Az új adatok a napló fejlécében rögtön látszanak.
        private void buttonAdatmódosítás_Click(object sender, EventArgs e)
        {
            Történet.játékosAdatainakMódosítása();
            TörténetKiírása();
        }
    }
}
