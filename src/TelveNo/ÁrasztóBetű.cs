using System.Windows.Forms;

namespace TelveNo
{
    /// <summary>
    /// Az Árasztó játéktáblájának egy mezője. A VoltMár jelzi, hogy a bejárás már érintette.
    /// </summary>
    public class ÁrasztóBetű : Label
    {
        bool myVoltMár;

        public bool VoltMár
        {
            get { return myVoltMár; }
            set { myVoltMár = value; }
        }
    }
}
