using System.Windows.Forms;

namespace TelveNo
{
    public class FormFolyamatjelző : Form
    {
        public void ÉrtéketNövel()
        {
        }
    }
}
