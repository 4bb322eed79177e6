namespace TelveNo
{
    public class ClassSzókészlet
    {
        public ClassSzókészlet(string fájl)
        {
        }

        public string Fájlnév { get { return ""; } }
        public string szókészletLeírás() { return ""; }
        public ClassSzóÉsKép[] NehézségiFokozatSzavai(int fokozat) { return null; }
        public ClassSzóÉsKép Szó(int fokozat, int i) { return null; }
    }
}
