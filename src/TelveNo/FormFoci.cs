using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelveNo
{
    /// <summary>
    /// Focijáték: a labdát húzással (vagy a nyilakkal) lökve a pattogó betűket a saját betűjük
    /// kapujába kell juttatni. Rossz kapu: öt másodperc büntetés és egy labda. A játék véget ér,
    /// ha JátékVégiGólszám betű bejutott, vagy ha elfogytak a labdák.
    /// </summary>
    public class FormFoci : FormMinta
    {
        public const int JátékVégiGólszám = 10;

        ClassFociJátéktér játéktér;
        ClassLabda labda;
        LabdaKijelző labdaKijelző;
        ClassFociIdőkijelző elteltIdőKijelző;
        string[] kapuBetűk;
        int kapuMéret;
        int betűMéret;
        int betűSorszám = 0;
        int gólok = 0;
        bool vége = false;
        Random véletlen = new Random();

        private System.ComponentModel.IContainer components = null;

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
            this.Text = "Foci";
        }

        public FormFoci()
        {
            InitializeComponent();
            CímBeállítás();
            Súgófájl = "foci";
            közös.Történet.add("Belépés a Foci játékba.", 1);
            AblakBeállítás();
        }

        /// <summary>
        /// A sorrend számít: a kijelzők a pálya méretéből méreteződnek, a labda és a betűk a
        /// kapuk méretéből.
        /// </summary>
        private void AblakBeállítás()
        {
            JátéktérBeállítás();
            KapukBeállítása();
            labdaKijelző = new LabdaKijelző();
            játéktér.Controls.Add(labdaKijelző);
            IdőkijelzőBeállítás();
            LabdaBeállítás();
            for (int i = 0; i < Beallitasok.FociLabdákSzámaAPályán; i++)
            {
                BetűBedobás();
            }
            elteltIdőKijelző.Start();
        }

        private void JátéktérBeállítás()
        {
            játéktér = new ClassFociJátéktér();
            játéktér.Location = new Point(Beallitasok.Térköz, Beallitasok.Térköz);
            játéktér.Size = new Size(this.ClientSize.Width - Beallitasok.Térköz * 2, this.ClientSize.Height - Beallitasok.Térköz * 2);
            this.Controls.Add(játéktér);
        }

        /// <summary>
        /// A kapuk a pálya jobb szélén, a labdakijelző mellett szabadon hagyott sávban állnak,
        /// egyenletesen elosztva; mindegyiknek más betűje van, ha a lista elég hosszú.
        /// </summary>
        private void KapukBeállítása()
        {
            int n = Beallitasok.FociKapuSzám;
            int magasság = játéktér.ClientSize.Height;
            kapuMéret = Math.Min(magasság / 5, magasság / n);
            betűMéret = kapuMéret * 2 / 3;

            string[] betűk = (string[])Beallitasok.FociHasználhatóBetűkListája.Clone();
            for (int i = betűk.Length - 1; i > 0; i--)
            {
                int j = véletlen.Next(i + 1);
                string s = betűk[i];
                betűk[i] = betűk[j];
                betűk[j] = s;
            }

            kapuBetűk = new string[n];
            for (int i = 0; i < n; i++)
            {
                kapuBetűk[i] = betűk[i % betűk.Length];
                FociKapu kapu = new FociKapu();
                kapu.Size = new Size(kapuMéret, kapuMéret);
                kapu.Left = játéktér.ClientSize.Width - kapuMéret;
                kapu.Top = (i + 1) * magasság / (n + 1) - kapuMéret / 2;
                kapu.Betű = kapuBetűk[i];
                játéktér.Controls.Add(kapu);
            }
        }

        private void IdőkijelzőBeállítás()
        {
            elteltIdőKijelző = new ClassFociIdőkijelző();
            elteltIdőKijelző.Size = new Size(labdaKijelző.Width / 2, labdaKijelző.Height / 2);
            elteltIdőKijelző.Location = new Point(0, 0);
            játéktér.Controls.Add(elteltIdőKijelző);
        }

        private void LabdaBeállítás()
        {
            labda = new ClassLabda();
            labda.Size = new Size(betűMéret, betűMéret);
            játéktér.Controls.Add(labda);
            labda.Hely = new PointF(játéktér.ClientSize.Width / 4, (játéktér.ClientSize.Height - betűMéret) / 2);
            labda.Start();
        }

        /// <summary>
        /// Új betű a kapuk betűi közül, a pálya bal háromnegyedén olyan helyre, ahol nem takar
        /// labdát vagy más betűt; véletlen irányba indul.
        /// </summary>
        private void BetűBedobás()
        {
            ClassPattogóBetű betű = new ClassPattogóBetű(betűSorszám++);
            betű.Size = new Size(betűMéret, betűMéret);
            betű.Betű = kapuBetűk[véletlen.Next(kapuBetűk.Length)];

            Rectangle hely = new Rectangle(0, 0, betűMéret, betűMéret);
            for (int próba = 0; próba < 100; próba++)
            {
                hely.X = véletlen.Next(1, játéktér.ClientSize.Width * 3 / 4 - betűMéret);
                hely.Y = véletlen.Next(1, játéktér.ClientSize.Height - betűMéret - 1);
                if (!Foglalt(hely)) break;
            }

            játéktér.Controls.Add(betű);
            betű.Hely = hely.Location;
            betű.Bedobás();
            betű.Sebesség = new Vector(new Vector(véletlen.NextDouble() - 0.5, véletlen.NextDouble() - 0.5), 2 + véletlen.NextDouble());
            betű.Start();
        }

        private bool Foglalt(Rectangle hely)
        {
            hely.Inflate(10, 10);
            foreach (Control c in játéktér.Controls)
            {
                if ((c is ClassLabda || c is ClassPattogóBetű) && c.Bounds.IntersectsWith(hely)) return true;
            }
            return false;
        }

        /// <summary>
        /// Rossz kapuba ment egy betű: öt másodperc és egy labda; az utolsó labdával vége.
        /// </summary>
        public void Büntetés()
        {
            if (vége) return;
            elteltIdőKijelző.Büntetés();
            labdaKijelző.Csökkent();
            if (labdaKijelző.ÉletekSzáma == 0) Játékvége();
        }

        /// <summary>
        /// Egy betű a saját kapujába ment és eltűnt: gól, és jön helyette egy másik.
        /// </summary>
        public void ÚjBetű()
        {
            if (vége) return;
            gólok++;
            if (gólok >= JátékVégiGólszám)
                Játékvége();
            else
                BetűBedobás();
        }

        private void Megállítás()
        {
            elteltIdőKijelző.Stop();
            foreach (Control c in játéktér.Controls)
            {
                if (c is ClassLabda) ((ClassLabda)c).Stop();
                else if (c is ClassPattogóBetű) ((ClassPattogóBetű)c).Stop();
            }
        }

        private void Játékvége()
        {
            vége = true;
            // Előbb minden megáll, így az idő nem számolja a sikerlistát, és a betűk sem
            // mozognak tovább a bezárt ablakban.
            Megállítás();
            string eredmény = gólok.ToString() + " gól, " + elteltIdőKijelző.Text;

            // Sikerlistára csak a végigjátszott játék kerül, idő alapján.
            if (Beallitasok._SikerlistaHasználata && gólok >= JátékVégiGólszám)
            {
                FormSikerlista sik = new FormSikerlista("Foci",
                    "Foci, " + Beallitasok.FociKapuSzám.ToString() + " kapu, " + Beallitasok.FociLabdákSzámaAPályán.ToString() + " betű",
                    "foci" + Beallitasok.FociKapuSzám.ToString() + Beallitasok.FociLabdákSzámaAPályán.ToString(),
                    elteltIdőKijelző.Text + ", " + gólok.ToString() + " gól",
                    SikerlistaRendezésiSorrend.AKisebbAJobb);
                if ((Beallitasok._SikerlistaMegjelenítése == SikerlistaMegjelenítése.Mindig) || (sik.BenneVanAListában))
                {
                    sik.ShowDialog();
                }
                sik.Dispose();
            }

            közös.Történet.add("Eredmény: " + eredmény, 2);
            this.Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Megállítás();
            base.OnFormClosed(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up: labda.GyorsítFel(); break;
                case Keys.Down: labda.GyorsítLe(); break;
                case Keys.Left: labda.GyorsítBalra(); break;
                case Keys.Right: labda.GyorsítJobbra(); break;
            }
            base.OnKeyDown(e);
        }
    }
}
