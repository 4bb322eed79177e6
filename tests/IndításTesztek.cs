/*
 * Tests startup. Without activation, the startup checker shows one message window and does not
 * allow the program to continue. The main window holds ten launcher buttons, all inside its client
 * area and none overlapping another.
 */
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
            // The checker's constructor does not return while its message window is open, so this
            // timer closes the first open form on each tick and records its title.
            Timer bezáró = new Timer();
            bezáró.Interval = 300;
            bezáró.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    ablakok.Add(f.Text);
                    f.Close();
                    // The break closes one form per tick and stops the loop over OpenForms right
                    // after that form is closed.
                    break;
                }
            };
            bezáró.Start();
            inditasellenor ellenőr = new inditasellenor();
            bezáró.Stop();

            Assert.False(ellenőr.MehetTovább);
            // Exactly one window, with this title, was shown.
            Assert.Equal(new[] { "Dratetec Dominó" }, ablakok);
        }

        /// <summary>
        /// Az ellenőrzés mögött induló főablak tíz indítógombja a feliratával, egymástól külön,
        /// az ablakon belül.
        /// </summary>
        [Fact]
        public void AFőablakTízIndítógombjaKülönÁllAzAblakban()
        {
            using (FormFőablak főablak = new FormFőablak())
            {
                List<Indítógomb> gombok = new List<Indítógomb>();
                foreach (Control c in főablak.Controls)
                {
                    if (c is Indítógomb) gombok.Add((Indítógomb)c);
                }

                Assert.Equal(10, gombok.Count);
                Assert.Contains(gombok, g => g.Text == " www.cyveno.example ");
                foreach (Indítógomb g in gombok)
                {
                    Assert.True(főablak.ClientRectangle.Contains(g.Bounds), g.Text);
                    // Each button is compared with every other button, not with itself.
                    Assert.DoesNotContain(gombok, m => m != g && m.Bounds.IntersectsWith(g.Bounds));
                }
            }
        }
    }
}
