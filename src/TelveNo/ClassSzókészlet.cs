using System.IO;
using System.Text;

namespace TelveNo
{
    /// <summary>
    /// Egy szódominó-szókészlet egy .dom fájlból: az első sor a leírás, utána soronként egy
    /// nehézségi fokozat kilenc szava, vesszővel elválasztva.
    /// </summary>
    public class ClassSzókészlet
    {
        string myFájlnév;
        string myLeírás;
        ClassSzóÉsKép[][] fokozatok;

        public ClassSzókészlet(string fájl)
        {
            myFájlnév = Path.GetFileName(fájl);
            string[] sorok = File.ReadAllLines(fájl, Encoding.UTF8);
            myLeírás = sorok[0].Trim();
            fokozatok = new ClassSzóÉsKép[sorok.Length - 1][];
            for (int f = 0; f < fokozatok.Length; f++)
            {
                string[] szavak = sorok[f + 1].Split(',');
                fokozatok[f] = new ClassSzóÉsKép[szavak.Length];
                for (int i = 0; i < szavak.Length; i++)
                {
                    fokozatok[f][i] = new ClassSzóÉsKép(enumDominóFélKijelzőTípus.szöveg);
                    fokozatok[f][i].Szó = szavak[i].Trim();
                }
            }
        }

        // A fájl neve kiterjesztéssel, mappa nélkül (ahogy a beállítások sorolják).
        public string Fájlnév { get { return myFájlnév; } }

        public string szókészletLeírás() { return myLeírás; }

        public ClassSzóÉsKép[] NehézségiFokozatSzavai(int fokozat) { return fokozatok[fokozat]; }

        public ClassSzóÉsKép Szó(int fokozat, int i) { return fokozatok[fokozat][i]; }
    }
}
