using System;
using System.IO;

namespace TelveNo
{
    /// <summary>
    /// A program mappája és az adatmappák. Minden mappa '/'-re végződik, mert a hívók fájlnevet
    /// fűznek hozzá, és '/'-rel fűzzük őket, hogy az Image.FromFile Mono alatt is megtalálja őket.
    /// </summary>
    static class programpath
    {
        public static string path
        {
            get
            {
                string p = AppDomain.CurrentDomain.BaseDirectory.Replace('\\', '/');
                return p.EndsWith("/") ? p : p + "/";
            }
        }

        public static string Képek { get { return path + "kepek/"; } }
        public static string DigitálisSzámok { get { return Képek + "digitalis/"; } }
        public static string Hátterek { get { return path + "hatterek/"; } }
        public static string ÁrasztóHátterek { get { return path + "araszto/"; } }
        public static string HurráHely { get { return path + "hurra/"; } }
        public static string FociKépek { get { return path + "foci/"; } }
        public static string SzókészletekHelye { get { return path + "szokeszletek/"; } }
        public static string TitkosírásjelekKönyvtára { get { return path + "titkosiras/"; } }
        public static string SzóKépek { get { return path + "szokepek/"; } }
        public static string Súgó { get { return path + "sugo/"; } }
        public static string Sikerlisták { get { return path + "sikerlistak/"; } }

        public static string feladathang { get { return path + "hangok/feladat/"; } }
        public static string grathang { get { return path + "hangok/gratulacio/"; } }
        public static string hibahang { get { return path + "hangok/hiba/"; } }
        public static string biztatáshang { get { return path + "hangok/biztatas/"; } }
        public static string mostnemhang { get { return path + "hangok/mostnem/"; } }
        public static string kovetkezoJátékHang { get { return path + "hangok/kovetkezo/"; } }
        public static string SikerZörejek { get { return path + "hangok/zorej/"; } }

        /// <summary>
        /// A dominó koccanásának hangja, véletlenszerűen a koccanás-hangok közül.
        /// </summary>
        public static string DominóKoccanás()
        {
            string[] hangok = Directory.GetFiles(path + "hangok/koccanas/", "*.wav");
            return hangok[new Random().Next(hangok.Length)];
        }

        /// <summary>
        /// A falnak ütköző labda (0) vagy betű (1-től) hangja; ha az azonosítónak nincs saját
        /// hangja, az alaphang szól.
        /// </summary>
        public static string FociFalnakÜtközik(int id)
        {
            string hang = FociKépek + "utkozes" + id.ToString() + ".wav";
            return File.Exists(hang) ? hang : FociKépek + "utkozes0.wav";
        }

        public static string FociHangKapubaJóBetű { get { return FociKépek + "gol.wav"; } }
    }
}
