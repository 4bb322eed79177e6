using System.Drawing;
using TelveNo;
using Xunit;

namespace TelveNo.Tests
{
    public class SegédTesztek
    {
        [Fact]
        public void SzámSzomszédALáncKözepeFeléMutat()
        {
            Assert.Equal(1, hasznos.SzámSzomszéd(0, enumSzámszomszédTípus.balra));
            Assert.Equal(11, hasznos.SzámSzomszéd(12, enumSzámszomszédTípus.balra) - 1);
            Assert.Equal(23, hasznos.SzámSzomszéd(24, enumSzámszomszédTípus.balra));
        }
    }
}
