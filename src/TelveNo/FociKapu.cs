using System.Windows.Forms;

namespace TelveNo
{
    public class FociKapu : Label
    {
        public string Betű;
        public FociKapuÁllapotok Állapot;
    }
}
