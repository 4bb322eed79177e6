using System.Windows.Forms;

namespace TelveNo
{
    public class ClassDigitálisSzámjegy : PictureBox
    {
        public string Karakter { get; set; }

        public void Frissít()
        {
        }
    }
}
