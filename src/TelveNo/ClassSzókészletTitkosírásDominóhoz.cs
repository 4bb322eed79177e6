using System.IO;

namespace TelveNo
{
    /// <summary>
    /// Kilenc véletlenszerűen választott titkosírásjel a jelek mappájából, képként.
    /// </summary>
    public class ClassSzókészletTitkosírásDominóhoz
    {
        ClassSzóÉsKép[] szavak = new ClassSzóÉsKép[9];

        public ClassSzókészletTitkosírásDominóhoz()
        {
            string[] fájlok = Directory.GetFiles(programpath.TitkosírásjelekKönyvtára, "*.wmf");
            // Véletlen sorrend, ebből az első kilenc.
            for (int i = 0; i < fájlok.Length; i++)
            {
                int j = classDominóStatic.Rnd.Next(i, fájlok.Length);
                string csere = fájlok[i]; fájlok[i] = fájlok[j]; fájlok[j] = csere;
            }
            for (int i = 0; i < szavak.Length; i++)
            {
                szavak[i] = new ClassSzóÉsKép(enumDominóFélKijelzőTípus.kép);
                szavak[i].SzövegFileNév = fájlok[i];
                // A jel neve a "szó": ezen múlik, hogy két fél illik-e egymáshoz.
                szavak[i].Szó = Path.GetFileNameWithoutExtension(fájlok[i]);
            }
        }

        public ClassSzóÉsKép[] SzókészletSzavai() { return szavak; }

        public string szókészletLeírás()
        {
            string válasz = "titkosírásjelek:";
            foreach (ClassSzóÉsKép szó in szavak) válasz += " " + szó.Szó;
            return válasz;
        }
    }
}
