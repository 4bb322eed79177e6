/*
 * Tests the main window and the forms it opens, often by calling private fields and protected
 * handlers through reflection. Helyettesítők points the help viewer variable and PATH at the stubs
 * folder and names a temporary log that those programs write to. Naplóban polls that log, so each
 * check waits for a process that runs outside the test. The tests cover the launcher buttons and
 * F1, the progress window's thread, the clocks, the history window's rename with autosave, and the
 * order page opened on close. Settings and the player name are static, so tests set them back
 * after changing them.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using közös;
using Xunit;

namespace TelveNo.Tests
{
    public class FőablakTesztek
    {
        static readonly string napló = Path.Combine(Path.GetTempPath(), "telveno-foablak-teszt.log");

        // A súgónéző és a böngésző helyettesítője a stubs mappából, a naplójuk egy ideiglenes fájl.
        static void Helyettesítők()
        {
            // The folder is found by going four levels up from the test output directory, so this
            // depends on the build layout.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", stubs + "/sugonezo");
            // The stubs folder is prepended with ':' as separator, the Unix PATH form, so programs
            // in it are found before any others with the same name.
            Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("TELVENO_STUB_LOG", napló);
            File.Delete(napló);
        }

        static bool Naplóban(string szöveg)
        {
            // Polls up to 50 times at 100 ms, about 5 seconds, because the launched processes
            // write asynchronously. A timeout returns false, so the assert fails instead of
            // hanging.
            for (int i = 0; i < 50; i++)
            {
                if (File.Exists(napló) && File.ReadAllText(napló).Contains(szöveg)) return true;
                Thread.Sleep(100);
            }
            return false;
        }

        static object Privát(object o, string név)
        {
            // The field is always looked up on FormFőablak, whatever the runtime type of o.
            return typeof(FormFőablak).GetField(név, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Hív(object o, string név, object[] paraméterek = null)
        {
            // Looks the method up on the runtime type, which lets tests raise protected handlers
            // such as OnClick and OnKeyDown as if the event had happened.
            o.GetType().GetMethod(név, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, paraméterek);
        }

        [Fact]
        public void AGombKattintásaAFeliratávalIndítjaASúgótÉsAHonlapot()
        {
            Helyettesítők();
            using (FormFőablak f = new FormFőablak())
            {
                // First matches Text exactly, including the spaces around the site label.
                foreach (string felirat in new[] { "Súgó", " www.cyveno.example " })
                {
                    Indítógomb gomb = f.Controls.OfType<Indítógomb>().First(g => g.Text == felirat);
                    Hív(gomb, "OnClick", new object[] { EventArgs.Empty });
                }
            }
            // The help file path is programpath.Súgó plus the file name. The check runs after the
            // using block has disposed the form, because the log is written by a separate process.
            Assert.True(Naplóban("sugonezo: " + programpath.Súgó + "foablak.mht"));
            Assert.True(Naplóban("bongeszo: http://www.cyveno.example"));
        }

        [Fact]
        public void AzF1AJátékablakSúgójátNyitjaMegAFájlvégződéssel()
        {
            Helyettesítők();
            using (FormMinta játék = new FormMinta())
            {
                // The help file is given without an extension; the expected log line shows ".mht"
                // appended.
                játék.Súgófájl = "szodomino";
                Hív(játék, "OnKeyDown", new object[] { new KeyEventArgs(Keys.F1) });
            }
            Assert.True(Naplóban("sugonezo: " + programpath.Súgó + "szodomino.mht"));
        }

        [Fact]
        public void AFolyamatjelzőAMellékszálonMegjelenikLépÉsBezárul()
        {
            using (FormFőablak f = new FormFőablak())
            {
                // Starting the progress window creates the thread kept in szál. Türelem stays null
                // until that thread creates its form, so the test waits up to 5 seconds and then
                // 300 ms more for it to become visible.
                Hív(f, "FolyamatjelzőIndítás");
                Thread szál = (Thread)Privát(f, "szál");
                for (int i = 0; i < 50 && Privát(f, "Türelem") == null; i++) Thread.Sleep(100);
                Thread.Sleep(300);
                Form türelem = (Form)Privát(f, "Türelem");
                Assert.True(türelem.Visible);
                Hív(f, "FolyamatjelzőLeállítás");
                // Stopping must end the thread within 5 seconds and dispose the form it owned.
                Assert.True(szál.Join(5000));
                Assert.True(türelem.IsDisposed);

                // Ha a játék ablaka azonnal elkészül, a leállítás még a megjelenés előtt jön.
                Hív(f, "FolyamatjelzőIndítás");
                szál = (Thread)Privát(f, "szál");
                Hív(f, "FolyamatjelzőLeállítás");
                // Even when stop follows start at once, the thread has finished by the time the
                // stop call returns.
                Assert.False(szál.IsAlive);
            }
        }

        [Fact]
        public void AzÓraÉsAHáttérÓrájaAPercreKészIdőtMutatja()
        {
            // The minute is read before and after construction, so a minute rollover in between
            // still passes.
            string előtte = DateTime.Now.ToString("HH:mm");
            using (FormÓra óra = new FormÓra())
            using (FormIndítóÉsHáttér háttér = new FormIndítóÉsHáttér(new Form()))
            {
                string utána = DateTime.Now.ToString("HH:mm");
                DigitálisÓra kijelző = (DigitálisÓra)typeof(FormÓra).GetField("kijelző", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(óra);
                Assert.Contains(kijelző.Szöveg, new[] { előtte, utána });
                Assert.Contains(háttér.óra.Szöveg, new[] { előtte, utána });
                // The form's title must parse as a date and time within 5 seconds of now.
                Assert.True(Math.Abs((DateTime.Now - DateTime.Parse(óra.Text)).TotalSeconds) < 5);
            }

            // A játékablak már a látható háttér előtt nyílik meg.
            Form játék = new Form();
            bool háttérLátható = false;
            using (Háttér háttér = new Háttér(játék))
            {
                // The Shown handler records whether the background's OnShown has already run, then
                // closes the game window.
                játék.Shown += delegate { háttérLátható = háttér.Megjelent; játék.Close(); };
                háttér.ShowDialog();
            }
            Assert.True(háttérLátható);
        }

        class Háttér : FormIndítóÉsHáttér
        {
            public bool Megjelent;
            public Háttér(Form játék) : base(játék) { }
            /// <summary>
            /// The flag is set before base.OnShown raises the Shown event.
            /// </summary>
            protected override void OnShown(EventArgs e) { Megjelent = true; base.OnShown(e); }
        }

        [Fact]
        public void ANaplóÚjNevetVeszAmitAzAutomatikusMentésIsViszÉsABezárásRendelésiOldaltNyit()
        {
            Beallitasok._AutomatikusMentésEngedélyezve = true;
            játékosAdatok.név = "Anonymus";
            string mappa = programpath.path + "naplo/Teszt Elek/";
            if (Directory.Exists(mappa)) Directory.Delete(mappa, true);
            Történet.add("Első játék", 0);

            System.Windows.Forms.Timer gépelő = new System.Windows.Forms.Timer();
            gépelő.Interval = 200;
            gépelő.Tick += (s, e) =>
            {
                FormInputBox kérdés = Application.OpenForms.OfType<FormInputBox>().FirstOrDefault();
                if (kérdés == null) return;
                // Stopped before acting, so it handles only one input box.
                gépelő.Stop();
                kérdés.Controls.OfType<TextBox>().First().Text = "Teszt Elek";
                kérdés.Controls.OfType<Button>().First().PerformClick();
            };
            using (Form_történetmegjelenítő ablak = new Form_történetmegjelenítő())
            {
                ablak.Show();
                gépelő.Start();
                ablak.Controls.OfType<Button>().First().PerformClick();
                string kiírás = ablak.Controls.OfType<TextBox>().First().Text;
                Assert.StartsWith("Játékos: Teszt Elek", kiírás);
                Assert.Contains("Első játék", kiírás);
            }

            // A rendelési oldal a főablak bezárásakor, ha be van kapcsolva.
            Helyettesítők();
            // The flag is cleared right after the close and the name is reset before the asserts,
            // so a failing assert leaves neither changed for later tests.
            Beallitasok._ReklámAVégén = true;
            FormFőablak f = new FormFőablak();
            f.Show();
            f.Close();
            Beallitasok._ReklámAVégén = false;
            Assert.True(Naplóban("bongeszo: http://cyveno.example/megrendel/szodomino.htm"));
            // The autosave written in the player's folder must exist once and contain both the new
            // name and the earlier event.
            string[] mentések = Directory.GetFiles(mappa, "autosave - *.htm");
            játékosAdatok.név = "Anonymus";
            Assert.Single(mentések);
            string mentés = File.ReadAllText(mentések[0]);
            Assert.Contains("Teszt Elek", mentés);
            Assert.Contains("Első játék", mentés);
        }
    }
}
