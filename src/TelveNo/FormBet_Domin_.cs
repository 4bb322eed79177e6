namespace TelveNo
{
    public class FormBetűDominó : FormDominóAlapForm
    {
        public FormBetűDominó(EnumJátékTípusok pJátéktípus)
            : base(pJátéktípus)
        {
        }
    }
}
