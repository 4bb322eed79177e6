using System.Windows.Forms;

namespace TelveNo
{
    public class ÁrasztóKijelző : Panel
    {
        public ÁrasztóKijelző(string felirat)
        {
        }

        public string Érték { get; set; }
        public int ÉrtékSzámként { get; set; }
        public void EggyelNövel() { }
    }
}
