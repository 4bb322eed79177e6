using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using TelveNo;
using Xunit;

namespace TelveNo.Tests
{
    public class BeállításokTesztek
    {
        static string Fájl { get { return programpath.path + "beallitasok.txt"; } }

        [Fact]
        public void AMegváltozottBeállításMentésUtánÚjBetöltésselMegmarad()
        {
            bool ikon = Beallitasok._JutalomjátékokIkonjaMegjelenítve;
            string eredeti = File.ReadAllText(Fájl);
            try
            {
                Beallitasok._JutalomjátékokIkonjaMegjelenítve = !ikon;
                Beallitasok._ÓraSzíne = Color.FromArgb(1, 2, 3);
                FormBeállítások.Mentés();
                Beallitasok._JutalomjátékokIkonjaMegjelenítve = ikon;
                Beallitasok._ÓraSzíne = Color.Black;

                new FormBeállítások().Dispose();

                Assert.Equal(!ikon, Beallitasok._JutalomjátékokIkonjaMegjelenítve);
                Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), Beallitasok._ÓraSzíne.ToArgb());
            }
            finally
            {
                File.WriteAllText(Fájl, eredeti);
                FormBeállítások.Betöltés();
            }
        }

        [Fact]
        public void ABetöltőMindenFajtaÉrtéketMagyarKultúrábanIsBeolvas()
        {
            string eredeti = File.ReadAllText(Fájl);
            CultureInfo kultúra = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("hu-HU");
                File.WriteAllLines(Fájl, new string[] {
                    "SzódominóEngedélyezettSzókészletek=",
                    "",
                    "ÁrasztóHasználhatóBetűkKészlete=b d p,m n",
                    "ÁrasztóJátéktáblaMérete=12x8",
                    "_SikerlistaMegjelenítése=CsakHaAzEredménySzerepelASikerlistában",
                    "HurraSebesség=5.5" });

                FormBeállítások.Betöltés();

                Assert.Empty(Beallitasok.SzódominóEngedélyezettSzókészletek);
                Assert.Equal(new[] { "b d p", "m n" }, Beallitasok.ÁrasztóHasználhatóBetűkKészlete);
                Assert.Equal(new Size(12, 8), Beallitasok.ÁrasztóJátéktáblaMérete);
                Assert.Equal(SikerlistaMegjelenítése.CsakHaAzEredménySzerepelASikerlistában, Beallitasok._SikerlistaMegjelenítése);
                Assert.Equal(5.5m, Beallitasok.HurraSebesség);

                FormBeállítások.Mentés();
                Assert.Contains("HurraSebesség=5.5", File.ReadAllText(Fájl));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kultúra;
                File.WriteAllText(Fájl, eredeti);
                FormBeállítások.Betöltés();
            }
        }
    }
}
