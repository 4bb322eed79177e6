using System;
using System.Windows.Forms;
using jelszovalkapcsolatosdolgok;

namespace TelveNo
{
    // Egy kifejezés, és az összes nyelvre való lefordítása
    public class nyelvek
    {
        // Ez fogja tartalmazni a nyelvek forditási tábláját
        static System.Collections.ArrayList mondatok;
        /// <summary>
        /// The file is read from the program's folder.
        /// </summary>
        private static string nyelvifájl = "nyelvek.csv";

        // Meg fog próbálni egy lefordítatlan szót magában hozzáadni
        private static void hozzáad(string keresett_kifejezés)
        {
            // The new line uses the current entry count as its first column and placeholder texts
            // for the other languages, so a missing phrase is added to the file.
            string újSor = mondatok.Count.ToString() + ";" + keresett_kifejezés + ";ismeretlen angol kifejezés;ismeretlen német kifejezés";
            mondatok.Add(new kifejezés(újSor));
            // Write errors are ignored. The phrase is then known only for this run.
            try
            {
                bool újfájl = !System.IO.File.Exists(programpath.path + nyelvifájl);
                System.IO.StreamWriter író = System.IO.File.AppendText(programpath.path + nyelvifájl);
                // A new file gets the header line first, as the load skips the first line.
                if (újfájl) író.WriteLine("sorszám;magyar;angol;német");
                író.WriteLine(újSor);
                író.Close();
            }
            catch (Exception)
            {
            }
        }

        private static string my_aktuálisnyelv;
        static nyelvek()
        {
            // The language is fixed here, so the check below never fires.
            string nyelv = "magyar";
            if ((nyelv != "magyar") && (nyelv != "angol") && (nyelv != "német"))
            {
                MessageBox.Show("A nyelv csak magyar, angol vagy német lehet!");
            }
            my_aktuálisnyelv = nyelv;
            feltölt();
        }

        private static void feltölt()
        {
            mondatok = new System.Collections.ArrayList();
            // The warning does not stop the load. The read then fails silently, the list stays
            // empty, and every lookup appends a new entry.
            if (!System.IO.File.Exists(programpath.path + nyelvifájl))
            {
                MessageBox.Show(programpath.path + nyelvifájl + " fájl nem található!");
            }
            try
            {
                string sor;
                System.IO.TextReader olvasó = new System.IO.StreamReader(programpath.path + nyelvifájl);
                // The first line is a header and is skipped.
                sor = olvasó.ReadLine();
                while ((sor = olvasó.ReadLine()) != null)
                {
                    mondatok.Add(new kifejezés(sor));
                }
                olvasó.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary><para>
        /// A Nyelvek osztály általános lekérdező metódusa. 
        /// Megadod neki a nyelvtől független (pl magyar) kifejezést, ő visszaadja az aktuális nyelv változatát.
        ///</para></summary>
        ///<param name="keresett_kifejezés">A nyelvtől függően megadott kifejezés (pl magyar) </param>
        public static string fordít(string keresett_kifejezés)
        {
            // The lookup is a linear search on the Hungarian column. The first match wins, so a
            // duplicate row is never reached.
            foreach (kifejezés egykifejezés in mondatok)
            {
                if (egykifejezés.magyar == keresett_kifejezés)
                {
                    switch (my_aktuálisnyelv)
                    {
                        case "magyar":
                            return egykifejezés.magyar;
                        case "angol":
                            return egykifejezés.angol;
                        case "német":
                            return egykifejezés.német;
                        default:
                            return "Ismeretlen nyelv";
                    }
                }
            }
            // An unknown phrase is recorded and returned untranslated.
            hozzáad(keresett_kifejezés);
            return keresett_kifejezés;
        }
    }
}
