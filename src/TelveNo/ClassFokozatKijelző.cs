/*
 * A stretched picture that shows the current level, loading the image file numbered one above the
 * stored level.
 */
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace TelveNo
{
    class ClassFokozatKijelző : PictureBox  
    {
        int myFokozat = 0;

        public ClassFokozatKijelző()
        {
            this.SizeMode = PictureBoxSizeMode.StretchImage;
            this.Fokozat = 0;
        }
        public int Fokozat
        {
            get { return myFokozat; }
            set
            {
                myFokozat = value;
                // The file number is offset by one, so level 0 loads fokozat1.wmf. If the file is
                // missing, the value is still stored but the old image stays.
                string sFileName = programpath.Képek + "fokozat" + (myFokozat + 1).ToString() + ".wmf";
                if (File.Exists(sFileName))
                {
                    // The previous level's image is released once the new one is shown.
                    Image régi = this.Image;
                    this.Image = Image.FromFile(sFileName);
                    if (régi != null) régi.Dispose();
                }
            }
        }
    }
}
