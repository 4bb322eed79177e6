/*
 * A process-wide static event log. The add overloads build Esemény objects into one shared
 * ArrayList, and the two-argument forms default the type to Semleges. történetírás renders the
 * player description followed by every event as text. html_történetírás renders an HTML page whose
 * table can be filtered by event type. automatikusMentés saves the full HTML into the player's
 * folder when that setting is on, then always empties the list.
 */
using System;
using System.Collections;
using TelveNo;
using System.IO;

namespace közös
{
    public class Történet
    {
        public static string JátékosNeve
        {
            get { return játékosAdatok.név; }
            set { játékosAdatok.név = value; }
        }  
      
        /// <summary>
        /// Events are kept in insertion order, and both renderings follow that order.
        /// </summary>
        private static ArrayList események = new ArrayList();

        public static void add(string eseményleírás, Eseménytípus_enum eseménytípus, System.TimeSpan időtartam_hossza, int esemény_szintje)
        {
            események.Add(new Esemény(eseményleírás, eseménytípus, időtartam_hossza,esemény_szintje));
        }

        public static void add(string eseményleírás, System.TimeSpan időtartam_hossza, int esemény_szintje)
        {
            események.Add(new Esemény(eseményleírás, Eseménytípus_enum.Semleges, időtartam_hossza,esemény_szintje));
        }

        public static void add(string eseményleírás, Eseménytípus_enum eseménytípus, int esemény_szintje)
        {
            események.Add(new Esemény(eseményleírás, eseménytípus,esemény_szintje));
        }

        public static void add(string eseményleírás, int esemény_szintje)
        {
            események.Add(new Esemény(eseményleírás, Eseménytípus_enum.Semleges,esemény_szintje));
        }

        public static void add(Esemény esemény)
        {
            események.Add(esemény);
        }

        public static System.Collections.ArrayList eseménylista
        {
            // This returns the live list, so a caller that changes it changes the log itself.
            get { return események; }
        }

        public static string történetírás()
        {
            string válasz = játékosAdatok.játékosleírás();
            foreach (Esemény e in események)
            {
                // Each event goes on a new line after the player description.
                válasz += "\n";
                válasz += e.eseményleírás();
            }
            return válasz;
        }

        public static string html_történetírás(MegjelenítendőEsemények_enum kértEsemény)
        {
            string válasz = "<html><head>";
            válasz += "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\">";
            // An empty or "Anonymus" player name is left out of the page title.
            if (játékosAdatok.név == "" || játékosAdatok.név == "Anonymus")
            {
                válasz += "<title>Dratetec Dominó - " +
                     "Események - " + DateTime.Now.ToString();
            }
            else
            {

                válasz += "<title>Dratetec Dominó - " +
                    játékosAdatok.név + " - " + DateTime.Now.ToString();
            }
            válasz += "</title></head>" +
                "<body>";
            válasz += "<p>" + játékosAdatok.html_játékosleírás() + "</p>" ;
            válasz += "<table>";
            
            foreach (Esemény e in események)
            {
                // Rows for filtered-out events are still written, but empty.
                válasz += "<tr>";
                Eseménytípus_enum aktuális_esemény = e.az_esemény_típusa;
                // Minden lists every event. CsakHibás lists only Hiba events and CsakJó only
                // JóMegfejtés events, so Semleges events appear only under Minden.
                if (kértEsemény == MegjelenítendőEsemények_enum.Minden ||
                    (kértEsemény == MegjelenítendőEsemények_enum.CsakHibás && aktuális_esemény == Eseménytípus_enum.Hiba) ||
                    (kértEsemény == MegjelenítendőEsemények_enum.CsakJó && aktuális_esemény == Eseménytípus_enum.JóMegfejtés)
                   )
                {
                    válasz += e.html_eseményleírás();
                }
                válasz += "</tr>";
            }
            válasz += "</table>";
            válasz += "</body></html>";
            return válasz;
        }
        public static void TörténetMegjelenítés()
        {
            Form_történetmegjelenítő f = new Form_történetmegjelenítő();
            f.ShowDialog();
            // The dialog is disposed once ShowDialog returns after the user closes it.
            f.Dispose();

        }

        public static void játékosAdatainakMódosítása()
        {
            játékosAdatok.adatmódosítás();
        }

        public static void automatikusMentés()
        {
            if (Beallitasok._AutomatikusMentésEngedélyezve)
            {
                // Padding with "0" and keeping the last eight characters turns "9:05:07" into
                // "09:05:07". Replacing the colons then gives "09-05-07", which is valid in a file
                // name.
                string idő = "0" + DateTime.Now.ToLongTimeString();
                idő = idő.Substring(idő.Length - 8);
                idő = idő.Replace(":", "-");
                // Date separators that are slashes would act as directories in the path; only the
                // date is changed, as the folder itself may be written with slashes.
                string filenév = játékosAdatok.sajátkönyvtár() + "autosave - " + DateTime.Now.ToShortDateString().Replace("/", "-") + " " + idő + ".htm";
                System.IO.StreamWriter kiir;
                try
                {
                    using (kiir = new System.IO.StreamWriter(filenév))
                    {
                        // The saved page always contains every event, with no filter applied.
                        kiir.WriteLine(html_történetírás(MegjelenítendőEsemények_enum.Minden));
                        kiir.Close();
                    }
                }
                catch (Exception ) { }
            }
            // The list is cleared whether or not saving is enabled and whether or not the write
            // failed, so each call starts a fresh log.
            események.Clear();
        }

        internal static string AutomatikusMentésKönyvtára()
        {
            // This is the same player folder that automatikusMentés writes into.
            return játékosAdatok.sajátkönyvtár();
        }

    }
}
