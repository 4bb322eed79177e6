using System.IO;
using TelveNo;

namespace közös
{
    /// <summary>
    /// A játékos adatai, ahogy a napló leírja őket, és a saját mappája az automatikus mentésekhez.
    /// </summary>
    static class játékosAdatok
    {
        public static string név = "Anonymus";

        public static string játékosleírás()
        {
            return nyelvek.fordít("Játékos") + ": " + név;
        }

        public static string html_játékosleírás()
        {
            return nyelvek.fordít("Játékos") + ": <b>" + név + "</b>";
        }

        /// <summary>
        /// Megkérdezi a játékos nevét; ha az ablak nem az Ok-val zárult, a név marad.
        /// </summary>
        public static void adatmódosítás()
        {
            FormInputBox f = new FormInputBox(nyelvek.fordít("Játékos adatai"), nyelvek.fordít("A játékos neve:"), név);
            f.ShowDialog();
            if (f.Válasz != null) név = f.Válasz;
            f.Dispose();
        }

        /// <summary>
        /// A játékos mappája a program mappájának naplo mappájában; ha nincs, létrehozza.
        /// </summary>
        public static string sajátkönyvtár()
        {
            string könyvtár = programpath.path + "naplo/" + név + "/";
            Directory.CreateDirectory(könyvtár);
            return könyvtár;
        }
    }
}
