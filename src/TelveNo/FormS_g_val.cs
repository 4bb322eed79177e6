using System.Windows.Forms;

namespace TelveNo
{
    public class FormSúgóval : Form
    {
        public string Súgófájl;

        public void SúgóIndítása()
        {
        }
    }
}
