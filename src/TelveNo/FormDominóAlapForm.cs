/*
 * Shared window for the domino games. It owns the places, the 45 pairs, the player's loose tiles,
 * the score and the elapsed-time display. A subclass's ÚjJáték calls Takarítás and then
 * ÚjJátékAzElemekkel. That builds every pair, places a starting double at place 12 and deals tiles
 * into the free space. The Használt flag on each pair is the shared state: dealing, placing and
 * swapping set or clear it, and HasználatlanSzópár picks at random among the pairs still free. A
 * released tile either goes back, is swapped at the last place, or is laid if it matches. Filling
 * every place except the last ends the game and starts a new one.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo
{
    /// <summary>
    /// A dominójátékok közös ablaka: a 26 hely (a 12-es a lánc közepe, a 25-ös a cserehely), a
    /// játékos kockái a szabad helyeken, a pontszám és az eltelt idő.
    /// </summary>
    public class FormDominóAlapForm : FormMinta
    {
        /// <summary>
        /// The last element is the swap place; LáncKész and CserehelyEllenőrzés rely on that
        /// position.
        /// </summary>
        protected ClassDominóHely[] dominóHelyek;
        /// <summary>
        /// Pairs with Használt set are on the board or in the player's hand and are never dealt
        /// again until released.
        /// </summary>
        protected ClassSzópár[] dominóSzópárok;
        protected ClassElteltIdőKijelző elteltIdőKijelző;

        ClassPontszámKijelző pontszámKijelző;
        List<ClassDominóKocka> kockák = new List<ClassDominóKocka>();
        int myPontszám;

        public FormDominóAlapForm()
        {
        }

        public FormDominóAlapForm(EnumJátékTípusok játékTípus)
        {
            // A pálya a képernyőhöz van méretezve; az alosztályok betűalapú méretezése ne
            // nyújtsa tovább.
            AutoScaleMode = AutoScaleMode.None;
            // The game type is stored in the static class first, before the header, the area and
            // the places are set up from it.
            classDominóStatic.JátékTípus = játékTípus;
            classDominóStatic.FejlécBeállítása(this);

            // The area is stored statically before dominóhelyekBeállítása runs, which then lays
            // out the places.
            classDominóStatic.RendelkezésreÁllóTerület = classDominóStatic.rendelkezésreÁllóTerületSzámítása(this);
            dominóHelyek = classDominóStatic.dominóhelyekBeállítása(this);

            // A pontszám és az óra a lánc belsejében, a bal felső sarokban.
            int oldal = dominóHelyek[12].Height;
            pontszámKijelző = new ClassPontszámKijelző();
            pontszámKijelző.Size = new Size(oldal, oldal);
            // The score is placed right of place 6 and below place 21, one Térköz away from each.
            pontszámKijelző.Location = new Point(dominóHelyek[6].Right + Beallitasok.Térköz, dominóHelyek[21].Bottom + Beallitasok.Térköz);
            Controls.Add(pontszámKijelző);

            elteltIdőKijelző = new ClassElteltIdőKijelző();
            elteltIdőKijelző.Magasság = oldal / 2;
            elteltIdőKijelző.Location = new Point(pontszámKijelző.Left, pontszámKijelző.Bottom + Beallitasok.Térköz);
            Controls.Add(elteltIdőKijelző);
        }

        protected int Pontszám
        {
            get { return myPontszám; }
            set
            {
                myPontszám = value;
                // Writes go through this setter so the stored score and the display never differ.
                pontszámKijelző.Pontszám = value;
            }
        }

        protected int KövetkezőLerakásértJáróPontszám
        {
            // The value lives in the static class, and KövetkezőLerakásértJáróPontszámEmelése
            // changes it there.
            get { return classDominóStatic.KövetkezőLerakásértJáróPontszám; }
            set { classDominóStatic.KövetkezőLerakásértJáróPontszám = value; }
        }

        /// <summary>
        /// Üres pálya: a kockák eltűnnek, a helyek kiürülnek.
        /// </summary>
        protected void Takarítás()
        {
            foreach (ClassDominóKocka kocka in kockák)
            {
                Controls.Remove(kocka);
                // Tiles are removed from Controls and disposed; place contents, including place
                // 12, are cleared as well.
                kocka.Dispose();
            }
            kockák.Clear();
            foreach (ClassDominóHely hely in dominóHelyek)
            {
                hely.Szópár = null;
            }
            classDominóStatic.MindenSzínezéstLekapcsol(dominóHelyek);
        }

        /// <summary>
        /// A kezdő dupla a 12-es helyre, majd a szabad helyekre annyi kocka, amennyi elfér.
        /// </summary>
        protected void DominókFeltöltése()
        {
            // The virtual call must put a double on place 12 before its word is read on the next
            // line.
            LegszélesebbSzóKeresése();
            string kezdőSzó = dominóHelyek[12].Szópár.ElsőSzó.Szó;
            foreach (ClassSzópár pár in dominóSzópárok)
            {
                // Place 12 holds a new pair object, so the matching double in the pair list is
                // found by its words and marked as used. Otherwise it could be dealt again.
                if (pár.ElsőSzó.Szó == kezdőSzó && pár.MásodikSzó.Szó == kezdőSzó)
                {
                    pár.Használt = true;
                    break;
                }
            }
            // Minden hely a 12-es helyhez igazított betűt kapja.
            foreach (ClassDominóHely hely in dominóHelyek)
            {
                hely.Font = dominóHelyek[12].Font;
            }

            // The free spots are computed once, before any tile is added. Dealing stops early when
            // the pairs run out.
            foreach (Point szabadHely in SzabadHelyek())
            {
                if (HasználatlanSzópár() == null) break;
                ClassDominóKocka kocka = new ClassDominóKocka();
                kocka.Size = dominóHelyek[12].Size;
                kocka.Font = dominóHelyek[12].Font;
                Controls.Add(kocka);
                kocka.BringToFront();
                kocka.Location = szabadHely;
                kocka.HelyetRögzít();
                ÚjSzópárAKockába(kocka);
                kocka.egérfelesemény += kocka_egérfelesemény;
                kockák.Add(kocka);
                kocka.PályánKívülrőlBecsúsztat();
            }
        }

        /// <summary>
        /// A cserehely csak addig használható, amíg van még ki nem osztott szópár.
        /// </summary>
        protected void CserehelyEllenőrzés()
        {
            // For example, once all 45 pairs are used, the swap place is switched off.
            dominóHelyek[dominóHelyek.Length - 1].Engedélyezett = HasználatlanSzópár() != null;
        }

        protected virtual void ÚjJáték() { }

        /// <summary>
        /// Új játék a kiválasztott elemekkel: a párok, a kockák, nulla pont, induló óra, naplóbejegyzés.
        /// </summary>
        protected void ÚjJátékAzElemekkel(ClassSzóÉsKép[] elemek)
        {
            // Order matters: the pairs must exist before tiles are dealt, and the swap check needs
            // the dealt state.
            DominóSzópárokBeállítása(elemek);
            DominókFeltöltése();
            CserehelyEllenőrzés();
            Pontszám = 0;
            // The first placement earns 5 points; each later one earns what the static class has
            // raised the value to.
            KövetkezőLerakásértJáróPontszám = 5;
            elteltIdőKijelző.Start();
            közös.Történet.add("Új játék: " + Leírás(elemek), 2);
        }

        /// <summary>
        /// Véletlen dupla a 12-es helyre.
        /// </summary>
        protected virtual void LegszélesebbSzóKeresése()
        {
            // With n elements there are n doubles, one per element, and one of them is chosen at
            // random.
            List<ClassSzópár> duplák = new List<ClassSzópár>();
            foreach (ClassSzópár pár in dominóSzópárok)
            {
                if (pár.ElsőSzó.Szó == pár.MásodikSzó.Szó) duplák.Add(pár);
            }
            ClassSzópár dupla = duplák[classDominóStatic.Rnd.Next(duplák.Count)];
            dominóHelyek[12].Szópár = new ClassSzópár(dupla.ElsőSzó, dupla.MásodikSzó);
        }

        /// <summary>
        /// A legszélesebb elem kerül dupla dominóként a 12-es helyre, hozzá igazított betűmérettel.
        /// </summary>
        protected void LegszélesebbElemADuplára(ClassSzóÉsKép[] elemek)
        {
            // The temporary label is added to the form so it measures with the form's font. Strict
            // > keeps the first of equally wide elements. For example, widths 12, 30, 30 select
            // index 1.
            Label l = new Label();
            Controls.Add(l);
            int maxSzélesség = 0;
            int kiválasztott = 0;
            for (int i = 0; i < elemek.Length; i++)
            {
                l.Text = elemek[i].Szó;
                int aktSzélesség = l.GetPreferredSize(new Size()).Width;
                if (aktSzélesség > maxSzélesség)
                {
                    maxSzélesség = aktSzélesség;
                    kiválasztott = i;
                }
            }
            dominóHelyek[12].Szópár = new ClassSzópár(elemek[kiválasztott], elemek[kiválasztott]);
            dominóHelyek[12].FontBeállítás();
            // Disposing the label also removes it from the form's controls.
            l.Dispose();
        }

        /// <summary>
        /// Minden elem önmagával és minden későbbivel párt alkot: 9 elemből 45 dominó.
        /// </summary>
        void DominóSzópárokBeállítása(ClassSzóÉsKép[] elemek)
        {
            dominóSzópárok = new ClassSzópár[45];
            int ind = 0;
            for (int i = 0; i < elemek.Length; i++)
            {
                // Because j starts at i, every element also pairs with itself. n elements give
                // n(n+1)/2 pairs, 45 for nine, which fills the fixed array exactly.
                for (int j = i; j < elemek.Length; j++)
                {
                    dominóSzópárok[ind] = new ClassSzópár(elemek[i], elemek[j]);
                    dominóSzópárok[ind].Használt = false;
                    ind++;
                }
            }
        }

        /// <summary>
        /// A játék elemeinek szavai vesszővel elválasztva, a naplóba.
        /// </summary>
        static string Leírás(ClassSzóÉsKép[] elemek)
        {
            // For example, elements a, b, c give "a, b, c".
            string leírás = "";
            for (int i = 0; i < elemek.Length; i++)
            {
                if (i > 0) leírás += ", ";
                leírás += elemek[i].Szó;
            }
            return leírás;
        }

        /// <summary>
        /// Húzás közben: a fogáspont alatti helyet beszínezi, és visszaadja a hely irányát.
        /// </summary>
        public EnumDominóHelyzet LegközelebbiHelyHelyzete(ClassDominóKocka kocka, Point pont)
        {
            // The return value dominóHelyek.Length means no place lies under the point.
            int i = classDominóStatic.Helykereső(pont, dominóHelyek);
            classDominóStatic.HelyetBeszínez(i, pont, dominóHelyek);
            // With no place found, the default orientation ElsőSzóBalra is returned.
            if (i == dominóHelyek.Length) return EnumDominóHelyzet.ElsőSzóBalra;
            return classDominóStatic.helyzetMeghatározás(i, dominóHelyek.Length);
        }

        /// <summary>
        /// Elengedett kocka: lerakás, csere vagy visszacsúszás.
        /// </summary>
        void kocka_egérfelesemény(object sender, Point egérmutatóHelyeAzAblakban)
        {
            ClassDominóKocka kocka = (ClassDominóKocka)sender;
            // Drop highlighting from the drag is cleared before the drop is handled.
            classDominóStatic.MindenSzínezéstLekapcsol(dominóHelyek);
            int i = classDominóStatic.Helykereső(egérmutatóHelyeAzAblakban, dominóHelyek);
            if (i == dominóHelyek.Length)
            {
                kocka.eredetiHelyreVisszatesz();
            }
            else if (dominóHelyek[i].CsereHely)
            {
                // A swap place that is switched off sends the tile back like any other rejected
                // drop.
                if (dominóHelyek[i].Engedélyezett) Csere(kocka);
                else kocka.eredetiHelyreVisszatesz();
            }
            else if (Illeszkedik(i, kocka.Szópár))
            {
                Lerakás(i, kocka);
            }
            else
            {
                kocka.eredetiHelyreVisszatesz();
            }
        }

        /// <summary>
        /// Üres hely, amelynek a 12 felé eső szomszédja foglalt, és annak külső fele a fogott szót
        /// mutatja.
        /// </summary>
        bool Illeszkedik(int i, ClassSzópár pár)
        {
            // The pair is not turned. For example, if the neighbour shows b|c, a c|d tile fits,
            // but d|c does not.
            ClassDominóHely szomszéd = dominóHelyek[hasznos.SzámSzomszéd(i, enumSzámszomszédTípus.balra)];
            return !dominóHelyek[i].foglalt && szomszéd.foglalt && szomszéd.Szópár.MásodikSzó.Szó == pár.ElsőSzó.Szó;
        }

        void Lerakás(int i, ClassDominóKocka kocka)
        {
            // A fogott fél a lánc felé kerül.
            dominóHelyek[i].Szópár = kocka.Szópár;
            // The current value is added before it is raised, so the first placement of a game
            // adds 5.
            Pontszám += KövetkezőLerakásértJáróPontszám;
            classDominóStatic.KövetkezőLerakásértJáróPontszámEmelése();
            if (Beallitasok.DominóHangeffektekHasználata)
            {
                hasznos.Hanglejátszás(programpath.DominóKoccanás());
            }

            // Új kocka jön a lerakott helyére, ha van még szópár.
            if (HasználatlanSzópár() != null)
            {
                ÚjSzópárAKockába(kocka);
                kocka.PályánKívülrőlBecsúsztat();
            }
            else
            {
                kockák.Remove(kocka);
                Controls.Remove(kocka);
                kocka.Dispose();
            }
            // JátékVége starts a new game, so the method returns before checking the swap place of
            // the discarded board.
            if (LáncKész())
            {
                JátékVége();
                return;
            }
            CserehelyEllenőrzés();
        }

        void Csere(ClassDominóKocka kocka)
        {
            // Tag holds the pair dealt to this tile. The new pair is drawn before the old one is
            // freed, so a swap never hands back the same pair.
            ClassSzópár régi = (ClassSzópár)kocka.Tag;
            ÚjSzópárAKockába(kocka);
            régi.Használt = false;
            kocka.PályánKívülrőlBecsúsztat();
            CserehelyEllenőrzés();
        }

        void JátékVége()
        {
            elteltIdőKijelző.Stop();
            // The time text is read after stopping, so it matches the final time.
            string idő = elteltIdőKijelző.Szöveg;
            classDominóStatic.JóMegoldás("Kész a dominósor: " + Pontszám.ToString() + " pont, " + idő);
            // A szódominó fokozatát a fokozatkijelző mutatja.
            int fokozat = 0;
            // The fokozat is 0 when no ClassFokozatKijelző is on the form; with several, the last
            // one found wins.
            foreach (Control c in Controls)
            {
                if (c is ClassFokozatKijelző) fokozat = ((ClassFokozatKijelző)c).Fokozat;
            }
            classDominóStatic.SikerlistaBeállítása(fokozat, Pontszám, idő);
            ÚjJáték();
        }

        bool LáncKész()
        {
            // The last index, the swap place, is left out of the check.
            for (int i = 0; i < dominóHelyek.Length - 1; i++)
            {
                if (!dominóHelyek[i].foglalt) return false;
            }
            return true;
        }

        ClassSzópár HasználatlanSzópár()
        {
            // Returns null when every pair is used; otherwise a random free pair, which callers
            // also use only as an existence test.
            List<ClassSzópár> szabadok = new List<ClassSzópár>();
            foreach (ClassSzópár pár in dominóSzópárok)
            {
                if (!pár.Használt) szabadok.Add(pár);
            }
            if (szabadok.Count == 0) return null;
            return szabadok[classDominóStatic.Rnd.Next(szabadok.Count)];
        }

        void ÚjSzópárAKockába(ClassDominóKocka kocka)
        {
            ClassSzópár pár = HasználatlanSzópár();
            // Callers check HasználatlanSzópár for null first, so a pair is available here.
            pár.Használt = true;
            kocka.Tag = pár;
            kocka.Szópár = pár;
        }

        /// <summary>
        /// Fekvő kockányi helyek, amelyek semmilyen vezérlőbe nem lógnak bele (Térköz távolsággal),
        /// soronként balról jobbra.
        /// </summary>
        List<Point> SzabadHelyek()
        {
            List<Point> helyek = new List<Point>();
            List<Rectangle> foglalt = new List<Rectangle>();
            // Every control counts as occupied, including places, tiles, the score and the timer.
            foreach (Control c in Controls)
            {
                foglalt.Add(c.Bounds);
            }
            Size méret = dominóHelyek[12].Size;
            int t = Beallitasok.Térköz;
            // The spots are tested on a grid with Térköz spacing. A spot is free only if a
            // rectangle grown by Térköz on every side touches nothing occupied. Each accepted spot
            // is itself marked occupied. For example, with Térköz 10 and a 100×50 tile, the first
            // test at (10,10) checks the rectangle (0,0,120,70).
            for (int y = t; y + méret.Height + t <= ClientSize.Height; y += t)
            {
                for (int x = t; x + méret.Width + t <= ClientSize.Width; x += t)
                {
                    Rectangle r = new Rectangle(x - t, y - t, méret.Width + 2 * t, méret.Height + 2 * t);
                    bool szabad = true;
                    foreach (Rectangle f in foglalt)
                    {
                        if (f.IntersectsWith(r)) { szabad = false; break; }
                    }
                    if (szabad)
                    {
                        helyek.Add(new Point(x, y));
                        foglalt.Add(new Rectangle(new Point(x, y), méret));
                    }
                }
            }
            return helyek;
        }
    }
}
