/*
 * Keeps and shows a top-ten list for each file name. The constructor reads the stored
 * tab-separated lines and finds where the new result belongs under the given sort order. If the
 * result makes the list, it inserts it, trims the list to ten and rewrites the file. It then fills
 * the list view and highlights the new row. Érték turns each result string into a number for the
 * comparisons, the Load handler lays out the controls, and BenneVanAListában reports whether the
 * result was placed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TelveNo
{
    /// <summary>
    /// Sikerlista: fájlnévenként a legjobb tíz eredmény a sikerlisták mappájában, soronként
    /// "név TAB eredmény". A sorrendet az eredmény elején álló szám (vagy óó:pp:mm idő) adja.
    /// </summary>
    public class FormSikerlista : FormMinta
    {
        const int listaHossza = 10;

        private System.Windows.Forms.Label labelLeírás;
        private System.Windows.Forms.ListView listViewLista;
        private System.Windows.Forms.Button buttonOk;
        private System.ComponentModel.IContainer components = null;

        List<string[]> lista = new List<string[]>();
        /// <summary>
        /// Index of the new result in lista, or -1 while it has not been placed. Both the row
        /// highlight and BenneVanAListában read it.
        /// </summary>
        int myHelyezés = -1;

        public FormSikerlista(string játékNeve, string leírás, string fájlnév, string eredmény, SikerlistaRendezésiSorrend rendezésiSorrend)
        {
            InitializeComponent();
            Text = "Sikerlista";
            ablakméretezés(0.6, true);

            string fájl = programpath.Sikerlisták + fájlnév + ".txt";
            if (File.Exists(fájl))
            {
                foreach (string sor in File.ReadAllLines(fájl, Encoding.UTF8))
                {
                    string[] részek = sor.Split('\t');
                    // Lines without exactly one tab are dropped, so they also disappear from the
                    // file when it is rewritten.
                    if (részek.Length == 2) lista.Add(részek);
                }
            }

            // Az új eredmény az első nála rosszabb elé kerül; egyenlőknél a régebbi marad elöl.
            double érték = Érték(eredmény);
            int hely = lista.Count;
            for (int i = 0; i < lista.Count; i++)
            {
                double másik = Érték(lista[i][1]);
                // Under ANagyobbAJobb the new result takes the slot of the first strictly smaller
                // value, otherwise the first strictly larger one. Example: with 50, 40, 40, 30 and
                // a new 40 under ANagyobbAJobb, the slot is index 3, after the equal entries.
                if (rendezésiSorrend == SikerlistaRendezésiSorrend.ANagyobbAJobb ? másik < érték : másik > érték)
                {
                    hely = i;
                    break;
                }
            }
            // With ten entries already stored and a result that beats none of them, hely is 10.
            // The list and the file then stay unchanged and myHelyezés stays -1.
            if (hely < listaHossza)
            {
                lista.Insert(hely, new string[] { közös.Történet.JátékosNeve, eredmény });
                // Inserting into a full list makes eleven entries, so removing index 10 drops the
                // last one.
                if (lista.Count > listaHossza) lista.RemoveAt(listaHossza);
                myHelyezés = hely;
                Directory.CreateDirectory(programpath.Sikerlisták);
                List<string> sorok = new List<string>();
                foreach (string[] bejegyzés in lista) sorok.Add(bejegyzés[0] + "\t" + bejegyzés[1]);
                File.WriteAllLines(fájl, sorok.ToArray(), new UTF8Encoding(false));
            }

            labelLeírás.Text = játékNeve + "\n" + leírás + "\n" + közös.Történet.JátékosNeve + ": " + eredmény;
            for (int i = 0; i < lista.Count; i++)
            {
                ListViewItem elem = new ListViewItem(new string[] { (i + 1).ToString() + ".", lista[i][0], lista[i][1] });
                if (i == myHelyezés)
                {
                    elem.BackColor = Color.Yellow;
                    elem.Font = new Font(listViewLista.Font, FontStyle.Bold);
                }
                listViewLista.Items.Add(elem);
            }
            Load += new EventHandler(FormSikerlista_Load);
        }

        /// <summary>
        /// Igaz, ha ez az eredmény felkerült a listára.
        /// </summary>
        public bool BenneVanAListában { get { return myHelyezés >= 0; } }

        /// <summary>
        /// Az eredmény elején álló egész szám, vagy óó:pp:mm idő másodpercben; ha nincs, 0.
        /// </summary>
        static double Érték(string eredmény)
        {
            string eleje = "";
            foreach (char c in eredmény.Trim())
            {
                // Only leading digits and colons are collected, so "1:02:03 mp" yields "1:02:03".
                if (char.IsDigit(c) || c == ':') eleje += c;
                else break;
            }
            double érték = 0;
            foreach (string rész in eleje.Split(':'))
            {
                int szám;
                int.TryParse(rész, out szám);
                // Each colon-separated part shifts the total by a factor of 60: "1:02:03" gives
                // (1×60+2)×60+3 = 3723. A text with no leading digit splits into one empty part,
                // which TryParse leaves at 0.
                érték = érték * 60 + szám;
            }
            return érték;
        }

        void FormSikerlista_Load(object sender, EventArgs e)
        {
            int t = Beallitasok.Térköz;
            labelLeírás.Location = new Point(t, t);
            labelLeírás.Width = ClientSize.Width - 2 * t;
            labelLeírás.Height = ClientSize.Height / 5;
            buttonOk.Top = ClientSize.Height - t - buttonOk.Height;
            buttonOk.Left = ClientSize.Width / 2 - buttonOk.Width / 2;
            listViewLista.Location = new Point(t, labelLeírás.Bottom + t);
            listViewLista.Size = new Size(ClientSize.Width - 2 * t, buttonOk.Top - t - listViewLista.Top);
            // The three columns share the list's client width as 1/8, 3/8 and 1/2.
            listViewLista.Columns[0].Width = listViewLista.ClientSize.Width / 8;
            listViewLista.Columns[1].Width = listViewLista.ClientSize.Width * 3 / 8;
            listViewLista.Columns[2].Width = listViewLista.ClientSize.Width / 2;
        }

        void buttonOk_Click(object sender, EventArgs e)
        {
            Close();
        }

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
            this.labelLeírás = new System.Windows.Forms.Label();
            this.listViewLista = new System.Windows.Forms.ListView();
            this.buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.labelLeírás.AutoSize = false;
            this.labelLeírás.Name = "labelLeírás";
            this.labelLeírás.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelLeírás.TabIndex = 0;

            this.listViewLista.View = System.Windows.Forms.View.Details;
            this.listViewLista.FullRowSelect = true;
            this.listViewLista.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewLista.Columns.Add(nyelvek.fordít("Helyezés"));
            this.listViewLista.Columns.Add(nyelvek.fordít("Név"));
            this.listViewLista.Columns.Add(nyelvek.fordít("Eredmény"));
            this.listViewLista.Name = "listViewLista";
            this.listViewLista.TabIndex = 1;

            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(138, 42);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);

            this.AcceptButton = this.buttonOk;
            this.Controls.Add(this.labelLeírás);
            this.Controls.Add(this.listViewLista);
            this.Controls.Add(this.buttonOk);
            this.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "FormSikerlista";
            this.ResumeLayout(false);
        }
    }
}
