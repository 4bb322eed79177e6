namespace TelveNo
{
    public class FormHurraVisszaszámláló : FormMinta
    {
    }
}
