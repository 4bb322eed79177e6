using System.Windows.Forms;

namespace TelveNo
{
    public class FormKépmegjelenítő : FormMinta
    {
        public FormKépmegjelenítő(ClassSzóÉsKép szóÉsKép)
        {
        }
    }
}
