using System.Collections.Generic;
using System.Windows.Forms;
using jelszovalkapcsolatosdolgok;
using Xunit;

namespace TelveNo.Tests
{
    public class IndításTesztek
    {
        /// <summary>
        /// Ezen a gépen nincs aktiválás: az ellenőrző üzenetet ad, és nem engedi tovább a programot.
        /// </summary>
        [Fact]
        public void AktiválásNélkülAProgramNemMegyTovább()
        {
            List<string> ablakok = new List<string>();
            Timer bezáró = new Timer();
            bezáró.Interval = 300;
            bezáró.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    ablakok.Add(f.Text);
                    f.Close();
                    break;
                }
            };
            bezáró.Start();
            inditasellenor ellenőr = new inditasellenor();
            bezáró.Stop();

            Assert.False(ellenőr.MehetTovább);
            Assert.Equal(new[] { "Dratetec Dominó" }, ablakok);
        }
    }
}
