/*
 * Pairs a word with an image for a domino half, both derived from one text file path. Assigning
 * SzövegFileNév reads a single line of that file as the word, and the settings decide which line.
 * Kép replaces the last character of the same path with "f" to find the picture. Másolat
 * duplicates the fields without reading the file again.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;

namespace TelveNo
{
    public class ClassSzóÉsKép
    {
        private string mySzó;
        private enumDominóFélKijelzőTípus myTípus;
        private string mySzövegFileNév;
        public ClassSzóÉsKép(enumDominóFélKijelzőTípus pTípus)
        { 
            // The "x" placeholders give Kép a non-empty path before a real file name is set.
            mySzövegFileNév = "x";
            mySzó = "x";
            myTípus = pTípus;
        }
        public string Szó
        {
            get { return mySzó; }
            set { mySzó = value; }
        }
        public enumDominóFélKijelzőTípus Típus
        {
            get { return myTípus; }
            set { myTípus = value; }
        }
        public string SzövegFileNév
        {
            get { return mySzövegFileNév; }
            set 
            { 
                mySzövegFileNév = value; // automatikus szóbeolvasás
                // This is a zero-based line index. The default is 3, the fourth line. Hungarian
                // uses 1, the second line, and Hungarian with syllabification uses 4, the fifth
                // line.
                int szóolvasásTávolság=3; // mivel a file szavak 4. sorától vannak csak
                                          // jók a szavak
                if (Beallitasok.SzóKépDominóNyelvMagyar)
                {
                    szóolvasásTávolság = 1;
                    if (Beallitasok.SzóKépDominóSzavakMegjelenítéseSzótagolva)
                    {
                        szóolvasásTávolság = 4;
                    }
                }
                int számláló = 0;
                if (File.Exists(mySzövegFileNév))
                {
                    // Code page 0 selects the system default encoding.
                    using (StreamReader beolvas = new StreamReader(mySzövegFileNév, Encoding.GetEncoding(0)))
                    {
                        string s;
                        // Reading stops right after the target line. If the file has fewer lines,
                        // mySzó keeps its previous value.
                        while ((s = beolvas.ReadLine()) != null && !(számláló > szóolvasásTávolság))
                        {
                            if (számláló == szóolvasásTávolság)
                            {
                                mySzó = s.Trim();
                            }
                            számláló++;
                        }
                        beolvas.Close();
                    }
                }
                else
                {
                    // When the file is missing, the path string itself becomes the word.
                    mySzó = mySzövegFileNév; // végső esetben mintha a szó lenne a filenév
                }
            }
        }
        public Image Kép
        {
            get 
            {
                // For example, "abc.txt" becomes "abc.txf". An empty path would make Substring
                // throw.
                string képFilenév = mySzövegFileNév.Substring(0,mySzövegFileNév.Length-1)+"f";
                if (File.Exists(képFilenév))
                {
                    // Each read of Kép loads a new Image from disk, and Image.FromFile keeps that
                    // file open until the image is disposed.
                    return Image.FromFile(képFilenév);
                }
                else
                    return null;
            }
        } // automatikusan van képnév a szóhoz tartozóan megadva
        internal ClassSzóÉsKép Másolat()
        {
            ClassSzóÉsKép válasz= new ClassSzóÉsKép(myTípus);
            // The field is set directly so that the copy does not re-read the file, and the word
            // is copied as it currently stands.
            válasz.mySzövegFileNév = mySzövegFileNév;
            válasz.Szó = mySzó;
            return válasz;
        }

    }
}
