using System.Windows.Forms;

namespace TelveNo
{
    public class ÁrasztóBetű : Label
    {
        public bool VoltMár;
    }
}
