using System.Drawing;
using System.Windows.Forms;

namespace TelveNo
{
    public class Indítógomb : PictureBox
    {
        public delegate void kattint(string gombNév);
        public event kattint katt;

        public Indítógomb(string felirat, string képnév)
        {
        }

        public void FontMéretezés()
        {
        }

        public Font FeliratFont { get; set; }
    }
}
