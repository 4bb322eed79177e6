using System.Windows.Forms;

namespace közös
{
    public class Form_történetmegjelenítő : TelveNo.FormMinta
    {
    }
}
