namespace TelveNo
{
    public class ClassSzókészletTitkosírásDominóhoz
    {
        public ClassSzóÉsKép[] SzókészletSzavai() { return null; }
        public string szókészletLeírás() { return ""; }
    }
}
