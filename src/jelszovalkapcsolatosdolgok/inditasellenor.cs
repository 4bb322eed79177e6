using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using TelveNo;

namespace jelszovalkapcsolatosdolgok
{
    /// <summary>
    /// A program indításának ellenőrzése: csak aktivált példány mehet tovább.
    /// </summary>
    class inditasellenor
    {
        private bool myMehetTovább;

        public inditasellenor()
        {
            myMehetTovább = AktiválvaVan();
            if (!myMehetTovább)
            {
                MessageBox.Show(nyelvek.fordít("A program nincs aktiválva!"), nyelvek.fordít("Dratetec Dominó"));
            }
        }

        public bool MehetTovább
        {
            get { return myMehetTovább; }
        }

        /// <summary>
        /// Aktivált az a példány, amelynek aktivációs fájlja létezik, és a registryben tárolt
        /// aktivációs kódot tartalmazza.
        /// </summary>
        private bool AktiválvaVan()
        {
            string fájl = jelszovalkapcsolatosFajlokRegBejegyzesek.aktivációsfile;
            if (!File.Exists(fájl)) return false;

            RegistryKey kulcs = Registry.LocalMachine.OpenSubKey(jelszovalkapcsolatosFajlokRegBejegyzesek.regAktKód_reg_könyvtár);
            if (kulcs == null) return false;
            object kód = kulcs.GetValue(jelszovalkapcsolatosFajlokRegBejegyzesek.regAktKód_reg_bejegyzés);
            kulcs.Close();

            return kód != null && kód.ToString() != "" && File.ReadAllText(fájl).Trim() == kód.ToString();
        }
    }
}
