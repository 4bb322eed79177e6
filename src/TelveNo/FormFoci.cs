namespace TelveNo
{
    public class FormFoci : FormMinta
    {
        public void Büntetés() { }
        public void ÚjBetű() { }
    }
}
