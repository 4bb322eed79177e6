using System.Windows.Forms;

namespace TelveNo
{
    public class FormBeállítások : FormMinta
    {
    }
}
