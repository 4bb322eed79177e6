using System.Drawing;

namespace TelveNo
{
    public class FormDominóAlapForm : FormMinta
    {
        protected ClassDominóHely[] dominóHelyek;
        protected ClassSzópár[] dominóSzópárok;
        protected ClassElteltIdőKijelző elteltIdőKijelző;
        protected int Pontszám;

        public FormDominóAlapForm()
        {
        }

        public FormDominóAlapForm(EnumJátékTípusok játékTípus)
        {
        }

        protected int KövetkezőLerakásértJáróPontszám
        {
            get { return classDominóStatic.KövetkezőLerakásértJáróPontszám; }
            set { classDominóStatic.KövetkezőLerakásértJáróPontszám = value; }
        }

        protected void Takarítás() { }
        protected void DominókFeltöltése() { }
        protected void CserehelyEllenőrzés() { }
        protected virtual void ÚjJáték() { }
        protected virtual void LegszélesebbSzóKeresése() { }

        public EnumDominóHelyzet LegközelebbiHelyHelyzete(ClassDominóKocka kocka, Point pont)
        {
            return EnumDominóHelyzet.ElsőSzóBalra;
        }
    }
}
