/*
 * Runs a letter game window. The constructor logs the entry, builds the task label, background,
 * board, letter set and four displays, lays them out, fills the board from a randomly chosen
 * letter set, and starts the elapsed-time display. Each control's size is copied from one built
 * earlier, so the build order must be kept. Each letter click feeds the board, counts a step and
 * refreshes the count and ratio displays. Once the board's Ellenőr returns true, the timer stops,
 * the result may go to a high-score list, and the form closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Media;
using System.IO;

namespace TelveNo
{
    public class FormAraszto : FormMinta
    {
        Label labelFeladat;
        ÁrasztóBetűkészlet betűkészlet;
        ÁrasztóJátéktábla játéktábla;
        ÁrasztóKijelző kijelzőLépésSzámláló;
        ÁrasztóKijelző kijelzőElárasztottBetűkSzáma;
        ÁrasztóPline kijelzőArány;
        ClassFociIdőkijelző elteltIdőKijelző;
        System.Windows.Forms.Timer timerEgyszer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        private System.ComponentModel.IContainer components = null;

        public FormAraszto()
        {
            InitializeComponent();
            közös.Történet.add("Belépés az Árasztó játékba.", 1);
            AblakBeállítás();
            HangLejátszás();
        }

        /// <summary>
        /// Does nothing unless Beallitasok._FeladatokHangosIsmertetése is set. A missing file is
        /// reported in a message box rather than thrown.
        /// </summary>
        private void HangLejátszás()
        {
            if (Beallitasok._FeladatokHangosIsmertetése)
            {
                string hangfájl;

                hangfájl = programpath.feladathang;
                hangfájl += "araszto.wav";
                if (System.IO.File.Exists(hangfájl))
                {
                    SoundPlayer lejatszo = new SoundPlayer(hangfájl);
                    // SoundPlayer.Play plays asynchronously, so construction goes on while the
                    // sound runs.
                    lejatszo.Play();
                }
                else
                {
                    MessageBox.Show(hangfájl + " hiányzik!");
                }
            }
        }

        /// <summary>
        /// Háttérbeállítás sets the label's colour, so the label must exist first. The letter set
        /// and step counter take their sizes from the board, the other displays copy the counter's
        /// size, Elrendezés needs every size, and Feltölt needs every control in place.
        /// </summary>
        private void AblakBeállítás()
        {
            LabelFeladatBeállítás();
            Háttérbeállítás();
            JátéktáblaBeállítás();
            BetűkészletBeállítás();
            SzámlálóBeállítás();
            ElárasztottBetűkSzámaBeállítás();
            IdőkijelzőBeállítás();
            ArányBeállítás();
            Elrendezés();
            Feltölt();
            TimerEgyszerBeállítás();
        }

        /// <summary>
        /// One-shot timer: about 100 ms after the message loop runs, the tick refreshes the ratio
        /// display and then disables the timer.
        /// </summary>
        private void TimerEgyszerBeállítás()
        {
            timerEgyszer = new System.Windows.Forms.Timer();
            timerEgyszer.Interval = 100;
            timerEgyszer.Tick += new EventHandler(timerEgyszer_Tick);
            timerEgyszer.Enabled = true;
        }

        private void timerEgyszer_Tick(object sender, EventArgs e)
        {
            kijelzőArány.Frissít();
            timerEgyszer.Enabled = false;
        }

        private void Háttérbeállítás()
        {
            this.BackgroundImageLayout = ImageLayout.Stretch;

            string[] hatterek;
            string kivalasztottHatter;

            hatterek = Directory.GetFiles(programpath.ÁrasztóHátterek);
            // The directory must hold at least one file: with none, Next(0) returns 0 and indexing
            // the empty array throws.
            kivalasztottHatter = hatterek[new Random().Next(hatterek.Length)];
            // Runs again on each label click, so the previous image is disposed before it is
            // replaced.
            if (this.BackgroundImage != null) this.BackgroundImage.Dispose();
            this.BackgroundImage = Image.FromFile(kivalasztottHatter);

            // The listed background files get black task text; every other file gets white text.
            if ((kivalasztottHatter.Contains("MP900438467.JPG")) ||
                (kivalasztottHatter.Contains("MP900438467.JPG")) ||
                 (kivalasztottHatter.Contains("MP900423051.JPG")) ||
                 (kivalasztottHatter.Contains("MP900399620.JPG")))
            {
                labelFeladat.ForeColor = Color.Black;
            }
            else
            {
                labelFeladat.ForeColor = Color.White;
            }
        }

        private void IdőkijelzőBeállítás()
        {
            elteltIdőKijelző = new ClassFociIdőkijelző();
            elteltIdőKijelző.BackColor = Color.White;
            elteltIdőKijelző.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(elteltIdőKijelző);
            // Copies kijelzőElárasztottBetűkSzáma's size, so that display must already exist; in
            // the end every right-hand display has the counter's size.
            elteltIdőKijelző.Size = kijelzőElárasztottBetűkSzáma.Size;
        }

        private void ArányBeállítás()
        {
            kijelzőArány = new ÁrasztóPline();
            kijelzőArány.Size = kijelzőLépésSzámláló.Size;
            AránySzövegBeállítás();
            this.Controls.Add(kijelzőArány);
        }

        private void AránySzövegBeállítás()
        {
            double szam;
            int egesz;
            // Takes the ElárasztottBetűkSzáma share of ElemekSzáma as a percentage, truncated
            // rather than rounded to two decimals. For example, 37 of 120 gives 0.30833; times
            // 10000 and cast, that is 3083, so the display shows 30.83.
            szam = (double)játéktábla.ElárasztottBetűkSzáma / (double)játéktábla.ElemekSzáma;
            egesz = (int)(szam * 10000);
            kijelzőArány.Százalék = egesz / 100.0;
        }

        private void ElárasztottBetűkSzámaBeállítás()
        {
            kijelzőElárasztottBetűkSzáma = new ÁrasztóKijelző("Elöntött");
            kijelzőElárasztottBetűkSzáma.Size = kijelzőLépésSzámláló.Size;
            ElárasztottBetűkSzövegBeállítás();
            this.Controls.Add(kijelzőElárasztottBetűkSzáma);
        }

        private void ElárasztottBetűkSzövegBeállítás()
        {
            // Shown as a count over a total, e.g. "37/120".
            kijelzőElárasztottBetűkSzáma.Érték = játéktábla.ElárasztottBetűkSzáma + "/" + játéktábla.ElemekSzáma;
        }

        private Label LabelFactory()
        {
            Label l;

            l = new Label();
            l.BackColor = Color.White;
            l.BorderStyle = BorderStyle.FixedSingle;
            l.AutoSize = false;
            l.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(l);
            return l;
        }

        private void SzámlálóBeállítás()
        {
            kijelzőLépésSzámláló = new ÁrasztóKijelző("Lépés");
            // A third of the board wide and a fifth high, e.g. 200 by 120 for a 600-pixel board.
            kijelzőLépésSzámláló.Width = játéktábla.Width / 3;
            kijelzőLépésSzámláló.Height = játéktábla.Height / 5;
            this.Controls.Add(kijelzőLépésSzámláló);
        }

        private void Feltölt()
        {
            string alapbetűk;
            int sorszám;

            // Picks one entry of Beallitasok.ÁrasztóHasználhatóBetűkKészlete at random for each
            // game.
            sorszám = (new Random()).Next(Beallitasok.ÁrasztóHasználhatóBetűkKészlete.Length);
            alapbetűk = Beallitasok.ÁrasztóHasználhatóBetűkKészlete[sorszám];
            betűkészlet.Feltölt(alapbetűk);
            játéktábla.BetűkészletMegadása(betűkészlet.Betűkészlet, betűkészlet.LegszélesebbBetűSorszáma);
            // The texts are refreshed only after the board has its letters, so they match the new
            // fill. The step count resets to zero, and the clock starts last.
            ElárasztottBetűkSzövegBeállítás();
            kijelzőLépésSzámláló.ÉrtékSzámként = 0;
            AránySzövegBeállítás();
            elteltIdőKijelző.Start();
        }

        private void Elrendezés()
        {
            játéktábla.Top = labelFeladat.Bottom + Beallitasok.Térköz;
            betűkészlet.Top = játéktábla.Top;
            kijelzőLépésSzámláló.Top = játéktábla.Top;

            // Centres the row of letter set, board and counter, with three spacings between
            // neighbours. Client width 1200, board 600, letter set 100, counter 200 and spacing 10
            // give a row 960 wide, so the letter set starts at 120, the board at 250 and the
            // counter at 880.
            betűkészlet.Left = (this.ClientSize.Width / 2) - (játéktábla.Width + Beallitasok.Térköz * 3 + betűkészlet.Width + Beallitasok.Térköz * 3 + kijelzőLépésSzámláló.Width) / 2;
            játéktábla.Left = betűkészlet.Right + Beallitasok.Térköz * 3;

            kijelzőLépésSzámláló.Left = játéktábla.Right + Beallitasok.Térköz * 3;

            elteltIdőKijelző.Top = játéktábla.Bottom - elteltIdőKijelző.Height;
            elteltIdőKijelző.Left = kijelzőLépésSzámláló.Left;

            int v;

            // The space between the counter and the time display, less two display heights, is
            // split into three equal gaps; this works because those displays copy the counter's
            // height. With board top 50, board height 600 and 120-high displays: (530 - 170 - 240)
            // / 3 = 40.
            v = (elteltIdőKijelző.Top - kijelzőLépésSzámláló.Bottom - kijelzőLépésSzámláló.Height * 2) / 3;

            kijelzőElárasztottBetűkSzáma.Top = kijelzőLépésSzámláló.Bottom + v;
            kijelzőElárasztottBetűkSzáma.Left = kijelzőLépésSzámláló.Left;

            kijelzőArány.Top = kijelzőElárasztottBetűkSzáma.Bottom + v;
            kijelzőArány.Left=kijelzőElárasztottBetűkSzáma.Left;

        }

        private void BetűkészletBeállítás()
        {
            betűkészlet = new ÁrasztóBetűkészlet();
            betűkészlet.Height = játéktábla.Height;
            this.Controls.Add(betűkészlet);
            betűkészlet.Betűszám = Beallitasok.ÁrasztóBetűkészletMérete;
            betűkészlet.betűrekattintásEsemény += new ÁrasztóBetűkészlet.betűreKattintás(betűkészlet_betűrekattintásEsemény);
        }

        /// <summary>
        /// The counters update before Ellenőr, so the final step is already counted when Játékvége
        /// reads it.
        /// </summary>
        private void betűkészlet_betűrekattintásEsemény(string lenyomottBetű)
        {
            játéktábla.EgyBetűBeadása(lenyomottBetű);
            kijelzőLépésSzámláló.EggyelNövel();
            ElárasztottBetűkSzövegBeállítás();
            AránySzövegBeállítás();

            if (játéktábla.Ellenőr())
            {
                Játékvége();
            }
        }

        private void Játékvége()
        {
            string fájlnév, leírás, eredmény;

            // Stopped first so that elteltIdőKijelző.Text holds the final time in the result and
            // the log.
            elteltIdőKijelző.Stop();

            if (Beallitasok._SikerlistaHasználata)
            {
                // Letter count, board width and board height are joined with no separators, so 6
                // letters on a 12x10 board give "betuaradas61210".
                fájlnév = "betuaradas" + betűkészlet.Betűszám.ToString() +
                    játéktábla.MátrixMérete.Width.ToString() +
                    játéktábla.MátrixMérete.Height.ToString();

                leírás = ("Betűáradás, " +
                    betűkészlet.Betűszám.ToString() + " betű, " +
                    játéktábla.MátrixMérete.Width.ToString() + "x" +
                    játéktábla.MátrixMérete.Height.ToString() + " méretű tábla");

                eredmény = kijelzőLépésSzámláló.Érték + " lépés, " + elteltIdőKijelző.Text;

                FormSikerlista sik = new FormSikerlista("Betűáradás", leírás, fájlnév, eredmény, SikerlistaRendezésiSorrend.AKisebbAJobb);

                // The list is shown when the setting is Mindig or when this result made it into
                // the list; it is disposed either way.
                if ((Beallitasok._SikerlistaMegjelenítése == SikerlistaMegjelenítése.Mindig) || (sik.BenneVanAListában))
                {
                    sik.ShowDialog();
                }
                sik.Dispose();
            }

            közös.Történet.add("Eredmény: " + kijelzőLépésSzámláló.Érték + " lépés, " + elteltIdőKijelző.Text, 2);
            this.Close();
        }

        private void JátéktáblaBeállítás()
        {
            // With a 1280x720 client, spacing 10, a 48-high label and ÁrasztóBetűkészletMérete 6,
            // the limits are 720 - 20 - 48 = 652 and (1280 - 80) / 1.5 = 800, so the board is 652
            // high.
            játéktábla = new ÁrasztóJátéktábla();
            // Takes the full client height minus two spacings and the task label, but no more than
            // lets the letter set, the board and the displays (a third of it) fit side by side.
            játéktábla.Height = Math.Min(this.ClientSize.Height -
                Beallitasok.Térköz * 2 - labelFeladat.Height,
                (int)((this.ClientSize.Width - Beallitasok.Térköz * 8) / (1 + 1.0 / Beallitasok.ÁrasztóBetűkészletMérete + 1.0 / 3)));
            this.Controls.Add(játéktábla);
            játéktábla.MátrixMérete = Beallitasok.ÁrasztóJátéktáblaMérete;
        }


        private void LabelFeladatBeállítás()
        {
            labelFeladat = new Label();
            labelFeladat.AutoSize = false;
            labelFeladat.BackColor = Color.Transparent;
            labelFeladat.ForeColor = Color.White;
            labelFeladat.TextAlign = ContentAlignment.MiddleCenter;
            labelFeladat.Width = this.ClientSize.Width;
            // A fifteenth of the client height; the board's height is computed from it.
            labelFeladat.Height = this.ClientSize.Height / 15;
            labelFeladat.Text = "Áraszd el a játékmezőt egyforma betűkkel!";
            this.Controls.Add(labelFeladat);
            labelFeladat.Font = hasznos.betűméretezés(labelFeladat);
            // Clicking the task label picks a new random background.
            labelFeladat.Click += new EventHandler(labelFeladat_Click);
        }


        void labelFeladat_Click(object sender, EventArgs e)
        {
            Háttérbeállítás();
        }
    }
}
