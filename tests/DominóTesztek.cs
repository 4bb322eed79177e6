/*
 * Drives the word-domino game through its real window. A nested subclass exposes the protected
 * slots, word pairs, score and helpers, and Játék sets fixed settings before showing the form.
 * Drags are simulated by invoking Control's protected mouse handlers through reflection, while Vár
 * pumps messages so sliding tiles finish moving. The tests cover placing a matching tile, rejected
 * drops, a tile turning while grabbed, the swap slot, winning with a full chain, choosing between
 * word sets, congratulating with an empty sound folder and high-score ranking.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TelveNo;
using Xunit;

namespace TelveNo.Tests
{
    public class DominóTesztek
    {
        /// <summary>
        /// Only republishes protected members of FormSzótagDominó so the tests can read and change
        /// them.
        /// </summary>
        class PróbaDominó : FormSzótagDominó
        {
            public PróbaDominó() : base(EnumJátékTípusok.SzóDominó) { }
            public ClassDominóHely[] Helyek { get { return dominóHelyek; } }
            public ClassSzópár[] Szópárok { get { return dominóSzópárok; } }
            public int Pont { get { return Pontszám; } }
            public void Cserehely() { CserehelyEllenőrzés(); }
            /// <summary>
            /// Tiles and the level indicator are looked up among the child controls on every call,
            /// so the result follows tiles being added or removed.
            /// </summary>
            public ClassDominóKocka[] Kockák { get { return Controls.OfType<ClassDominóKocka>().ToArray(); } }
            public int Fokozat { get { return Controls.OfType<ClassFokozatKijelző>().First().Fokozat; } }
            public void Új() { ÚjJáték(); }
        }

        static PróbaDominó Játék()
        {
            // Two enabled word sets, base level 0 and automatic level raising. Sounds,
            // congratulation and the high-score list are switched off for every test that starts
            // here.
            Beallitasok.SzódominóEngedélyezettSzókészletek = new string[] { "allatok.dom", "targyak.dom" };
            Beallitasok.SzódominóAutomatikusSzintemelésEngedélyezése = true;
            Beallitasok.SzódominóAlapNehézségiSzint = 0;
            Beallitasok.DominóHangeffektekHasználata = false;
            Beallitasok._GratulációTípusa = enumGratulációTípusok.Semmi;
            Beallitasok._SikerlistaHasználata = false;
            PróbaDominó f = new PróbaDominó();
            f.Show();
            // Gives the newly shown form 400 ms of message processing before the tests read tile
            // and slot positions.
            Vár(400);
            return f;
        }

        // Üzenetek feldolgozása, hogy a csúszó kockák célba érjenek.
        static void Vár(int ms)
        {
            // The deadline is wall-clock time; the 5 ms sleep keeps the loop from spinning while
            // DoEvents runs pending timers and paints.
            DateTime vége = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < vége) { Application.DoEvents(); System.Threading.Thread.Sleep(5); }
        }

        static void Egér(Control c, string mi, Point p)
        {
            // OnMouseDown, OnMouseMove and OnMouseUp are protected on Control, so they are invoked
            // by reflection with a single left-button event at p, in the control's own
            // coordinates.
            typeof(Control).GetMethod(mi, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
        }

        // Megfogja a kocka egyik felét, a fogáspontot a cél fölé húzza és elengedi.
        static void Húz(ClassDominóKocka kocka, int fél, Point cél)
        {
            // Controls[0] is the half showing the first word and Controls[1] the second, as the
            // callers' comments use them.
            Control f = kocka.Controls[fél];
            Point fogás = new Point(f.Width / 2, f.Height / 2);
            Egér(f, "OnMouseDown", fogás);
            // The target is in form coordinates; subtracting the tile's and the half's offsets
            // turns it into the half's coordinates, e.g. target (300,200), tile at (100,50), half
            // at (0,40) gives (200,110).
            Egér(f, "OnMouseMove", new Point(cél.X - kocka.Left - f.Left, cél.Y - kocka.Top - f.Top));
            // Left and Top are read again here, after the move, so the release point is computed
            // against wherever the tile has moved.
            Egér(f, "OnMouseUp", new Point(cél.X - kocka.Left - f.Left, cél.Y - kocka.Top - f.Top));
        }

        [Fact]
        public void IllőKockaAFogottSzóvalALáncFeléKerülÉsPontotÉr()
        {
            using (PróbaDominó f = Játék())
            {
                ClassDominóKocka kocka = f.Kockák[0];
                ClassSzópár pár = kocka.Szópár;
                // A 12-es dupla a kocka második szava: a második felét fogva illik a 11-esre.
                f.Helyek[12].Szópár = new ClassSzópár(pár.MásodikSzó, pár.MásodikSzó);
                // The tile count is taken before the drop: after a placement the form must still
                // show the same number of tiles.
                int kockákSzáma = f.Kockák.Length;
                Húz(kocka, 1, f.Helyek[11].középpont);

                // Slot 11 holds the pair reversed, second word first, so the word touching the
                // double on slot 12 comes first. The first placement scores exactly 5.
                Assert.True(f.Helyek[11].foglalt);
                Assert.Equal(pár.MásodikSzó.Szó, f.Helyek[11].Szópár.ElsőSzó.Szó);
                Assert.Equal(pár.ElsőSzó.Szó, f.Helyek[11].Szópár.MásodikSzó.Szó);
                Assert.Equal(5, f.Pont);
                Assert.Equal(kockákSzáma, f.Kockák.Length);
                Assert.True(classDominóStatic.KövetkezőLerakásértJáróPontszám >= 5);

                // A 10-es a 11-es külső felére illik.
                ClassDominóKocka második = f.Kockák.First(k => k != kocka);
                // Slot 11 is rewritten so its outer word is the second tile's first word; grabbing
                // that tile by its first half then fits slot 10, and the score must rise above 5.
                f.Helyek[11].Szópár = new ClassSzópár(pár.MásodikSzó, második.Szópár.ElsőSzó);
                Húz(második, 0, f.Helyek[10].középpont);
                Assert.True(f.Helyek[10].foglalt);
                Assert.True(f.Pont > 5);
            }
        }

        [Fact]
        public void NemIllőKockaVisszacsúszik()
        {
            using (PróbaDominó f = Játék())
            {
                ClassDominóKocka kocka = f.Kockák[0];
                Point otthon = kocka.Location;
                string fogott = kocka.Szópár.ElsőSzó.Szó;
                // A first word different from the grabbed one is put on slot 12 as a double, so no
                // neighbour of 12 can accept the grabbed word.
                string más = f.Szópárok.Select(p => p.ElsőSzó.Szó).First(s => s != fogott);
                f.Helyek[12].Szópár = new ClassSzópár(f.Szópárok.First(p => p.ElsőSzó.Szó == más).ElsőSzó, f.Szópárok.First(p => p.ElsőSzó.Szó == más).ElsőSzó);

                Húz(kocka, 0, f.Helyek[13].középpont);   // más szó a szomszéd külső felén
                Húz(kocka, 0, f.Helyek[10].középpont);   // a 12 felé eső szomszéd üres
                Húz(kocka, 0, f.Helyek[12].középpont);   // foglalt hely
                Húz(kocka, 0, new Point(2, 2));          // nincs ott hely
                // After the four failed drops the tile gets 500 ms to slide back. The slots stay
                // unchanged, the score stays 0, and the tile returns home with the same words.
                Vár(500);

                Assert.False(f.Helyek[13].foglalt);
                Assert.False(f.Helyek[10].foglalt);
                Assert.Equal(más, f.Helyek[12].Szópár.ElsőSzó.Szó);
                Assert.Equal(0, f.Pont);
                Assert.Equal(otthon, kocka.Location);
                Assert.Equal(fogott, kocka.Szópár.ElsőSzó.Szó);
            }
        }

        [Fact]
        public void ÁllvaMegfogottKockaFekvőreFordulvaIsAMutatóAlattMarad()
        {
            using (PróbaDominó f = Játék())
            {
                ClassDominóKocka kocka = f.Kockák[0];
                // Álló kocka, az első szó alul; az első felét az alján fogjuk meg.
                kocka.DominóHelyzet = EnumDominóHelyzet.ElsőSzóLe;
                Control fél = kocka.Controls[0];
                // Three quarters of the height is off the half's centre, so after the tile turns
                // the test can see whether the grab point stayed under the pointer.
                Egér(fél, "OnMouseDown", new Point(fél.Width / 2, fél.Height * 3 / 4));
                // Hely nélküli pont fölött a kocka fekvőre fordul.
                Point cél = new Point(2, 2);
                Egér(fél, "OnMouseMove", new Point(cél.X - kocka.Left - fél.Left, cél.Y - kocka.Top - fél.Top));

                // The tile must now be lying, and the target converted into tile coordinates must
                // still fall inside the grabbed half's new bounds.
                Assert.False(kocka.ÁllóHelyzet());
                Point aKockában = new Point(cél.X - kocka.Left, cél.Y - kocka.Top);
                Assert.True(fél.Bounds.Contains(aKockában));
                // The release ends the drag, so the form is not disposed with a tile still held.
                Egér(fél, "OnMouseUp", new Point(cél.X - kocka.Left - fél.Left, cél.Y - kocka.Top - fél.Top));
            }
        }

        [Fact]
        public void ACserehelyKicseréliAKockátAmígVanKiNemOsztottPár()
        {
            using (PróbaDominó f = Játék())
            {
                ClassDominóKocka kocka = f.Kockák[0];
                ClassDominóHely csere = f.Helyek[25];
                // Tag holds the pair the tile shows. The used-pair count taken here lets the test
                // check that a swap frees the old pair and takes exactly one new one.
                ClassSzópár régi = (ClassSzópár)kocka.Tag;
                int használtak = f.Szópárok.Count(p => p.Használt);
                Assert.True(csere.Engedélyezett);

                Húz(kocka, 0, csere.középpont);
                Assert.NotSame(régi, kocka.Tag);
                Assert.False(régi.Használt);
                Assert.True(((ClassSzópár)kocka.Tag).Használt);
                Assert.Equal(használtak, f.Szópárok.Count(p => p.Használt));

                // Once every pair is marked used, the swap-slot check disables slot 25, and a drop
                // there leaves the tile's pair untouched.
                foreach (ClassSzópár p in f.Szópárok) p.Használt = true;
                f.Cserehely();
                Assert.False(csere.Engedélyezett);
                object most = kocka.Tag;
                Húz(kocka, 0, csere.középpont);
                Assert.Same(most, kocka.Tag);
            }
        }

        [Fact]
        public void ATeliLáncMegnyeriAJátékotÉsÚjSzókészlettelMagasabbFokozatonIndulÚj()
        {
            using (PróbaDominó f = Játék())
            {
                int fokozat = f.Fokozat;
                int megoldások = classDominóStatic.MegoldottFeladatokSzáma;
                HashSet<string> régiSzavak = new HashSet<string>(f.Szópárok.Select(p => p.ElsőSzó.Szó));
                ClassDominóKocka kocka = f.Kockák[0];
                ClassSzópár pár = kocka.Szópár;
                ClassSzópár dupla = f.Helyek[12].Szópár;
                // Slots 1 to 24, except 12, get pairs built from the double's words. Slot 1
                // carries the tile's first word, so dropping the tile by its first half on slot 0
                // fills the chain.
                for (int i = 1; i < 25; i++)
                    if (i != 12) f.Helyek[i].Szópár = new ClassSzópár(dupla.ElsőSzó, i == 1 ? pár.ElsőSzó : dupla.MásodikSzó);

                // A gratuláló panel alatt a lerakott kocka már nem lóg a táblán.
                Beallitasok._GratulációTípusa = enumGratulációTípusok.SzövegÉsGratulálóPanel;
                Beallitasok._BeszélőGratulációEngedélyezett = false;
                bool aTáblán = true;
                // The timer fires while the congratulation panel is up. On its single tick it
                // records whether the dropped tile is still on the board over slot 0, then closes
                // every Form_üzenet.
                System.Windows.Forms.Timer panelzáró = new System.Windows.Forms.Timer();
                panelzáró.Interval = 100;
                panelzáró.Tick += (s, e) =>
                {
                    panelzáró.Stop();
                    aTáblán = f.Kockák.Contains(kocka) && kocka.Bounds.IntersectsWith(f.Helyek[0].Bounds);
                    foreach (Form_üzenet panel in Application.OpenForms.OfType<Form_üzenet>().ToList()) panel.Close();
                };
                panelzáró.Start();
                Húz(kocka, 0, f.Helyek[0].középpont);
                Assert.False(aTáblán);

                // After the win, the solved count and the level each rise by one. A new game
                // starts with only one slot filled, a slot-12 word not among the old words, score
                // 0 and tiles dealt again.
                Assert.Equal(megoldások + 1, classDominóStatic.MegoldottFeladatokSzáma);
                Assert.Equal(fokozat + 1, f.Fokozat);
                Assert.Equal(1, f.Helyek.Count(h => h.foglalt));
                Assert.DoesNotContain(f.Helyek[12].Szópár.ElsőSzó.Szó, régiSzavak);
                Assert.Equal(0, f.Pont);
                Assert.True(f.Kockák.Length > 0);
            }
        }

        [Fact]
        public void EgyEngedélyezettSzókészlettelIsIndulÚjJáték()
        {
            // The enabled sets are saved here and written back at the end, because the test
            // narrows them to one.
            string[] engedélyezettek = Beallitasok.SzódominóEngedélyezettSzókészletek;
            using (PróbaDominó f = Játék())
            {
                Beallitasok.SzódominóEngedélyezettSzókészletek = new string[] { "allatok.dom" };
                // A választás másik szálon fut, hogy végtelen ciklusnál is legyen eredmény.
                MethodInfo választás = typeof(FormSzótagDominó).GetMethod("VéletlenSzókészletVálasztás", BindingFlags.Instance | BindingFlags.NonPublic);
                // The choice is made twice in a row, both times with allatok.dom as the only
                // enabled set. Join returns false if this has not finished within 5000 ms.
                System.Threading.Thread szál = new System.Threading.Thread(() => { választás.Invoke(f, null); választás.Invoke(f, null); });
                // As a background thread, a choice that never returns does not keep the test
                // process alive.
                szál.IsBackground = true;
                szál.Start();
                Assert.True(szál.Join(5000));

                // After a new game, every pair's first word must come from allatok.dom at the
                // current level.
                f.Új();
                ClassSzókészlet állatok = new ClassSzókészlet(programpath.SzókészletekHelye + "allatok.dom");
                HashSet<string> szavak = new HashSet<string>(állatok.NehézségiFokozatSzavai(f.Fokozat).Select(sz => sz.Szó));
                Assert.All(f.Szópárok, p => Assert.Contains(p.ElsőSzó.Szó, szavak));
            }
            Beallitasok.SzódominóEngedélyezettSzókészletek = engedélyezettek;
        }

        [Fact]
        public void ÜresGratulációsHangmappávalIsLefutAJóMegoldás()
        {
            // Any trailing slash is trimmed so Directory.Move gets a plain folder path. The real
            // sound folder is moved aside and replaced by an empty one, and finally swaps them
            // back.
            string mappa = programpath.grathang.TrimEnd('/');
            string félre = mappa + "_felre";
            Directory.Move(mappa, félre);
            Directory.CreateDirectory(mappa);
            try
            {
                // With spoken congratulation on, JóMegoldás must cope with finding no sound files,
                // first with text only and then with the panel.
                Beallitasok._BeszélőGratulációEngedélyezett = true;
                Beallitasok._GratulációTípusa = enumGratulációTípusok.CsakSzöveg;
                classDominóStatic.JóMegoldás("Próba");

                Beallitasok._GratulációTípusa = enumGratulációTípusok.SzövegÉsGratulálóPanel;
                Exception hiba = null;
                System.Windows.Forms.Timer panelzáró = new System.Windows.Forms.Timer();
                panelzáró.Interval = 300;
                panelzáró.Tick += (s, e) =>
                {
                    panelzáró.Stop();
                    foreach (Form_üzenet panel in Application.OpenForms.OfType<Form_üzenet>().ToList()) panel.Close();
                };
                // Exceptions raised on the UI thread while the panel's message loop runs may go to
                // Application.ThreadException instead of the caller, so this handler stores them
                // for the final assert.
                System.Threading.ThreadExceptionEventHandler elkapó = (s, e) => hiba = e.Exception;
                Application.ThreadException += elkapó;
                try
                {
                    panelzáró.Start();
                    classDominóStatic.JóMegoldás("Próba");
                }
                finally
                {
                    Application.ThreadException -= elkapó;
                    panelzáró.Dispose();
                }
                Assert.Null(hiba);
            }
            finally
            {
                Beallitasok._BeszélőGratulációEngedélyezett = false;
                Beallitasok._GratulációTípusa = enumGratulációTípusok.Semmi;
                Directory.Delete(mappa);
                Directory.Move(félre, mappa);
            }
        }

        [Fact]
        public void ASikerlistaAzEredményElejénÁllóSzámVagyIdőSzerintRangsorol()
        {
            // A GUID in the name keeps this list from colliding with any existing high-score file.
            string név = "probalista" + Guid.NewGuid().ToString("N");
            string fájl = programpath.Sikerlisták + név + ".txt";
            try
            {
                // Lines are name TAB result, ranked by the number at the start of the result. "30
                // pont." ties with "30 pont" and lands after it, so an equal score ranks below the
                // earlier entry.
                foreach (string e in new[] { "10 pont", "30 pont", "20 pont", "30 pont." })
                    Assert.True(new FormSikerlista("Próba", "", név, e, SikerlistaRendezésiSorrend.ANagyobbAJobb).BenneVanAListában);
                Assert.Equal(new[] { "30 pont", "30 pont.", "20 pont", "10 pont" },
                    File.ReadAllLines(fájl).Select(s => s.Split('\t')[1]).ToArray());
                // Four entries plus six make ten. The 10-point result then does not enter the
                // list, and the file stays at ten lines.
                for (int i = 0; i < 6; i++) new FormSikerlista("Próba", "", név, "50 pont", SikerlistaRendezésiSorrend.ANagyobbAJobb);
                // A tíz közül a legrosszabb is jobb nála.
                Assert.False(new FormSikerlista("Próba", "", név, "10 pont", SikerlistaRendezésiSorrend.ANagyobbAJobb).BenneVanAListában);
                Assert.Equal(10, File.ReadAllLines(fájl).Length);
                File.Delete(fájl);

                // Időnél a kisebb a jobb, és a percek többet érnek a másodperceknél.
                foreach (string e in new[] { "00:01:59, Pontszám: 9", "00:02:00, Pontszám: 1", "00:00:30, Pontszám: 2" })
                    new FormSikerlista("Próba", "", név, e, SikerlistaRendezésiSorrend.AKisebbAJobb);
                // Only the first eight characters, the hh:mm:ss time, decide the order; 00:01:59
                // with 9 points still ranks above 00:02:00 with 1.
                Assert.Equal(new[] { "00:00:30", "00:01:59", "00:02:00" },
                    File.ReadAllLines(fájl).Select(s => s.Split('\t')[1].Substring(0, 8)).ToArray());
                // The first column is the player name taken from Történet.JátékosNeve.
                Assert.Equal(közös.Történet.JátékosNeve, File.ReadAllLines(fájl)[0].Split('\t')[0]);
            }
            finally
            {
                File.Delete(fájl);
            }
        }
    }
}
