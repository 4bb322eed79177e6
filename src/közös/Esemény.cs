/*
 * Holds one logged event: its time stamp from construction, a description passed through
 * nyelvek.fordít, a type, an optional duration and a nesting level. The event can be rendered as
 * an indented plain-text line, as two HTML table cells, or as HTML with line breaks. The level
 * drives the text indentation and, in the table form, both the HTML heading level and the
 * indentation before the duration.
 */
using System;
using TelveNo;
   
namespace közös
{
    public class Esemény
    {
        private DateTime my_EseményIdőpontja;
        private string my_EseményLeírása;
        private System.TimeSpan my_időtartam;
        private Eseménytípus_enum my_az_esemény_típusa;
        /// <summary>
        /// The level defaults to 0. Higher values indent more deeply and use smaller HTML headings.
        /// </summary>
        private int my_eseményszint = 0;
      
        public Esemény(string eseményszöveg, Eseménytípus_enum eseménytípus, int esemény_szintje)
        {
            my_EseményIdőpontja = System.DateTime.Now;
            // The description is translated both here and in the EseményLeírása setter, so the
            // stored text is always the translated form.
            my_EseményLeírása = nyelvek.fordít(eseményszöveg);
            my_az_esemény_típusa = eseménytípus;
            my_eseményszint = esemény_szintje;
        }
      
        public Esemény(string eseményszöveg,Eseménytípus_enum eseménytípus, System.TimeSpan időtartam_hossza,int esemény_szintje)
        {
            my_EseményIdőpontja = System.DateTime.Now;
            my_EseményLeírása = nyelvek.fordít(eseményszöveg);
            my_az_esemény_típusa = eseménytípus;
            my_időtartam = időtartam_hossza;
            my_eseményszint = esemény_szintje;
        }
      
        public string eseményleírás()
        {
            string válasz = "";
            // Four spaces are added per level, so level 2 gives eight spaces. A level of zero or
            // below gives none.
            for(int i=0;i<my_eseményszint;i++)
            {
 	            válasz +="    ";
            }
           
            válasz += my_EseményIdőpontja.ToShortDateString() + " " + my_EseményIdőpontja.ToShortTimeString() + "    ";
           
            // Error and correct-solution events get a label prefix. Semleges events get none.
            if(my_az_esemény_típusa == Eseménytípus_enum.Hiba) válasz +="Hiba: ";
            if(my_az_esemény_típusa == Eseménytípus_enum.JóMegfejtés) válasz +="Jó megoldás: ";
            válasz +=	my_EseményLeírása +" ";
           
            // The constructor without a duration leaves it at zero, and then the duration is
            // omitted.
            if(my_időtartam != System.TimeSpan.Zero)
             válasz += "Időtartam: " + new DateTime(my_időtartam.Ticks).ToLongTimeString();
           
            return válasz;
        }

        public string html_eseményleírás()
        {
            // The heading number is the level plus 2, so level 0 uses h2 and level 4 uses h6. From
            // level 5 up, no heading tags are written.
            int webes_fejléc_terjedelme = 2;
            // Only the cells are produced. Történet wraps them in a table row.
            string válasz = "<td valign=\"top\">";
            // The date and time cell stays empty for levels above 6.
            if (my_eseményszint <= 6)
            {
                válasz += my_EseményIdőpontja.ToShortDateString() + "&nbsp;" +
                    my_EseményIdőpontja.ToShortTimeString()+"&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
            }
            válasz += "</td><td valign=\"top\">";
            if (my_eseményszint + webes_fejléc_terjedelme <= 6)
            {
                válasz += "<h" + (my_eseményszint + webes_fejléc_terjedelme).ToString() + ">";
            }
            if (my_az_esemény_típusa == Eseménytípus_enum.Hiba)
            {
                válasz += "Hiba: ";
            }
            if (my_az_esemény_típusa == Eseménytípus_enum.JóMegfejtés)
            {
                válasz += "Jó megoldás: ";
            }
            válasz += my_EseményLeírása;

            // Before the duration, behúzás adds eight non-breaking spaces per level.
            if (my_időtartam != System.TimeSpan.Zero)
                válasz += behúzás() + "&nbsp;(" + new DateTime(my_időtartam.Ticks).ToLongTimeString() + ")";

            if (my_eseményszint + webes_fejléc_terjedelme <= 6)
            {
                válasz += "</h" + (my_eseményszint + webes_fejléc_terjedelme).ToString() + ">";
            }
            válasz += "</td>";

            return válasz;
        }

        public string html_eseményleírás(bool tördelt)
        {
            string válasz = "";

            // This form puts date, description and duration on separate lines and uses neither the
            // level nor the table cells.
            válasz += my_EseményIdőpontja.ToShortDateString() + "&nbsp;" +
                my_EseményIdőpontja.ToShortTimeString()+"<br>";
           
            if(my_az_esemény_típusa == Eseménytípus_enum.Hiba) válasz +="Hiba: ";
            if(my_az_esemény_típusa == Eseménytípus_enum.JóMegfejtés) válasz +="Jó megoldás: ";
            válasz +=	my_EseményLeírása + "<br>";

            if (my_időtartam != System.TimeSpan.Zero)
                válasz += "Időtartam: " + new DateTime(my_időtartam.Ticks).ToLongTimeString() + "<br>";

            return válasz;
        }

        private string behúzás()
        {
            string válasz = "";
            for(int i=0;i<my_eseményszint;i++)
            {
 	            válasz +="&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
            }
           
            return válasz;
        }

        public DateTime EseményIdőpontja
        {
            get { return my_EseményIdőpontja; }
            set { my_EseményIdőpontja = value; }
        }

        public string EseményLeírása
        {
            get { return my_EseményLeírása; }
            set { my_EseményLeírása = nyelvek.fordít(value); }
        }

        public Eseménytípus_enum az_esemény_típusa
        {
            get { return my_az_esemény_típusa; }
            set { my_az_esemény_típusa = value; }
        }

        public System.TimeSpan időtartam
        {
            get { return my_időtartam; }
            set { my_időtartam = value; }
        }
       
        public int eseményszint
        {
            get { return my_eseményszint; }
            set { my_eseményszint = value; }
        }
    }
}
