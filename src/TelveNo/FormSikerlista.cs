using System.Windows.Forms;

namespace TelveNo
{
    public class FormSikerlista : FormMinta
    {
        public FormSikerlista(string játékNeve, string leírás, string fájlnév, string eredmény, SikerlistaRendezésiSorrend rendezésiSorrend)
        {
        }

        public bool BenneVanAListában { get { return false; } }
    }
}
