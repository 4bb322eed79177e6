namespace TelveNo
{
    public class FormKépdominó : FormDominóAlapForm
    {
        public FormKépdominó(EnumJátékTípusok pJátéktípus)
            : base(pJátéktípus)
        {
        }
    }
}
