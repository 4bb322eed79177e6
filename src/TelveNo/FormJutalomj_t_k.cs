namespace TelveNo
{
    public class FormJutalomjáték : FormMinta
    {
        public FormJutalomjáték(bool x)
        {
        }
    }
}
