using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo
{
    /// <summary>
    /// A digitális kijelző egy írásjegye: a Karakter képe a digitális számok mappájából (számjegy,
    /// kettőspont vagy üres), kifeszítve a doboz méretére.
    /// </summary>
    public class ClassDigitálisSzámjegy : PictureBox
    {
        // Egy képfájlt csak egyszer töltünk be, mert az órák másodpercenként váltanak.
        static Dictionary<string, Image> képek = new Dictionary<string, Image>();

        private string myKarakter;

        public ClassDigitálisSzámjegy()
        {
            SizeMode = PictureBoxSizeMode.StretchImage;
        }

        public string Karakter
        {
            get { return myKarakter; }
            set
            {
                myKarakter = value;
                Image = Kép(value);
            }
        }

        /// <summary>
        /// Újra a Karakter képét mutatja a mostani méretben (a méretezés az üres képet teszi be).
        /// </summary>
        public void Frissít()
        {
            if (myKarakter != null) Image = Kép(myKarakter);
            Refresh();
        }

        internal static Image Kép(string karakter)
        {
            string fájlnév;
            if (karakter.Length == 1 && "0123456789".Contains(karakter)) fájlnév = karakter;
            else if (karakter == ":") fájlnév = "kettospont";
            else fájlnév = "ures";
            if (!képek.ContainsKey(fájlnév))
            {
                képek[fájlnév] = Image.FromFile(programpath.DigitálisSzámok + fájlnév + ".wmf");
            }
            return képek[fájlnév];
        }
    }
}
