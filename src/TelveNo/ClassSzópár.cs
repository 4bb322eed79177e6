namespace TelveNo
{
    /// <summary>
    /// Egy dominókocka két fele. Két fél akkor illik egymáshoz, ha ugyanazt a szót mutatja.
    /// </summary>
    public class ClassSzópár
    {
        public ClassSzóÉsKép ElsőSzó;
        public ClassSzóÉsKép MásodikSzó;
        // Igaz, ha a pár már a pályán vagy a játékos kezében van.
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
