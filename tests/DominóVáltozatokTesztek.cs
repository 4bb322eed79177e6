/*
 * Runs the drag-and-drop checks on the picture-word, picture and letter domino forms. Their
 * protected slots, pairs and score are reached through reflection on FormDominóAlapForm, not
 * through a subclass. Other tests check that the letter domino uses either the custom letter set
 * or nine random distinct letters from the allowed list. The word-picture list is checked for
 * filtering by language, word length and hyphenation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TelveNo;
using Xunit;

namespace TelveNo.Tests
{
    public class DominóVáltozatokTesztek
    {
        const BindingFlags védett = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// The form class follows the game type; any type other than the two picture kinds gets the
        /// letter domino.
        /// </summary>
        static FormDominóAlapForm Játék(EnumJátékTípusok típus)
        {
            Beallitasok.DominóHangeffektekHasználata = false;
            Beallitasok._GratulációTípusa = enumGratulációTípusok.Semmi;
            Beallitasok._SikerlistaHasználata = false;
            FormDominóAlapForm f;
            if (típus == EnumJátékTípusok.SzóKépDominó) f = new FormSzóKépDominó(típus);
            else if (típus == EnumJátékTípusok.KépDominó) f = new FormKépdominó(típus);
            else f = new FormBetűDominó(típus);
            f.Show();
            Vár(400);
            return f;
        }

        static ClassDominóHely[] Helyek(FormDominóAlapForm f)
        {
            // The fields are looked up on FormDominóAlapForm itself, because a non-public field is
            // found only through the type that declares it.
            return (ClassDominóHely[])typeof(FormDominóAlapForm).GetField("dominóHelyek", védett).GetValue(f);
        }

        static ClassSzópár[] Szópárok(FormDominóAlapForm f)
        {
            return (ClassSzópár[])typeof(FormDominóAlapForm).GetField("dominóSzópárok", védett).GetValue(f);
        }

        static void Vár(int ms)
        {
            DateTime vége = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < vége) { Application.DoEvents(); System.Threading.Thread.Sleep(5); }
        }

        static void Egér(Control c, string mi, Point p)
        {
            typeof(Control).GetMethod(mi, védett).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
        }

        // A kocka második felét fogja meg, a cél fölé húzza és elengedi.
        static void Húz(ClassDominóKocka kocka, Point cél)
        {
            // Always grabs the second half, which is why callers make slot 12 a double of the
            // tile's second word.
            Control f = kocka.Controls[1];
            Egér(f, "OnMouseDown", new Point(f.Width / 2, f.Height / 2));
            Egér(f, "OnMouseMove", new Point(cél.X - kocka.Left - f.Left, cél.Y - kocka.Top - f.Top));
            // Az elengedés helye a fél saját pontja ott, ahová a kocka került.
            Egér(f, "OnMouseUp", new Point(cél.X - kocka.Left - f.Left, cél.Y - kocka.Top - f.Top));
        }

        [Theory]
        [InlineData(EnumJátékTípusok.SzóKépDominó)]
        [InlineData(EnumJátékTípusok.KépDominó)]
        [InlineData(EnumJátékTípusok.BetűDominó)]
        public void AJátékKezdőDuplávalIndulÉsAzIllőKockátLerakja(EnumJátékTípusok típus)
        {
            using (FormDominóAlapForm f = Játék(típus))
            {
                ClassDominóHely[] h = Helyek(f);
                Assert.Equal(h[12].Szópár.ElsőSzó.Szó, h[12].Szópár.MásodikSzó.Szó);
                // Each variant starts with a double on slot 12 and deals pairs with nine distinct
                // first words.
                Assert.Equal(9, Szópárok(f).Select(p => p.ElsőSzó.Szó).Distinct().Count());

                ClassDominóKocka kocka = f.Controls.OfType<ClassDominóKocka>().First();
                ClassSzópár pár = kocka.Szópár;
                // A 12-es dupla a kocka második szava: a második felét fogva illik a 11-esre.
                h[12].Szópár = new ClassSzópár(pár.MásodikSzó, pár.MásodikSzó);
                Húz(kocka, h[11].középpont);

                Assert.True(h[11].foglalt);
                Assert.Equal(pár.MásodikSzó.Szó, h[11].Szópár.ElsőSzó.Szó);
                Assert.Equal(pár.ElsőSzó.Szó, h[11].Szópár.MásodikSzó.Szó);
                // Pontszám is a non-public property read by reflection; the first placement scores
                // 5 in every variant.
                Assert.Equal(5, (int)typeof(FormDominóAlapForm).GetProperty("Pontszám", védett).GetValue(f));
            }
        }

        [Fact]
        public void ABetűdominóASajátVagyVéletlenKilencKülönbözőBetűvelJátszik()
        {
            try
            {
                // With random choice off, the distinct first words in dealing order must spell the
                // nine custom letters exactly, "abcdefghi".
                Beallitasok.BetűdominóSajátBetűkészlet = new string[] { "a", "b", "c", "d", "e", "f", "g", "h", "i" };
                Beallitasok.BetűdominóVéletlenBetűkészlet = false;
                using (FormDominóAlapForm f = Játék(EnumJátékTípusok.BetűDominó))
                    Assert.Equal("abcdefghi", string.Concat(Szópárok(f).Select(p => p.ElsőSzó.Szó).Distinct()));

                // The allowed list has twelve entries, some with several characters such as cs and
                // dzs; with random choice on, the nine distinct second words must all come from
                // it.
                Beallitasok.BetűdominóHasználhatóBetűkListája = "a,á,b,c,cs,d,dz,dzs,e,é,f,g".Split(',');
                Beallitasok.BetűdominóVéletlenBetűkészlet = true;
                using (FormDominóAlapForm f = Játék(EnumJátékTípusok.BetűDominó))
                {
                    string[] betűk = Szópárok(f).Select(p => p.MásodikSzó.Szó).Distinct().ToArray();
                    Assert.Equal(9, betűk.Length);
                    Assert.All(betűk, b => Assert.Contains(b, Beallitasok.BetűdominóHasználhatóBetűkListája));
                }
            }
            finally
            {
                Beallitasok.BetűdominóVéletlenBetűkészlet = false;
            }
        }

        static List<string> Szavak()
        {
            List<string> szavak = new List<string>();
            // MegfelelőSzavak applies the settings as they stand, so each call reflects the
            // language, length and hyphenation set just before it.
            foreach (ClassSzóÉsKép sz in FormSzóKépDominó.MegfelelőSzavak()) szavak.Add(sz.Szó);
            return szavak;
        }

        [Fact]
        public void SzóképekSzűréseNyelvÉsSzóhosszSzerint()
        {
            // With limits of 3 to 6 letters, "körte" (5) stays while "ló" (2), "cseresznye" (10)
            // and "elephant" (8) are filtered out.
            Beallitasok.SzóKépDominóSzóhosszMinimum = 3;
            Beallitasok.SzóKépDominóSzóhosszMaximum = 6;
            Beallitasok.SzóKépDominóSzavakMegjelenítéseSzótagolva = false;
            try
            {
                Beallitasok.SzóKépDominóNyelvMagyar = true;
                List<string> magyar = Szavak();
                Assert.True(magyar.Count >= 9);
                Assert.Contains("körte", magyar);
                Assert.DoesNotContain("ló", magyar);
                Assert.DoesNotContain("cseresznye", magyar);

                Beallitasok.SzóKépDominóNyelvMagyar = false;
                List<string> angol = Szavak();
                Assert.True(angol.Count >= 9);
                Assert.Contains("horse", angol);
                Assert.DoesNotContain("elephant", angol);

                // Szótagolva a kötőjel nem számít a hosszba: macs-ka hat betű.
                Beallitasok.SzóKépDominóNyelvMagyar = true;
                Beallitasok.SzóKépDominóSzavakMegjelenítéseSzótagolva = true;
                List<string> szótagolt = Szavak();
                Assert.Contains("macs-ka", szótagolt);
                Assert.DoesNotContain("cse-resz-nye", szótagolt);
            }
            finally
            {
                // The language and hyphenation settings are put back, while the length limits stay
                // at 3 and 6.
                Beallitasok.SzóKépDominóNyelvMagyar = true;
                Beallitasok.SzóKépDominóSzavakMegjelenítéseSzótagolva = false;
            }
        }
    }
}
