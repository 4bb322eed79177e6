/*
 * Tests the reward games: the Hurrá card game and its countdown, the countdown clock, the Árasztó
 * flood game with its board and bar, and the reward menu. Mező and Hív read private fields and
 * call non-public methods by reflection. Vár pumps messages until a condition holds or 15 seconds
 * pass. Amikor uses a timer to act once on each newly visible form of a type, which lets a test
 * answer dialogs that block the code that opened them. The flood test computes each expected
 * region with its own recursive fill, Jelöl, before each click.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TelveNo;
using Xunit;

namespace TelveNo.Tests
{
    public class JutalomJátékTesztek
    {
        const BindingFlags Rejtett = BindingFlags.NonPublic | BindingFlags.Instance;

        static T Mező<T>(object o, string név)
        {
            // The field is looked up on the runtime type of o.
            return (T)o.GetType().GetField(név, Rejtett).GetValue(o);
        }

        static void Hív(Type t, object o, string név, params object[] p)
        {
            // Invoke dispatches virtually, so a method looked up on Control, such as OnKeyDown,
            // still runs the form's override.
            t.GetMethod(név, Rejtett).Invoke(o, p);
        }

        //Amíg a feltétel nem teljesül, futtatja az üzenetsort (legfeljebb 15 mp-ig)
        static void Vár(Func<bool> kész)
        {
            DateTime vége = DateTime.Now.AddSeconds(15);
            while (!kész() && DateTime.Now < vége) Application.DoEvents();
        }

        //Időzítő, amely minden megnyíló ablakon egyszer elvégzi a teendőt
        static Timer Amikor<T>(Action<T> teendő) where T : Form
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Tag marks forms already handled: a visible form whose Tag is null is handled
                // once, and a form that already has a Tag is skipped.
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && x.Tag == null);
                if (f == null) return;
                f.Tag = "kész";
                teendő(f);
            };
            t.Start();
            return t;
        }

        static string UtolsóEsemény()
        {
            return ((közös.Esemény)közös.Történet.eseménylista[közös.Történet.eseménylista.Count - 1]).eseményleírás();
        }

        [Fact]
        public void HurráCsengőEgyezésreNyerMellényúlásraLassít()
        {
            Beallitasok.DominóHangeffektekHasználata = false;
            Beallitasok.HurraLeosztásokSzáma = 30;
            Beallitasok.HurraGyorsulás = 10;
            Beallitasok.HurraLassulás = 20;
            using (FormHurraFoablak f = new FormHurraFoablak())
            {
                Type t = typeof(FormHurraFoablak);
                string[] képek = { programpath.HurráHely + "csengofel.wmf", programpath.HurráHely + "csengole.wmf",
                    programpath.Hátterek + "4691.jpg", programpath.Hátterek + "flower.jpg" };
                // The game's picture list is replaced with four known files, so the test decides
                // which cards match.
                t.GetField("képek", Rejtett).SetValue(f, képek);
                HurraKártyalap[] lapok = Mező<HurraKártyalap[]>(f, "lapok");
                Label jó = Mező<Label>(f, "labelJó");
                Label saját = Mező<Label>(f, "labelSajátKártyákSzáma");
                Label nyerhető = Mező<Label>(f, "labelMegnyerhetőKártyákSzáma");
                ProgressLine pline = Mező<ProgressLine>(f, "pline");
                // Worked numbers for the bar with an acceleration of 10 and a slowdown of 20: 10 s
                // becomes 9 s after a match, and 9 s becomes 10.8 s after a miss.
                pline.Interval = TimeSpan.FromSeconds(10);
                saját.Text = "5";
                nyerhető.Text = "4";

                //Két egyforma lap: a szóköz a csengő, a kassza a játékosé, a sáv gyorsul
                foreach (HurraKártyalap l in lapok) l.KépNév = képek[0];
                // Space with four identical cards counts as a match: good goes from 0 to 1, own
                // cards from 5 to 8, and the winnable count stays at 4.
                Hív(typeof(Control), f, "OnKeyDown", new KeyEventArgs(Keys.Space));
                Assert.Equal("1", jó.Text);
                Assert.Equal("8", saját.Text);
                Assert.Equal("4", nyerhető.Text);
                Assert.Equal(TimeSpan.FromSeconds(9), pline.Interval);

                //Négy különböző lap: az Enter mellényúlás, a kassza elvész, a sáv lassul
                for (int i = 0; i < lapok.Length; i++) lapok[i].KépNév = képek[i];
                // Enter with four different cards is a miss: the good count stays at 1 and own
                // cards drop from 8 to 7.
                Hív(typeof(Control), f, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.Equal("1", jó.Text);
                Assert.Equal("7", saját.Text);
                Assert.Equal(TimeSpan.FromSeconds(10.8), pline.Interval);
            }
        }

        [Fact]
        public void VisszaszámlálóÓraFeliratkozóNélkülIsLejár()
        {
            using (VisszaszámlálóÓra óra = new VisszaszámlálóÓra())
            {
                // Starting from 0 with no handler subscribed must still end at zero time without
                // throwing.
                óra.Start(0);
                óra.Stop();
                Assert.Equal("00:00:00", óra.Text);
            }
        }

        [Fact]
        public void HurráVisszaszámlálóMégseGombjaBezárjaAJátékot()
        {
            FormHurraFoablak f = new FormHurraFoablak();
            bool bezárult = false;
            f.FormClosed += (s, e) => bezárult = true;
            // Pressing the countdown dialog's Cancel button must close the game form within Vár's
            // 15-second limit.
            Timer t = Amikor<FormHurraVisszaszámláló>(d => d.CancelButton.PerformClick());
            f.Show();
            Vár(() => bezárult);
            t.Dispose();
            Assert.True(bezárult);
        }

        [Fact]
        public void HurráAblakméretVáltozásaUtánNemJönÚjraAVisszaszámláló()
        {
            Beallitasok._FeladatokHangosIsmertetése = false;
            Beallitasok.HurraAblakMérete = 95;
            int párbeszédek = 0;
            using (FormHurraFoablak f = new FormHurraFoablak())
            {
                Size eredeti = f.Size;
                Timer t = Amikor<FormHurraVisszaszámláló>(d =>
                {
                    párbeszédek++;
                    Mező<NumericUpDown>(d, "numericAblakméret").Value = 60;
                    ((Button)d.AcceptButton).PerformClick();
                });
                f.Show();
                // The test waits for the first deal, then keeps pumping. The dialog count must
                // stay at 1 after the resize.
                Vár(() => Mező<Label>(f, "labelLeosztásokSzáma").Text == "1");
                //Ha a játék újraindulna, a párbeszéd újra megnyílna
                DateTime vége = DateTime.Now.AddSeconds(1);
                while (DateTime.Now < vége) Application.DoEvents();
                t.Dispose();
                Assert.Equal(1, párbeszédek);
                Assert.True(f.Visible);
                // A smaller width shows that the new size was applied.
                Assert.True(f.Width < eredeti.Width);
                //A játékos bezárja az ablakot: ez állítja le a sávot
                f.Close();
            }
            Beallitasok.HurraAblakMérete = 95;
        }

        [Fact]
        public void ÁrasztóABalFelsőSarokbólÁrasztÉsEgyBetűnélVégetÉr()
        {
            Beallitasok.ÁrasztóJátéktáblaMérete = new Size(3, 3);
            Beallitasok.ÁrasztóBetűkészletMérete = 2;
            Beallitasok.ÁrasztóHasználhatóBetűkKészlete = new string[] { "b d p q g" };
            Beallitasok._FeladatokHangosIsmertetése = false;
            Beallitasok._SikerlistaHasználata = false;
            FormAraszto f = new FormAraszto();
            bool bezárult = false;
            f.FormClosed += (s, e) => bezárult = true;
            f.Show();
            Control készlet = Mező<Control>(f, "betűkészlet");
            Label[] gombok = készlet.Controls.OfType<Label>().ToArray();
            //Két különböző betű a csoportból
            Assert.Equal(2, gombok.Select(g => g.Text).Distinct().Count());
            Assert.All(gombok, g => Assert.Contains(g.Text, "b d p q g".Split(' ')));
            ÁrasztóBetű[,] mezők = Mező<ÁrasztóBetű[,]>(Mező<Control>(f, "játéktábla"), "labelElemek");

            int lépés = 0;
            // At most 9 clicks on a 3x3 board. Each click picks a letter different from the
            // top-left cell, so every move changes the flooded region.
            while (!bezárult && lépés < 9)
            {
                string régi = mezők[0, 0].Text;
                Label gomb = gombok.First(g => g.Text != régi);
                //A bal felső mezővel összefüggő régi betűk mind az újat kapják
                bool[,] régió = new bool[3, 3];
                Jelöl(mezők, régi, 0, 0, régió);
                Hív(typeof(Control), gomb, "OnClick", EventArgs.Empty);
                lépés++;
                foreach (int i in Enumerable.Range(0, 9))
                    if (régió[i / 3, i % 3]) Assert.Equal(gomb.Text, mezők[i / 3, i % 3].Text);
            }
            // The game closes itself once the whole board shows a single letter, and it logs the
            // step count.
            Assert.True(bezárult);
            Assert.True(mezők.Cast<ÁrasztóBetű>().All(m => m.Text == mezők[0, 0].Text));
            Assert.Contains("Eredmény: " + lépés + " lépés", UtolsóEsemény());
        }

        [Fact]
        public void ÁrasztóÚjJátékNullárólSzámolÉsSzínez()
        {
            using (ÁrasztóJátéktábla tábla = new ÁrasztóJátéktábla())
            {
                // A 2x1 board with a single letter has both cells flooded, giving 2.
                tábla.Height = 60;
                tábla.MátrixMérete = new Size(2, 1);
                tábla.BetűkészletMegadása(new string[] { "b" }, 0);
                Assert.Equal(2, tábla.ElárasztottBetűkSzáma);
                //Új betűk ugyanazon a táblán: ha a két mező különbözik, csak a bal felső az elárasztott
                ÁrasztóBetű[,] mezők = Mező<ÁrasztóBetű[,]>(tábla, "labelElemek");
                // Letters are drawn again until the two cells differ. Then only the top-left cell
                // counts and is coloured: 1 cell, LightCoral against White.
                do tábla.BetűkészletMegadása(new string[] { "b", "d" }, 0);
                while (mezők[0, 0].Text == mezők[1, 0].Text);
                Assert.Equal(1, tábla.ElárasztottBetűkSzáma);
                Assert.Equal(Color.LightCoral, mezők[0, 0].BackColor);
                Assert.Equal(Color.White, mezők[1, 0].BackColor);
                //Új tábla, új játék: a régi játék elárasztottjai nem számítanak bele
                tábla.MátrixMérete = new Size(3, 3);
                tábla.BetűkészletMegadása(new string[] { "b" }, 0);
                // A new 3x3 game with a single letter gives 9, with nothing carried over from the
                // 2x1 game.
                Assert.Equal(9, tábla.ElárasztottBetűkSzáma);
            }
        }

        [Fact]
        public void ÁrasztóSávFormonKívüliSzülőbenIs()
        {
            using (Form f = new Form())
            using (Panel p = new Panel())
            {
                // The bar sits in a Panel, not directly on the form. Setting the percentage and
                // then removing and disposing the bar must not throw.
                ÁrasztóPline sáv = new ÁrasztóPline();
                p.Controls.Add(sáv);
                f.Controls.Add(p);
                f.Show();
                sáv.Százalék = 50;
                p.Controls.Remove(sáv);
                sáv.Dispose();
            }
        }

        static void Jelöl(ÁrasztóBetű[,] m, string betű, int x, int y, bool[,] jel)
        {
            // The bounds are fixed to the 3x3 board. A cell is marked before recursing, so no cell
            // is visited twice.
            if (x < 0 || y < 0 || x > 2 || y > 2 || jel[x, y] || m[x, y].Text != betű) return;
            jel[x, y] = true;
            Jelöl(m, betű, x + 1, y, jel); Jelöl(m, betű, x - 1, y, jel);
            Jelöl(m, betű, x, y + 1, jel); Jelöl(m, betű, x, y - 1, jel);
        }

        [Fact]
        public void JutalomjátékGombjaElindítjaAJátékotÉsVisszatér()
        {
            Beallitasok._FeladatokHangosIsmertetése = false;
            Beallitasok._JutalomjátékEngedélyezett = false;
            Beallitasok.ÁrasztóJátéktáblaMérete = new Size(3, 3);
            Beallitasok.ÁrasztóBetűkészletMérete = 2;
            Beallitasok.ÁrasztóHasználhatóBetűkKészlete = new string[] { "b d p q g" };
            using (FormJutalomjáték f = new FormJutalomjáték(true))
            {
                bool elindult = false;
                // The flood game form is closed as soon as it appears, which records that the
                // button started it.
                Timer t = Amikor<FormAraszto>(a => { elindult = true; a.Close(); });
                f.Show();
                Mező<Button>(f, "buttonÁrasztó").PerformClick();
                t.Dispose();
                Assert.True(elindult);
            }
            //Kérés nélkül, ha a beállítás sem engedi, a játékok nem indíthatók
            using (FormJutalomjáték f = new FormJutalomjáték(false))
                Assert.False(Mező<Button>(f, "buttonHurrá").Enabled);
        }
    }
}
