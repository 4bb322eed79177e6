namespace TelveNo
{
    public class ClassSzópár
    {
        public ClassSzóÉsKép ElsőSzó;
        public ClassSzóÉsKép MásodikSzó;
        public bool Használt;

        public ClassSzópár(ClassSzóÉsKép első, ClassSzóÉsKép második)
        {
            ElsőSzó = első;
            MásodikSzó = második;
        }

        public ClassSzópár Másolat()
        {
            return new ClassSzópár(ElsőSzó.Másolat(), MásodikSzó.Másolat());
        }
    }
}
