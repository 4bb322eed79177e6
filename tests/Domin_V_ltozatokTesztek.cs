using System.Collections.Generic;
using TelveNo;
using Xunit;

namespace TelveNo.Tests
{
    public class DominóVáltozatokTesztek
    {
        static List<string> Szavak()
        {
            List<string> szavak = new List<string>();
            foreach (ClassSzóÉsKép sz in FormSzóKépDominó.MegfelelőSzavak()) szavak.Add(sz.Szó);
            return szavak;
        }

        [Fact]
        public void SzóképekSzűréseNyelvÉsSzóhosszSzerint()
        {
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
                Beallitasok.SzóKépDominóNyelvMagyar = true;
                Beallitasok.SzóKépDominóSzavakMegjelenítéseSzótagolva = false;
            }
        }
    }
}
