/*
 * Tests that the settings survive a round trip through beallitasok.txt. One test saves changed
 * values and reloads them by constructing the settings form. Another checks that Ok refuses to
 * save an unplayable word-set choice, and a third parses every kind of value under Hungarian
 * culture. Each test copies the file first, then in finally writes it back and calls Betöltés, so
 * the shared static Beallitasok values match the file again. Private controls of FormBeállítások
 * are reached by reflection.
 */
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TelveNo;
using Xunit;

namespace TelveNo.Tests
{
    public class BeállításokTesztek
    {
        /// <summary>
        /// This is the real settings file in the program folder, not a copy, which is why every
        /// test restores it.
        /// </summary>
        static string Fájl { get { return programpath.path + "beallitasok.txt"; } }

        [Fact]
        public void AMegváltozottBeállításMentésUtánÚjBetöltésselMegmarad()
        {
            // Inverting the stored flag makes the assert detect an actual change rather than a
            // value that was already in the file.
            bool ikon = Beallitasok._JutalomjátékokIkonjaMegjelenítve;
            string eredeti = File.ReadAllText(Fájl);
            try
            {
                Beallitasok._JutalomjátékokIkonjaMegjelenítve = !ikon;
                Beallitasok._ÓraSzíne = Color.FromArgb(1, 2, 3);
                FormBeállítások.Mentés();
                // The in-memory values are reset after saving, so the asserts can only pass if
                // constructing the form reloads them from the file.
                Beallitasok._JutalomjátékokIkonjaMegjelenítve = ikon;
                Beallitasok._ÓraSzíne = Color.Black;

                new FormBeállítások().Dispose();

                Assert.Equal(!ikon, Beallitasok._JutalomjátékokIkonjaMegjelenítve);
                // Colors are compared through ToArgb because Color equality also looks at whether
                // a color is a named one, not only at its components.
                Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), Beallitasok._ÓraSzíne.ToArgb());
            }
            finally
            {
                File.WriteAllText(Fájl, eredeti);
                FormBeállítások.Betöltés();
            }
        }

        /// <summary>
        /// Reads a private instance field of the form by name; Mező&lt;Button&gt;(ablak,
        /// "buttonOk") returns the Ok button, and a misspelled name makes GetField return null, so
        /// the call throws.
        /// </summary>
        static T Mező<T>(FormBeállítások ablak, string név)
        {
            return (T)typeof(FormBeállítások).GetField(név, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ablak);
        }

        [Fact]
        public void AzOkJátszhatatlanSzókészletetNemMentAHurraÉsAzAblakokAMentettÉrtékekkelNyílnak()
        {
            string eredeti = File.ReadAllText(Fájl);
            try
            {
                using (FormBeállítások ablak = new FormBeállítások())
                {
                    ablak.Show();
                    Button ok = Mező<Button>(ablak, "buttonOk");
                    CheckedListBox szókészletek = Mező<CheckedListBox>(ablak, "checkedListBoxSzókészletek");
                    // A warning raised by Ok is modal and would block PerformClick. Timer ticks
                    // still arrive inside that dialog's message loop, so every 200 ms this closes
                    // all modal forms.
                    System.Windows.Forms.Timer üzenetzáró = new System.Windows.Forms.Timer();
                    üzenetzáró.Interval = 200;
                    üzenetzáró.Tick += (s, e) =>
                    {
                        foreach (Form üzenet in Application.OpenForms.Cast<Form>().Where(o => o.Modal).ToList()) üzenet.Close();
                    };
                    üzenetzáró.Start();
                    // With the first word set unchecked the choice is unplayable: the file must
                    // stay byte-for-byte unchanged and the in-memory list must still hold its two
                    // sets.
                    szókészletek.SetItemChecked(0, false);
                    ok.PerformClick();
                    üzenetzáró.Stop();
                    Assert.Equal(eredeti, File.ReadAllText(Fájl));
                    Assert.Equal(2, Beallitasok.SzódominóEngedélyezettSzókészletek.Length);

                    szókészletek.SetItemChecked(0, true);
                    Mező<ClassSzinMegjelenítőVezérlő>(ablak, "színAblakHáttér").MegjelenítendőSzín = Color.FromArgb(1, 2, 3);
                    // Every NumericUpDown field whose name starts with numericHurra is collected,
                    // so each such counter is covered without naming it.
                    NumericUpDown[] hurra = typeof(FormBeállítások).GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(m => m.Name.StartsWith("numericHurra")).Select(m => (NumericUpDown)m.GetValue(ablak)).ToArray();
                    // Each counter is saved once at its maximum and once at its minimum. After
                    // each save a fresh countdown window must open with the saved background
                    // color, so neither limit may break saving or that window.
                    foreach (bool legnagyobb in new[] { true, false })
                    {
                        foreach (NumericUpDown n in hurra) n.Value = legnagyobb ? n.Maximum : n.Minimum;
                        ok.PerformClick();
                        using (FormHurraVisszaszámláló visszaszámláló = new FormHurraVisszaszámláló())
                            Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), visszaszámláló.BackColor.ToArgb());
                    }
                }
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
            // The culture is restored in finally. Under hu-HU the decimal separator is a comma, so
            // reading "5.5" as 5.5 proves the loader parses independently of the culture.
            CultureInfo kultúra = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("hu-HU");
                // Each line is name=value. The lines cover an empty array, a comma-separated list
                // whose items keep their inner spaces, a size written as widthxheight, an enum by
                // name and a decimal with a dot, plus a blank line.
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

                // Saving must write the dot back too, still under hu-HU.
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
