/*
 * Settings dialog for all games, backed by the static properties of Beallitasok and a text file
 * beside the program. The static Betöltés reads that file into the properties by reflection.
 * Mentés writes every public, writable static property back. Érték and Szöveg form the matching
 * text format for both directions. The constructor loads the file, then builds one tab per game
 * with small row-building helpers. Each time the form becomes visible, it copies the current
 * settings into the controls. OK copies the control values back, saves the file and sets the
 * dialog result.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace TelveNo
{
    public class FormBeállítások : FormMinta
    {
        private TabControl tabControlJátékok;
        private Button buttonOk;
        private Button buttonMégse;

        private CheckBox checkBoxÓra;
        private ClassSzinMegjelenítőVezérlő színÓra;
        private ClassSzinMegjelenítőVezérlő színAblakHáttér;
        private ClassSzinMegjelenítőVezérlő színÜresDominóhely;
        private CheckBox checkBoxFeketeHáttér;
        private CheckBox checkBoxJutalomjátékokIkonja;
        private CheckBox checkBoxJutalomjáték;
        private CheckBox checkBoxAutomatikusMentés;
        private CheckBox checkBoxHangokIndítóablakban;
        private CheckBox checkBoxFeladatokHangosan;
        private CheckBox checkBoxBeszélőGratuláció;
        private ComboBox comboBoxGratulációTípusa;
        private CheckBox checkBoxDominóHangeffektek;
        private CheckBox checkBoxSikerlista;
        private ComboBox comboBoxSikerlistaÉrtékelése;
        private ComboBox comboBoxSikerlistaMegjelenítése;
        private CheckBox checkBoxReklámFőablak;
        private CheckBox checkBoxReklámProgram;

        private CheckedListBox checkedListBoxSzókészletek;
        private CheckBox checkBoxSzintemelés;
        private NumericUpDown numericAlapNehézségiSzint;

        private NumericUpDown numericSzóhosszMinimum;
        private NumericUpDown numericSzóhosszMaximum;
        private CheckBox checkBoxNyelvMagyar;
        private CheckBox checkBoxSzótagolva;
        private CheckBox checkBoxSegítségKépre;

        private TextBox textBoxBetűdominóBetűk;
        private TextBox textBoxSajátBetűkészlet;
        private CheckBox checkBoxVéletlenBetűkészlet;

        private NumericUpDown numericTartalékLabda;
        private NumericUpDown numericLabdákAPályán;
        private NumericUpDown numericKapuSzám;
        private TextBox textBoxFociBetűk;

        private NumericUpDown numericHurraLeosztások;
        private NumericUpDown numericHurraSebesség;
        private NumericUpDown numericHurraGyorsulás;
        private NumericUpDown numericHurraLassulás;
        private NumericUpDown numericHurraAblakMérete;

        private Dratetec_Betűkirakó.ControlMátrixMéretező mátrixMéretezőJátéktábla;
        private Label labelJátéktáblaMérete;
        private NumericUpDown numericÁrasztóBetűkészletMérete;
        private TextBox textBoxÁrasztóBetűk;

        public FormBeállítások()
        {
            // Loading runs before the controls exist, so the file is read again each time a dialog
            // is constructed.
            Betöltés();
            InitializeComponent();
            ablakméretezésVezérlőkhöz();
        }

        //Minden megjelenéskor a jelenlegi beállításokat mutatja.
        void FormBeállítások_VisibleChanged(object sender, EventArgs e)
        {
            // Only the change to visible matters. Hiding leaves the controls as they are, and the
            // next showing overwrites them with the stored values.
            if (!Visible) return;
            // A program indulásakor készült ablak ablakkezelő nélkül a főablak mögött maradna.
            BeginInvoke(new MethodInvoker(BringToFront));
            // The form's own background uses the stored colour, not the value being edited in the
            // colour control.
            BackColor = Beallitasok._AblakHáttérszíne;
            checkBoxÓra.Checked = Beallitasok._Óra;
            színÓra.MegjelenítendőSzín = Beallitasok._ÓraSzíne;
            színAblakHáttér.MegjelenítendőSzín = Beallitasok._AblakHáttérszíne;
            színÜresDominóhely.MegjelenítendőSzín = Beallitasok._ÜresDominóhelySzíne;
            checkBoxFeketeHáttér.Checked = Beallitasok._FeketeHáttérAblakokMögött;
            checkBoxJutalomjátékokIkonja.Checked = Beallitasok._JutalomjátékokIkonjaMegjelenítve;
            checkBoxJutalomjáték.Checked = Beallitasok._JutalomjátékEngedélyezett;
            checkBoxAutomatikusMentés.Checked = Beallitasok._AutomatikusMentésEngedélyezve;
            checkBoxHangokIndítóablakban.Checked = Beallitasok._HangokEngedélyezéseAzIndítóablakban;
            checkBoxFeladatokHangosan.Checked = Beallitasok._FeladatokHangosIsmertetése;
            checkBoxBeszélőGratuláció.Checked = Beallitasok._BeszélőGratulációEngedélyezett;
            // The combo items are enum names (see Választó), so the current value is selected by
            // matching its name as a string.
            comboBoxGratulációTípusa.SelectedItem = Beallitasok._GratulációTípusa.ToString();
            checkBoxDominóHangeffektek.Checked = Beallitasok.DominóHangeffektekHasználata;
            checkBoxSikerlista.Checked = Beallitasok._SikerlistaHasználata;
            comboBoxSikerlistaÉrtékelése.SelectedItem = Beallitasok._SikerlistaÉrtékelésénekMódja.ToString();
            comboBoxSikerlistaMegjelenítése.SelectedItem = Beallitasok._SikerlistaMegjelenítése.ToString();
            checkBoxReklámFőablak.Checked = Beallitasok._ReklámAVégén;
            checkBoxReklámProgram.Checked = Beallitasok.ReklámAVégén;

            // The list is rebuilt from the .dom files currently in the folder. A file is ticked
            // when its bare name, for example a.dom, appears in the enabled array. Names in the
            // settings with no matching file are not listed, so they disappear at the next OK.
            checkedListBoxSzókészletek.Items.Clear();
            foreach (string fájl in Directory.GetFiles(programpath.SzókészletekHelye, "*.dom"))
                checkedListBoxSzókészletek.Items.Add(Path.GetFileName(fájl),
                    Array.IndexOf(Beallitasok.SzódominóEngedélyezettSzókészletek, Path.GetFileName(fájl)) >= 0);
            checkBoxSzintemelés.Checked = Beallitasok.SzódominóAutomatikusSzintemelésEngedélyezése;
            // NumericUpDown.Value throws if the stored number lies outside the Minimum–Maximum
            // range set in InitializeComponent; here that range is 0–2.
            numericAlapNehézségiSzint.Value = Beallitasok.SzódominóAlapNehézségiSzint;

            numericSzóhosszMinimum.Value = Beallitasok.SzóKépDominóSzóhosszMinimum;
            numericSzóhosszMaximum.Value = Beallitasok.SzóKépDominóSzóhosszMaximum;
            checkBoxNyelvMagyar.Checked = Beallitasok.SzóKépDominóNyelvMagyar;
            checkBoxSzótagolva.Checked = Beallitasok.SzóKépDominóSzavakMegjelenítéseSzótagolva;
            checkBoxSegítségKépre.Checked = Beallitasok.SzóKépDominóSegítségAKépreKattintva;

            // Arrays are shown comma-joined. OK splits them on commas without trimming, so an
            // entry edited as "a, b" is saved as "a" and " b".
            textBoxBetűdominóBetűk.Text = string.Join(",", Beallitasok.BetűdominóHasználhatóBetűkListája);
            textBoxSajátBetűkészlet.Text = string.Join(",", Beallitasok.BetűdominóSajátBetűkészlet);
            checkBoxVéletlenBetűkészlet.Checked = Beallitasok.BetűdominóVéletlenBetűkészlet;

            numericTartalékLabda.Value = Beallitasok.FociTartalékLabdaSzám;
            numericLabdákAPályán.Value = Beallitasok.FociLabdákSzámaAPályán;
            numericKapuSzám.Value = Beallitasok.FociKapuSzám;
            textBoxFociBetűk.Text = string.Join(",", Beallitasok.FociHasználhatóBetűkListája);

            numericHurraLeosztások.Value = Beallitasok.HurraLeosztásokSzáma;
            numericHurraSebesség.Value = Beallitasok.HurraSebesség;
            numericHurraGyorsulás.Value = Beallitasok.HurraGyorsulás;
            numericHurraLassulás.Value = Beallitasok.HurraLassulás;
            numericHurraAblakMérete.Value = Beallitasok.HurraAblakMérete;

            // The sizer works with a Point while the setting is a Size. The handler is called
            // directly so the size label is updated as well.
            mátrixMéretezőJátéktábla.JelenlegiKijelölésMérete = new Point(Beallitasok.ÁrasztóJátéktáblaMérete.Width, Beallitasok.ÁrasztóJátéktáblaMérete.Height);
            mátrixMéretezőJátéktábla_ÉrtékÁtállításEsemény(mátrixMéretezőJátéktábla.JelenlegiKijelölésMérete);
            numericÁrasztóBetűkészletMérete.Value = Beallitasok.ÁrasztóBetűkészletMérete;
            textBoxÁrasztóBetűk.Text = string.Join(",", Beallitasok.ÁrasztóHasználhatóBetűkKészlete);
        }

        void mátrixMéretezőJátéktábla_ÉrtékÁtállításEsemény(Point méret)
        {
            // For example, a 12 by 8 selection shows "12 x 8".
            labelJátéktáblaMérete.Text = méret.X + " x " + méret.Y;
        }

        //OK: a vezérlők értékei a beállításokba és a fájlba kerülnek.
        void buttonOk_Click(object sender, EventArgs e)
        {
            // A szódominó új játékhoz a jelenlegitől eltérő engedélyezett szókészletet keres.
            if (checkedListBoxSzókészletek.CheckedItems.Count < 2)
            {
                // Returning here leaves every setting and the file unchanged.
                MessageBox.Show("Legalább két szókészletet engedélyezni kell!");
                return;
            }
            Beallitasok._Óra = checkBoxÓra.Checked;
            Beallitasok._ÓraSzíne = színÓra.MegjelenítendőSzín;
            Beallitasok._AblakHáttérszíne = színAblakHáttér.MegjelenítendőSzín;
            Beallitasok._ÜresDominóhelySzíne = színÜresDominóhely.MegjelenítendőSzín;
            Beallitasok._FeketeHáttérAblakokMögött = checkBoxFeketeHáttér.Checked;
            Beallitasok._JutalomjátékokIkonjaMegjelenítve = checkBoxJutalomjátékokIkonja.Checked;
            Beallitasok._JutalomjátékEngedélyezett = checkBoxJutalomjáték.Checked;
            Beallitasok._AutomatikusMentésEngedélyezve = checkBoxAutomatikusMentés.Checked;
            Beallitasok._HangokEngedélyezéseAzIndítóablakban = checkBoxHangokIndítóablakban.Checked;
            Beallitasok._FeladatokHangosIsmertetése = checkBoxFeladatokHangosan.Checked;
            Beallitasok._BeszélőGratulációEngedélyezett = checkBoxBeszélőGratuláció.Checked;
            Beallitasok._GratulációTípusa = (enumGratulációTípusok)Enum.Parse(typeof(enumGratulációTípusok), (string)comboBoxGratulációTípusa.SelectedItem);
            Beallitasok.DominóHangeffektekHasználata = checkBoxDominóHangeffektek.Checked;
            Beallitasok._SikerlistaHasználata = checkBoxSikerlista.Checked;
            Beallitasok._SikerlistaÉrtékelésénekMódja = (SikerlistaÉrtékelésénekMódja)Enum.Parse(typeof(SikerlistaÉrtékelésénekMódja), (string)comboBoxSikerlistaÉrtékelése.SelectedItem);
            Beallitasok._SikerlistaMegjelenítése = (SikerlistaMegjelenítése)Enum.Parse(typeof(SikerlistaMegjelenítése), (string)comboBoxSikerlistaMegjelenítése.SelectedItem);
            Beallitasok._ReklámAVégén = checkBoxReklámFőablak.Checked;
            Beallitasok.ReklámAVégén = checkBoxReklámProgram.Checked;

            string[] szókészletek = new string[checkedListBoxSzókészletek.CheckedItems.Count];
            // The items were added as file-name strings, so the ticked items copy straight into a
            // string array.
            checkedListBoxSzókészletek.CheckedItems.CopyTo(szókészletek, 0);
            Beallitasok.SzódominóEngedélyezettSzókészletek = szókészletek;
            Beallitasok.SzódominóAutomatikusSzintemelésEngedélyezése = checkBoxSzintemelés.Checked;
            Beallitasok.SzódominóAlapNehézségiSzint = (int)numericAlapNehézségiSzint.Value;

            Beallitasok.SzóKépDominóSzóhosszMinimum = (int)numericSzóhosszMinimum.Value;
            Beallitasok.SzóKépDominóSzóhosszMaximum = (int)numericSzóhosszMaximum.Value;
            Beallitasok.SzóKépDominóNyelvMagyar = checkBoxNyelvMagyar.Checked;
            Beallitasok.SzóKépDominóSzavakMegjelenítéseSzótagolva = checkBoxSzótagolva.Checked;
            Beallitasok.SzóKépDominóSegítségAKépreKattintva = checkBoxSegítségKépre.Checked;

            // String.Split keeps empty entries, so an empty box is stored as one empty string.
            // Érték, by contrast, loads an empty value from the file as an empty array.
            Beallitasok.BetűdominóHasználhatóBetűkListája = textBoxBetűdominóBetűk.Text.Split(',');
            Beallitasok.BetűdominóSajátBetűkészlet = textBoxSajátBetűkészlet.Text.Split(',');
            Beallitasok.BetűdominóVéletlenBetűkészlet = checkBoxVéletlenBetűkészlet.Checked;

            Beallitasok.FociTartalékLabdaSzám = (int)numericTartalékLabda.Value;
            Beallitasok.FociLabdákSzámaAPályán = (int)numericLabdákAPályán.Value;
            Beallitasok.FociKapuSzám = (int)numericKapuSzám.Value;
            Beallitasok.FociHasználhatóBetűkListája = textBoxFociBetűk.Text.Split(',');

            // The Hurra values are assigned straight from NumericUpDown.Value, which is a decimal,
            // with no cast, unlike the int settings above.
            Beallitasok.HurraLeosztásokSzáma = numericHurraLeosztások.Value;
            Beallitasok.HurraSebesség = numericHurraSebesség.Value;
            Beallitasok.HurraGyorsulás = numericHurraGyorsulás.Value;
            Beallitasok.HurraLassulás = numericHurraLassulás.Value;
            Beallitasok.HurraAblakMérete = numericHurraAblakMérete.Value;

            // Converts the sizer's Point selection back into a Size, X as width and Y as height.
            Beallitasok.ÁrasztóJátéktáblaMérete = new Size(mátrixMéretezőJátéktábla.JelenlegiKijelölésMérete.X, mátrixMéretezőJátéktábla.JelenlegiKijelölésMérete.Y);
            Beallitasok.ÁrasztóBetűkészletMérete = (int)numericÁrasztóBetűkészletMérete.Value;
            Beallitasok.ÁrasztóHasználhatóBetűkKészlete = textBoxÁrasztóBetűk.Text.Split(',');

            // Mentés writes every public writable static setting, so settings with no control here
            // are saved with their current values.
            Mentés();
            // When the dialog is shown modally, setting DialogResult closes it with OK.
            DialogResult = DialogResult.OK;
        }

        //A beállítások fájlja a program mellett.
        static string Fájlnév
        {
            // The path is joined by plain concatenation, so programpath.path must already end with
            // a directory separator.
            get { return programpath.path + "beallitasok.txt"; }
        }

        //Soronként Név=érték, a név a Beallitasok tulajdonságának neve.
        public static void Betöltés()
        {
            // Each line is split at its first '=', so a value may itself contain '='. Lines with
            // no '=' are skipped. For example, "FociKapuSzám = 3" trims to the name FociKapuSzám
            // and the value "3", which Érték converts to the number 3.
            foreach (string sor in File.ReadAllLines(Fájlnév))
            {
                int hely = sor.IndexOf('=');
                if (hely < 0) continue;
                PropertyInfo p = typeof(Beallitasok).GetProperty(sor.Substring(0, hely).Trim());
                // The properties are static, so null is passed as the target object.
                p.SetValue(null, Érték(p.PropertyType, sor.Substring(hely + 1).Trim()), null);
            }
        }

        public static void Mentés()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Only public static properties with a setter are written, which keeps the file
            // loadable by Betöltés.
            foreach (PropertyInfo p in typeof(Beallitasok).GetProperties(BindingFlags.Static | BindingFlags.Public))
                if (p.CanWrite) sb.AppendLine(p.Name + "=" + Szöveg(p.GetValue(null, null)));
            File.WriteAllText(Fájlnév, sb.ToString());
        }

        static object Érték(Type típus, string szöveg)
        {
            // The inverse of Szöveg's comma join. An empty value becomes an empty array rather
            // than one empty entry.
            if (típus == typeof(string[])) return szöveg == "" ? new string[0] : szöveg.Split(',');
            if (típus == typeof(Color))
            {
                string[] rgb = szöveg.Split(',');
                // Only red, green and blue are read, and FromArgb with three values makes the
                // colour opaque. So "255,0,0" loads as opaque red, and any alpha is lost between a
                // save and a load.
                return Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2]));
            }
            if (típus == typeof(Size))
            {
                // A size is width and height around a lowercase x; "20x15" gives Size(20, 15).
                string[] wh = szöveg.Split('x');
                return new Size(int.Parse(wh[0]), int.Parse(wh[1]));
            }
            // Enums are stored by name, as Szöveg writes them with Convert.ToString.
            if (típus.IsEnum) return Enum.Parse(típus, szöveg);
            // The invariant culture keeps numbers in one format regardless of system locale; a
            // decimal is written and read as "1.5", for example.
            return Convert.ChangeType(szöveg, típus, CultureInfo.InvariantCulture);
        }

        static string Szöveg(object érték)
        {
            // The counterpart of Érték: each type handled there is written here in the same
            // format, so values written here can be parsed back by Érték.
            if (érték is string[]) return string.Join(",", (string[])érték);
            if (érték is Color) return ((Color)érték).R + "," + ((Color)érték).G + "," + ((Color)érték).B;
            if (érték is Size) return ((Size)érték).Width + "x" + ((Size)érték).Height;
            return Convert.ToString(érték, CultureInfo.InvariantCulture);
        }
        //Egy lap a játéknak: felirat és vezérlő soronként.
        TableLayoutPanel Lap(string cím)
        {
            // Each call appends a new tab. The panel docks to the top and grows with its rows, and
            // the page scrolls when the rows are taller than the tab.
            TabPage lap = new TabPage(cím);
            TableLayoutPanel t = new TableLayoutPanel();
            t.ColumnCount = 2;
            t.Dock = DockStyle.Top;
            t.AutoSize = true;
            lap.AutoScroll = true;
            lap.Controls.Add(t);
            tabControlJátékok.TabPages.Add(lap);
            return t;
        }

        /// <summary>
        /// With two columns, the label fills the first cell and the control the second, so each
        /// call adds one row. The control is returned so the caller can keep it in a field.
        /// </summary>
        T Sor<T>(TableLayoutPanel t, string felirat, T c) where T : Control
        {
            Label l = new Label();
            l.Text = felirat;
            l.AutoSize = true;
            l.Anchor = AnchorStyles.Left;
            t.Controls.Add(l);
            t.Controls.Add(c);
            return c;
        }

        CheckBox Jelölő(TableLayoutPanel t, string felirat)
        {
            return Sor(t, felirat, new CheckBox());
        }

        NumericUpDown Szám(TableLayoutPanel t, string felirat, int minimum, int maximum)
        {
            NumericUpDown n = new NumericUpDown();
            n.Minimum = minimum;
            n.Maximum = maximum;
            return Sor(t, felirat, n);
        }

        ComboBox Választó(TableLayoutPanel t, string felirat, Type felsorolás)
        {
            ComboBox c = new ComboBox();
            // DropDownList lets the user pick only one of the enum names added here, which is what
            // makes the Enum.Parse calls in OK work.
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.Width = 300;
            c.Items.AddRange(Enum.GetNames(felsorolás));
            return Sor(t, felirat, c);
        }

        TextBox Szövegmező(TableLayoutPanel t, string felirat)
        {
            TextBox b = new TextBox();
            b.Width = 420;
            return Sor(t, felirat, b);
        }

        ClassSzinMegjelenítőVezérlő Szín(TableLayoutPanel t, string felirat)
        {
            // The colour control carries its own caption in Text and spans both columns, so no
            // separate label is added.
            ClassSzinMegjelenítőVezérlő c = new ClassSzinMegjelenítőVezérlő();
            c.Size = new Size(300, 30);
            c.Text = felirat;
            t.Controls.Add(c);
            t.SetColumnSpan(c, 2);
            return c;
        }

        /// <summary>
        /// Builds the controls tab by tab through the helpers. Enter presses OK and Escape presses
        /// Mégse, which closes with Cancel without saving. The VisibleChanged handler fills the
        /// controls each time the dialog appears.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlJátékok = new TabControl();
            this.tabControlJátékok.Location = new Point(10, 10);
            this.tabControlJátékok.Size = new Size(760, 600);

            TableLayoutPanel t = Lap("Általános");
            this.checkBoxÓra = Jelölő(t, "Óra");
            this.színÓra = Szín(t, "Az óra színe");
            this.színAblakHáttér = Szín(t, "Ablakok háttérszíne");
            this.színÜresDominóhely = Szín(t, "Üres dominóhely színe");
            this.checkBoxFeketeHáttér = Jelölő(t, "Fekete háttér az ablakok mögött");
            this.checkBoxJutalomjátékokIkonja = Jelölő(t, "Jutalomjátékok ikonja");
            this.checkBoxJutalomjáték = Jelölő(t, "Jutalomjáték engedélyezve");
            this.checkBoxAutomatikusMentés = Jelölő(t, "Automatikus mentés");
            this.checkBoxHangokIndítóablakban = Jelölő(t, "Hangok az indítóablakban");
            this.checkBoxFeladatokHangosan = Jelölő(t, "Feladatok hangos ismertetése");
            this.checkBoxBeszélőGratuláció = Jelölő(t, "Beszélő gratuláció");
            this.comboBoxGratulációTípusa = Választó(t, "Gratuláció", typeof(enumGratulációTípusok));
            this.checkBoxDominóHangeffektek = Jelölő(t, "Dominók hangeffektjei");
            this.checkBoxSikerlista = Jelölő(t, "Sikerlista");
            this.comboBoxSikerlistaÉrtékelése = Választó(t, "Sikerlista értékelése", typeof(SikerlistaÉrtékelésénekMódja));
            this.comboBoxSikerlistaMegjelenítése = Választó(t, "Sikerlista megjelenítése", typeof(SikerlistaMegjelenítése));
            this.checkBoxReklámFőablak = Jelölő(t, "Rendelési oldal a főablak bezárásakor");
            this.checkBoxReklámProgram = Jelölő(t, "Rendelési oldal a program végén");

            t = Lap("Szódominó");
            this.checkedListBoxSzókészletek = Sor(t, "Szókészletek", new CheckedListBox());
            this.checkedListBoxSzókészletek.Size = new Size(300, 200);
            this.checkedListBoxSzókészletek.CheckOnClick = true;
            this.checkBoxSzintemelés = Jelölő(t, "Automatikus szintemelés");
            this.numericAlapNehézségiSzint = Szám(t, "Alap nehézségi szint", 0, 2);

            t = Lap("Szó-kép dominó");
            this.numericSzóhosszMinimum = Szám(t, "Legrövidebb szó", 1, 20);
            this.numericSzóhosszMaximum = Szám(t, "Leghosszabb szó", 1, 20);
            this.checkBoxNyelvMagyar = Jelölő(t, "Magyar nyelv");
            this.checkBoxSzótagolva = Jelölő(t, "Szavak szótagolva");
            this.checkBoxSegítségKépre = Jelölő(t, "Segítség a képre kattintva");

            t = Lap("Betűdominó");
            this.textBoxBetűdominóBetűk = Szövegmező(t, "Használható betűk");
            this.textBoxSajátBetűkészlet = Szövegmező(t, "Saját betűkészlet");
            this.checkBoxVéletlenBetűkészlet = Jelölő(t, "Véletlen betűkészlet");

            t = Lap("Foci");
            this.numericTartalékLabda = Szám(t, "Tartalék labdák", 1, 10);
            this.numericLabdákAPályán = Szám(t, "Labdák a pályán", 1, 10);
            this.numericKapuSzám = Szám(t, "Kapuk", 1, 10);
            this.textBoxFociBetűk = Szövegmező(t, "Használható betűk");

            t = Lap("Hurrá");
            this.numericHurraLeosztások = Szám(t, "Leosztások száma", 1, 100);
            this.numericHurraSebesség = Szám(t, "Sebesség", 1, 60);
            this.numericHurraGyorsulás = Szám(t, "Gyorsulás (%)", 0, 50);
            this.numericHurraLassulás = Szám(t, "Lassulás (%)", 0, 100);
            this.numericHurraAblakMérete = Szám(t, "Ablak mérete (%)", 30, 100);

            t = Lap("Árasztó");
            this.mátrixMéretezőJátéktábla = Sor(t, "Játéktábla mérete", new Dratetec_Betűkirakó.ControlMátrixMéretező());
            this.mátrixMéretezőJátéktábla.Size = new Size(300, 300);
            this.mátrixMéretezőJátéktábla.MaximumMéret = new Size(20, 20);
            this.mátrixMéretezőJátéktábla.ÉrtékÁtállításEsemény += new Dratetec_Betűkirakó.ControlMátrixMéretező.ÉrtékÁtállítás(mátrixMéretezőJátéktábla_ÉrtékÁtállításEsemény);
            this.labelJátéktáblaMérete = Sor(t, "", new Label());
            this.numericÁrasztóBetűkészletMérete = Szám(t, "Betűk száma", 2, 8);
            this.textBoxÁrasztóBetűk = Szövegmező(t, "Betűcsoportok");

            this.buttonOk = new Button();
            this.buttonOk.Text = "OK";
            this.buttonOk.Location = new Point(560, 620);
            this.buttonOk.Size = new Size(100, 30);
            this.buttonOk.Click += new EventHandler(buttonOk_Click);
            this.buttonMégse = new Button();
            this.buttonMégse.Text = "Mégse";
            this.buttonMégse.Location = new Point(670, 620);
            this.buttonMégse.Size = new Size(100, 30);
            this.buttonMégse.DialogResult = DialogResult.Cancel;

            this.StartPosition = FormStartPosition.CenterScreen;
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonMégse;
            this.Controls.Add(this.tabControlJátékok);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonMégse);
            this.Text = "Beállítások";
            this.VisibleChanged += new EventHandler(FormBeállítások_VisibleChanged);
        }
    }
}
