/*
 * Splits one semicolon-separated translation line into its Hungarian, English and German texts,
 * skipping the leading number field.
 */
namespace TelveNo
{
    /// <summary>
    /// A fordítási tábla egy sora: "sorszám;magyar;angol;német".
    /// </summary>
    public class kifejezés
    {
        public string magyar;
        public string angol;
        public string német;

        public kifejezés(string sor)
        {
            string[] részek = sor.Split(';');
            magyar = részek.Length > 1 ? részek[1] : "";
            // Missing English or German text falls back to the Hungarian: "5;alma;apple" gives
            // német "alma".
            angol = részek.Length > 2 ? részek[2] : magyar;
            német = részek.Length > 3 ? részek[3] : magyar;
        }
    }
}
