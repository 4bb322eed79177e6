/*
 * Fixed file paths, registry key paths, registry value names and three constant tables, all
 * exposed as static read-only properties. The two file-path getters create their folder under the
 * common application data directory when it is missing, so reading them can write to disk. The
 * array getters build a new array on every call, so a caller that changes one does not affect
 * later reads.
 */
using System;
using System.Media;


namespace jelszovalkapcsolatosdolgok
{
    class jelszovalkapcsolatosFajlokRegBejegyzesek
    {
        /// <summary>
        /// Builds the path from the common application data folder and a fixed subfolder with
        /// backslash separators, creating the folder if it is absent.
        /// </summary>
        public static string aktivációsfile
        {
            get
            {
                string könyvtár = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                könyvtár += "\\Foncal\\dkrl";
                if (!System.IO.Directory.Exists(könyvtár))
                    System.IO.Directory.CreateDirectory(könyvtár);

                string válasz = könyvtár + "\\" + "comini.jer";

                return válasz;
            }
        }

        /// <summary>
        /// Works the same way as aktivációsfile, with a different folder and file name.
        /// </summary>
        public static string elsőindításdátuma_fájl
        {
            get
            {
                string könyvtár = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                könyvtár += "\\takram";
                if (!System.IO.Directory.Exists(könyvtár))
                    System.IO.Directory.CreateDirectory(könyvtár);

                string válasz = könyvtár + "\\" + "sen.les";

                return válasz;
            }
        }


        /// <summary>
        /// Registry subkey path only; the hive is chosen by the caller, and the matching _bejegyzés
        /// property gives the value name.
        /// </summary>
        public static string elsőindításdátuma_reg_könyvtár
        {
            get
            {
                return "SOFTWARE\\qwepoi\\jing";
            }
        }


        public static string elsőindításdátuma_reg_bejegyzés
        {
            get
            {
                return "sound";
            }
        }


        public static string regAktKód_reg_könyvtár
        {
            get
            {
                return "SOFTWARE\\Makralam\\music";
            }
        }


        public static string regAktKód_reg_bejegyzés
        {
            get
            {
                return "mus";
            }
        }


        public static string utolsóhasználat_reg_könyvtár
        {
            get
            {
                return "SOFTWARE\\Vingoy";
            }
        }


        public static string utolsóhasználat_reg_bejegyzés
        {
            get
            {
                return "pqid";
            }

        }

        /// <summary>
        /// Each of 0 through 13 appears exactly once.
        /// </summary>
        public static int[] Karakter1Sorrend
        {
            get
            {
                int[] válasz ={ 11, 2, 12, 0, 5, 9, 3, 6, 8, 1, 7, 4, 10, 13 };
                return válasz;
            }
        }
        
        public static string[] CsereKarakterek
        {
            get
            {
                // Ten entries, one of them two characters long.
                string[] válasz = {"p","9","s","a","m","0","ke","l","n","x"};
                return válasz;
            }
        }

        public static int[] Karakter2Sorrend
        {
            get
            {
                // Also holds each of 0 through 13 exactly once, in a different order from
                // Karakter1Sorrend.
                int[] válasz ={ 11, 10, 9, 0, 3, 5, 13, 1, 12, 4, 6, 7, 2, 8 };
                return válasz;
            }
        }

    }
}
