using System.IO;
using System.Windows.Forms;

namespace TelveNo
{
    /// <summary>
    /// Súgós ablak: a Súgófájl nevű súgót nyitja meg a súgó mappájából, a Súgó gombra vagy F1-re.
    /// </summary>
    public class FormSúgóval : Form
    {
        /// <summary>
        /// A súgófájl neve; kiterjesztés nélkül a súgófájlok kiterjesztését kapja.
        /// </summary>
        public string Súgófájl;

        public FormSúgóval()
        {
            KeyDown += new KeyEventHandler(FormSúgóval_KeyDown);
        }

        // A FormMinta KeyPreview-ja miatt az F1 bármelyik vezérlőn ide jut.
        private void FormSúgóval_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                SúgóIndítása();
                e.Handled = true;
            }
        }

        public void SúgóIndítása()
        {
            // Súgó nélküli ablakban az F1 nem csinál semmit.
            if (string.IsNullOrEmpty(Súgófájl)) return;
            string fájl = Súgófájl;
            if (Path.GetExtension(fájl) == "") fájl += ".mht";
            Help.ShowHelp(this, programpath.Súgó + fájl);
        }
    }
}
