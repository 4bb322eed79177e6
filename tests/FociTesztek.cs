/*
 * Tests the football game form. ÚjJáték sets the game settings, opens the form, stops every letter
 * and ball on the field and pumps messages for a second. KapubaTesz then moves a letter inside a
 * goal and calls the field's hit check directly, so nothing depends on movement. The first test
 * covers a goal matching the letter and a goal that does not. The second covers losing the last
 * spare ball, which closes the form and writes the result to the event history.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TelveNo;
using Xunit;

namespace TelveNo.Tests
{
    public class FociTesztek
    {
        static FormFoci ÚjJáték(int életek)
        {
            Beallitasok.FociHasználhatóBetűkListája = new string[] { "a", "e", "i", "o", "u", "m", "s", "t" };
            Beallitasok.FociLabdákSzámaAPályán = 3;
            Beallitasok.FociKapuSzám = 3;
            Beallitasok.FociTartalékLabdaSzám = életek;
            Beallitasok.DominóHangeffektekHasználata = false;
            Beallitasok._SikerlistaHasználata = false;
            FormFoci f = new FormFoci();
            f.Show();
            // A mozgó betűk és a labda állnak, hogy maguktól ne menjenek kapuba.
            foreach (Control c in Pálya(f).Controls)
            {
                if (c is ClassPattogóBetű) ((ClassPattogóBetű)c).Stop();
                if (c is ClassLabda) ((ClassLabda)c).Stop();
            }
            // A bedobott betűk előbb megnőnek.
            DateTime határ = DateTime.Now.AddSeconds(1);
            while (DateTime.Now < határ) Application.DoEvents();
            return f;
        }

        static ClassFociJátéktér Pálya(FormFoci f)
        {
            // Single throws if the form holds no field or more than one, so the layout is checked
            // here as well.
            return f.Controls.OfType<ClassFociJátéktér>().Single();
        }

        static void KapubaTesz(ClassFociJátéktér pálya, ClassPattogóBetű betű, FociKapu kapu)
        {
            // The 5-pixel offset from the goal's top-left corner puts the letter's location inside
            // the goal before the hit check runs.
            betű.Location = new System.Drawing.Point(kapu.Left + 5, kapu.Top + 5);
            pálya.TalálatEllenőrzés(betű);
        }

        [Fact]
        public void AJóKapubaMentBetűEltűnikÉsÚjJön_ARosszKapuBüntet()
        {
            FormFoci f = ÚjJáték(3);
            ClassFociJátéktér pálya = Pálya(f);
            FociKapu[] kapuk = pálya.Controls.OfType<FociKapu>().ToArray();
            LabdaKijelző életek = pálya.Controls.OfType<LabdaKijelző>().Single();
            ClassFociIdőkijelző idő = pálya.Controls.OfType<ClassFociIdőkijelző>().Single();
            ClassPattogóBetű[] betűk = pálya.Controls.OfType<ClassPattogóBetű>().ToArray();
            Assert.Equal(3, betűk.Length);
            Assert.All(betűk, b => Assert.Contains(b.Betű, kapuk.Select(k => k.Betű)));

            ClassPattogóBetű jó = betűk[0];
            FociKapu kapu = kapuk.First(k => k.Betű == jó.Betű);
            KapubaTesz(pálya, jó, kapu);
            Assert.Equal(FociKapuÁllapotok.Jó, kapu.Állapot);
            // After a good goal the letter is not disposed at once, so messages are pumped for up
            // to 5 seconds until it is.
            DateTime határ = DateTime.Now.AddSeconds(5);
            while (!jó.IsDisposed && DateTime.Now < határ) Application.DoEvents();
            Assert.True(jó.IsDisposed);
            // The count is still 3, so a new letter took the place of the removed one.
            Assert.Equal(3, pálya.Controls.OfType<ClassPattogóBetű>().Count());
            Assert.Equal(3, életek.ÉletekSzáma);

            ClassPattogóBetű rossz = betűk[1];
            // Any goal whose letter differs from this letter counts as a wrong goal.
            FociKapu másik = kapuk.First(k => k.Betű != rossz.Betű);
            KapubaTesz(pálya, rossz, másik);
            Assert.Equal(FociKapuÁllapotok.Rossz, másik.Állapot);
            // One life lost: 3 becomes 2.
            Assert.Equal(2, életek.ÉletekSzáma);
            Assert.Equal(System.Drawing.Color.Red, idő.ForeColor);
            Assert.False(rossz.IsDisposed);
            // Bent maradva nem büntet újra.
            pálya.TalálatEllenőrzés(rossz);
            Assert.Equal(2, életek.ÉletekSzáma);
            f.Close();
        }

        [Fact]
        public void AzUtolsóLabdávalVégeAJátéknakÉsAzEredményANaplóba()
        {
            FormFoci f = ÚjJáték(2);
            ClassFociJátéktér pálya = Pálya(f);
            FociKapu[] kapuk = pálya.Controls.OfType<FociKapu>().ToArray();
            ClassPattogóBetű betű = pálya.Controls.OfType<ClassPattogóBetű>().First();
            // With two spare balls, the test needs at least two goals whose letter differs from
            // this letter.
            FociKapu[] rosszak = kapuk.Where(k => k.Betű != betű.Betű).ToArray();

            // The same letter hits two different wrong goals. The first hit leaves the form open.
            // The second uses up the last ball, and the DoEvents call lets the close run before
            // IsDisposed is checked.
            KapubaTesz(pálya, betű, rosszak[0]);
            Assert.False(f.IsDisposed);
            KapubaTesz(pálya, betű, rosszak[1]);
            Application.DoEvents();

            Assert.True(f.IsDisposed);
            // The result is read from the last entry of the shared event history.
            közös.Esemény utolsó = (közös.Esemény)közös.Történet.eseménylista[közös.Történet.eseménylista.Count - 1];
            Assert.StartsWith("Eredmény: 0 gól, 00:00:1", utolsó.EseményLeírása);
        }
    }
}
