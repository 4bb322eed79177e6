namespace közös
{
    static class játékosAdatok
    {
        public static string név = "Anonymus";
        public static string játékosleírás() { return név; }
        public static string html_játékosleírás() { return név; }
        public static void adatmódosítás() { }
        public static string sajátkönyvtár() { return ""; }
    }
}
