namespace TelveNo
{
    public class FormSzóKépDominó : FormDominóAlapForm
    {
        public FormSzóKépDominó(EnumJátékTípusok pJátéktípus)
            : base(pJátéktípus)
        {
        }
    }
}
