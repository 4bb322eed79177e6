/*
 * Runs a reaction card game in a square window: four cards sit around a central bell, and the
 * player rings the bell (mouse, Space or Enter) when two cards show the same picture. Setup builds
 * the controls in a fixed order because each layout step reads sizes set by earlier ones, and
 * Átméretez repeats those steps when the window size setting changes. A ProgressLine times each
 * deal; ringing or its timeout scores the deal, speeds up or slows the line, and calls ÚjLeosztás,
 * which deals again or ends the game after the configured number of deals. The score lives only in
 * the text of four number labels, read back through LabelSzámértéke.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Media;

namespace TelveNo
{
    public class FormHurraFoablak : Form
    {
        /// <summary>
        /// The 12 picture paths chosen for one game by KépekBetöltése; every deal draws its four
        /// cards from these.
        /// </summary>
        private string[] képek;
        /// <summary>
        /// The four cards, indexed 0 top-left, 1 top-right, 2 bottom-left, 3 bottom-right around
        /// the bell (see KözéppontMeghatározás).
        /// </summary>
        private HurraKártyalap[] lapok;
        private Csengő csengő;
        private Label labelFeladat;
        private ProgressLine pline;
        private Label labelLeosztásokSzáma;
        private Label labelJó;
        private Label labelMegnyerhetőKártyákSzáma;
        private Label labelSajátKártyákSzáma;
        private Label labelLeosztásokSzámaCimke;
        private Label labelJóCimke;
        private Label labelMegnyerhetőKártyákSzámaCimke;
        private Label labelSajátKártyákCimke;
        /// <summary>
        /// Gap in pixels kept between the cards, the bell and the top and bottom strips.
        /// </summary>
        private int térköz = 5;
        /// <summary>
        /// Shared generator for picture choice, card dealing and error sounds.
        /// </summary>
        private Random rnd = new Random();
        private IContainer components = null;

         public FormHurraFoablak()
        {
            InitializeComponent();

            //Ha a Visual Studio tervező éppen betölti
            if (DesignMode) { } else
            {
                // Layout needs the real controls and settings, so it runs only when DesignMode is
                // false.
                ablakméretezés();

                // Clicking the task strip changes the background; the game itself starts from
                // Shown so the countdown dialog opens over a visible window.
                labelFeladat.Click +=new EventHandler(labelFeladat_Click);
                //Induljon el az új játék
                Shown += new EventHandler(FormFoablak_Shown);

                //Ha bezáródik az űrlap, állítsa le a sávot
                FormClosed +=new FormClosedEventHandler(FormFoablak_FormClosed);

            }
        }

        void FormFoablak_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the progress line whenever the window closes, whether the game ended, the
            // countdown was cancelled or the user closed it.
            pline.Stop();
        }

        void FormFoablak_Shown(object sender, EventArgs e)
        {
            ÚjJáték();
        }

        #region Méretezés

        /// <summary>
        /// Sizes the window to a percentage of the primary screen's working area, squares its
        /// client area, centres it, hooks the keyboard and then builds the controls. For a 1600×900
        /// working area and a setting of 80 the window becomes 1280×720 before squaring.
        /// </summary>
        private void ablakméretezés()
        {
            this.WindowState = FormWindowState.Normal; //Normal, Minimized, Maximized

            //Meghatározzuk a desktop munkaterületének a méretét
            Size munkaterület = Screen.PrimaryScreen.WorkingArea.Size;

            //Ebbe a munkaterületbe beleillesztjük
            this.Size = new Size((int)(munkaterület.Width * ((int)Beallitasok.HurraAblakMérete / 100.0)),
                (int)(munkaterület.Height * ((int)Beallitasok.HurraAblakMérete / 100.0)));
            

            //Az ablakot négyzetesítjük
            ClientSize = hasznos.négyzetesít(ClientSize, NégyzetesítésTípusok.Kisebbre);

            //Középre helyezi a Form-ot
            CenterToScreen();

            //A Dratetec Szódominó → Hurrá a címsorban
            this.Text = "Dratetec Dominó - Hurrá";

            //Lenyomásra figyeljen
            KeyDown += new KeyEventHandler(FormFoablak_KeyDown);

            // Must run after ClientSize is final, since every control is sized from it.
            AblakBeállítás();
        }

        /// <summary>
        /// The order matters: MéretMeghatározás reads labelFeladat.Bottom, pline.Top and the bell
        /// size, and CimkékBeállítása reads the bell size and the card centres, so the task label,
        /// line and bell must exist before the cards, and the cards before the number labels are
        /// placed. HáttérBeállítása recolours only the labels already on the form at that moment.
        /// </summary>
        private void AblakBeállítás()
        {
            FeladatBeállítás();
            PLineBeállítás();            
            CsengőBeállítás();
            HáttérBeállítása();
            KártyákBeállítása();
            CimkékBeállítása();

        }

        private void FeladatBeállítás()
        {
            labelFeladat = new Label();
            labelFeladat.AutoSize = false;
            labelFeladat.TextAlign = ContentAlignment.MiddleCenter;
            labelFeladat.Text = "Nyomd le a csengőt, ha egyforma alakzatokat látsz!"; 
            //A labeln levő szöveg méretének a meghatározását úgy végezzük el, 
            //hogy ide ne kelljen visszatérni
            labelFeladat.Size = new Size(ClientSize.Width, Height / 20);
            labelFeladat.Location = new Point(0, 0);
            Controls.Add(labelFeladat);
            // The font is fitted only after the label has its final size and parent, so this must
            // follow the Size assignment and Controls.Add.
            labelFeladat.Font = hasznos.betűméretezés(labelFeladat);
            
        }


        private void PLineBeállítás()
        {
            // The progress line copies the task strip's size and sits flush with the bottom of the
            // client area.
            pline = new ProgressLine();
            pline.Size = labelFeladat.Size;
            pline.Location = new Point(0, ClientSize.Height - pline.Height);
            Controls.Add(pline);


            // The line's end event is the timeout path of a deal; the other path is ringing the
            // bell.
            pline.végeEsemény +=new ProgressLine.vége(pline_végeEsemény);
        }

        /// <summary>
        /// Runs when a deal's time runs out without a ring. Missing a matching pair counts as a
        /// wrong answer and forfeits the winnable cards; correctly holding back on a deal with no
        /// pair counts as a good answer, silently, and leaves the winnable cards in place, so
        /// ÚjLeosztás adds 4 more. For example, two timed-out deals without a pair raise the pot
        /// from 4 to 8 and then 12.
        /// </summary>
        void pline_végeEsemény()
        {
            if (VanEgyforma())
            {
                LabelSzövegBeállítás(labelMegnyerhetőKártyákSzáma, "0");
                RosszMegoldás(true);
            }
            else
            {
                JóMegoldás(false);
            }
            ÚjLeosztás();



        }

        private void CsengőBeállítás()
        {
            // The bell is a quarter of the outer window size, squared by hasznos.négyzetesít and
            // centred in the client area; Size is set before Középpont because the centre setter
            // places it using its current size.
            csengő = new Csengő();
           
            //Negyedakkora, mint az ablak
            Size méret = new Size(Width / 4, Height / 4);
            méret = hasznos.négyzetesít(méret, NégyzetesítésTípusok.Kisebbre);
            csengő.Size = méret;
            csengő.Középpont = new Point(ClientSize.Width / 2, ClientSize.Height / 2);
            Controls.Add(csengő);
            // Only a mouse press on the bell is hooked here; the keyboard path calls this same
            // handler directly.
            csengő.MouseDown += new MouseEventHandler(csengő_MouseDown);
        }

       

        /// <summary>
        /// Picks a random background image from the backgrounds folder, stretched over the form,
        /// and recolours every Label directly on the form: black text on two named images, white on
        /// the rest, with a transparent back and no border. The previous image is disposed before
        /// the new one is loaded.
        /// </summary>
        private void HáttérBeállítása()
        {
            this.BackgroundImageLayout = ImageLayout.Stretch;
            Color szinválasztás = Color.White;
            // The folder must hold at least one file; with none, Next(0) returns 0 and indexing
            // the empty array throws.
            string[] hátterek = Directory.GetFiles(programpath.Hátterek);
            string válaszott = hátterek[new Random().Next(hátterek.Length)];
            if (this.BackgroundImage != null) this.BackgroundImage.Dispose();
            this.BackgroundImage = Image.FromFile(válaszott);

            if (válaszott.Contains("4691.jpg")) {szinválasztás = Color.Black;}
            if (válaszott.Contains("flower.jpg")) { szinválasztás = Color.Black;}

            //Színezni
            foreach (Control c in this.Controls)
            {
                if (c is Label)
                {
                    ((Label)c).ForeColor = szinválasztás;
                    ((Label)c).BackColor = Color.Transparent;
                    ((Label)c).BorderStyle = BorderStyle.None;
                }
            }           
        }

        /// <summary>
        /// Creates the four cards with the size from MéretMeghatározás, places each by its index
        /// and brings it in front of controls added earlier. Size is set before Középpont because
        /// KözéppontMeghatározás uses the card's width and height.
        /// </summary>
        private void KártyákBeállítása()
        {
            //A négy lap
            lapok = new HurraKártyalap[4];
           

            //Méret meghatározása
            Size méret = MéretMeghatározás();

            //Helyükön elhelyezés
            for (int i = 0; i < lapok.Length; i++)
            {
                lapok[i] = new HurraKártyalap();
                lapok[i].Size = méret;
                lapok[i].Középpont = KözéppontMeghatározás(i);
                Controls.Add(lapok[i]);
                lapok[i].BringToFront();
            }

            // Only card 3, the last one given a picture in KártyaképekBeállítása, reports its
            // growth back to the form.
            lapok[lapok.Length - 1].megnőttEsemény +=new HurraKártyalap.megnőtt(FormFoablak_megnőttEsemény);
            
        }

        /// <summary>
        /// This is the only place that starts pline, so each deal's countdown begins once the last
        /// card has finished growing.
        /// </summary>
        void FormFoablak_megnőttEsemény()
        {
            // A lap a bezárt ablakban is végignő; a sáv csak a látható játékban indul újra.
            if (Visible) this.pline.Start();
        }
        
        /// <summary>
        /// Places the four number labels in the gaps between cards, each half the bell's size after
        /// squaring, then sets each caption above its number. The deals count sits top centre on
        /// card 0's row, the good-answer count on the left under card 0's column, the winnable
        /// count on the right under card 1's column, both centred vertically, and the own-cards
        /// count bottom centre near card 3's row.
        /// </summary>
        private void CimkékBeállítása()
        {
            Size méret = new Size();
            //A cimkéknél gondolkodni kell, hogy kisebb, mint a csengő és négyzetesítettett, 
            //és középre helyezetten
            méret.Width = csengő.Width / 2;
            méret.Height = csengő.Height / 2;
            méret = hasznos.négyzetesít(méret, NégyzetesítésTípusok.Kisebbre);
            //csak a méretet állítják be először is
            labelLeosztásokSzáma.Size = méret;
            labelLeosztásokSzáma.Top = lapok[0].Középpont.Y - (méret.Height + labelLeosztásokSzámaCimke.Height) / 2;
            labelLeosztásokSzáma.Left = ClientSize.Width / 2 - méret.Width / 2;

            labelJó.Size = méret;
            labelJó.Left = lapok[0].Középpont.X - labelJó.Width / 2;
            labelJó.Top = ClientSize.Height / 2 - (labelJó.Height + labelJóCimke.Height) / 2;

            labelMegnyerhetőKártyákSzáma.Size = méret;
            labelMegnyerhetőKártyákSzáma.Top = labelJó.Top;
            labelMegnyerhetőKártyákSzáma.Left = lapok[1].Középpont.X - labelMegnyerhetőKártyákSzáma.Width / 2;

            labelSajátKártyákSzáma.Size = méret;
            labelSajátKártyákSzáma.Left = labelLeosztásokSzáma.Left;
            labelSajátKártyákSzáma.Top = lapok[3].Középpont.Y - (labelSajátKártyákSzáma.Height - labelSajátKártyákCimke.Height) / 2;

            // Captions are aligned last because they read the final Top and Left of their numbers.
            CimkétFöléKözépreIgazít(labelLeosztásokSzáma, labelLeosztásokSzámaCimke);
            CimkétFöléKözépreIgazít(labelJó, labelJóCimke);
            CimkétFöléKözépreIgazít(labelMegnyerhetőKártyákSzáma, labelMegnyerhetőKártyákSzámaCimke);
            CimkétFöléKözépreIgazít(labelSajátKártyákSzáma, labelSajátKártyákCimke);
        }

        //A cimkét az alapcimke fölé, középre igazítja
        private void CimkétFöléKözépreIgazít(Label labelAlap, Label labelCimke)
        {
            // Places the caption directly above the number and centres both on one vertical axis;
            // a 100-wide number at Left 200 and a 96-wide caption give caption Left 200 + 50 − 48
            // = 202.
            labelCimke.Top = labelAlap.Top - labelCimke.Height;
            labelCimke.Left = labelAlap.Left + labelAlap.Width / 2 - labelCimke.Width / 2;
        }

        #endregion

        void labelFeladat_Click(object sender, EventArgs e)
        {
            // Draws a new random background and recolours the labels; the game state is untouched.
            HáttérBeállítása();
        }

        #region Ujjáték-esemény metódusok


        /// <summary>
        /// Elindítja az új játékot a visszaszámláló űrlapon keresztül
        /// </summary>
        private void ÚjJáték()
        {
            //Ha rosszul álltak be értékek, akkor erre figyelni kell
            LabelSzövegBeállítás(labelLeosztásokSzáma, "0");
            // Writing "0" replaces the designer text "label1" and refits each font before the
            // countdown appears.
            LabelSzövegBeállítás(labelJó, "0");
            LabelSzövegBeállítás(labelMegnyerhetőKártyákSzáma, "0");
            LabelSzövegBeállítás(labelSajátKártyákSzáma, "0");


            // Saved before the countdown so a size change made while the dialog is open can be
            // detected afterwards.
            int eredetiablakméret = (int)Beallitasok.HurraAblakMérete;
            //Jöjjön el a visszaszámláló űrlap
            if (Visszaszámlálás() == System.Windows.Forms.DialogResult.Cancel)
            {
                // Cancel on the countdown closes the game window straight away.
                pline.Stop();
                Close();
            }
            else
            {
                //Ha módosították az ablak méretét
                if (Beallitasok.HurraAblakMérete != eredetiablakméret)
                {
                    // Átméretez moves the existing controls; the counters are then written again
                    // so their fonts are refitted to the new label sizes.
                    Átméretez();
                    //Ha rosszul álltak be értékek, akkor erre figyelni kell
                    LabelSzövegBeállítás(labelLeosztásokSzáma, "0");
                    LabelSzövegBeállítás(labelJó, "0");
                    LabelSzövegBeállítás(labelMegnyerhetőKártyákSzáma, "0");
                    LabelSzövegBeállítás(labelSajátKártyákSzáma, "0");
                }
                //Képek beállítása
                KépekBetöltése();
                //Jelöljük az első alkalomra a kártyák számát
                LabelSzövegBeállítás(labelSajátKártyákSzáma, Beallitasok.HurraLeosztásokSzáma.ToString());
                //Sebesség beállítása
                pline.Interval = new TimeSpan(0,0,(int)Beallitasok.HurraSebesség);

                //Az első leosztás megcsinálása és a feladat hangos ismertetése
                ÚjLeosztás();
                // The player starts with as many own cards as there are deals and the first deal
                // at once takes one back, so for 10 deals the labels read 1 deal, 9 own and 4
                // winnable; the line's interval is whole seconds from the speed setting. The
                // spoken task then plays.
                FeladatHangLejátszás();

                //Történet
                közös.Történet.add("Belépés a Hurrá játékba!", 1);
                // The log entry records the same four settings that make up the high score file
                // name.
                közös.Történet.add("Új játék: " + Beallitasok.HurraLeosztásokSzáma.ToString() +
                    " leosztás, " + Beallitasok.HurraSebesség.ToString() + "mp sebesség, " +
                    Beallitasok.HurraGyorsulás.ToString() + "% gyorsulás, " +
                    Beallitasok.HurraLassulás.ToString() + "% lassulás", 2);
            }
        }
        #region FeladatHangLejátszás
		/// <summary>
		/// Plays the spoken introduction asynchronously when the setting is on; a missing hurra.wav
		/// in the task sound folder is reported in a message box rather than thrown.
		/// </summary>
		private void FeladatHangLejátszás() {
			if(Beallitasok._FeladatokHangosIsmertetése) {
				string hangfájl = programpath.feladathang;
				hangfájl = hangfájl + "hurra.wav";
				if(File.Exists(hangfájl)) {
					SoundPlayer hang = new SoundPlayer(hangfájl);
					hang.Play();
				}
				else {
					MessageBox.Show(hangfájl + " hiányzik!");
				}
			}

		}
#endregion

        /// <summary>
        /// Repeats the sizing and placement steps of ablakméretezés and AblakBeállítás on the
        /// existing controls without creating controls or adding handlers, so a layout change in
        /// one place must be mirrored in the other. Used when the countdown dialog changed the
        /// window size setting.
        /// </summary>
        private void Átméretez()
        {
            //Meghatározzuk a desktop munkaterületének a méretét
            Size munkaterület = Screen.PrimaryScreen.WorkingArea.Size;

            //Ebbe a munkaterületbe beleillesztjük
            this.Size = new Size((int)(munkaterület.Width * ((int)Beallitasok.HurraAblakMérete / 100.0)),
                (int)(munkaterület.Height * ((int)Beallitasok.HurraAblakMérete / 100.0)));


            //Az ablakot négyzetesítjük
            ClientSize = hasznos.négyzetesít(ClientSize, NégyzetesítésTípusok.Kisebbre);

            //Középre helyezi a Form-ot
            CenterToScreen();

            
            //Felső rész
            labelFeladat.Size = new Size(ClientSize.Width, Height / 20);
            labelFeladat.Location = new Point(0, 0);
            labelFeladat.Font = hasznos.betűméretezés(labelFeladat);

            //Alsó rész
            pline.Size = labelFeladat.Size;
            pline.Location = new Point(0, ClientSize.Height - pline.Height);

            

            //A csengő mérete és elhelyezkedése
             Size méret = new Size(Width / 4, Height / 4);
            méret = hasznos.négyzetesít(méret, NégyzetesítésTípusok.Kisebbre);
            csengő.Size = méret;
            csengő.Középpont = new Point(ClientSize.Width / 2, ClientSize.Height / 2);            

            //A négy lap mérete és elhelyezkedése
            //Méret meghatározása
            méret = MéretMeghatározás();
            // Cards are resized before their centres are recomputed, as in KártyákBeállítása.
            for (int i = 0; i < lapok.Length; i++)
            {
                
                lapok[i].Size = méret;
                lapok[i].Középpont = KözéppontMeghatározás(i);
              
            } 
            
            //Cimkék elhelyezkedése és mérete
            méret.Width = csengő.Width / 2;
            méret.Height = csengő.Height / 2;
            méret = hasznos.négyzetesít(méret, NégyzetesítésTípusok.Kisebbre);
            //csak a méretet állítják be először is
            labelLeosztásokSzáma.Size = méret;
            labelLeosztásokSzáma.Top = lapok[0].Középpont.Y - (méret.Height + labelLeosztásokSzámaCimke.Height) / 2;
            labelLeosztásokSzáma.Left = ClientSize.Width / 2 - méret.Width / 2;

            labelJó.Size = méret;
            labelJó.Left = lapok[0].Középpont.X - labelJó.Width / 2;
            labelJó.Top = ClientSize.Height / 2 - (labelJó.Height + labelJóCimke.Height) / 2;

            labelMegnyerhetőKártyákSzáma.Size = méret;
            labelMegnyerhetőKártyákSzáma.Top = labelJó.Top;
            labelMegnyerhetőKártyákSzáma.Left = lapok[1].Középpont.X - labelMegnyerhetőKártyákSzáma.Width / 2;

            labelSajátKártyákSzáma.Size = méret;
            labelSajátKártyákSzáma.Left = labelLeosztásokSzáma.Left;
            labelSajátKártyákSzáma.Top = lapok[3].Középpont.Y - (labelSajátKártyákSzáma.Height - labelSajátKártyákCimke.Height) / 2;

            CimkétFöléKözépreIgazít(labelLeosztásokSzáma, labelLeosztásokSzámaCimke);
            CimkétFöléKözépreIgazít(labelJó, labelJóCimke);
            CimkétFöléKözépreIgazít(labelMegnyerhetőKártyákSzáma, labelMegnyerhetőKártyákSzámaCimke);
            CimkétFöléKözépreIgazít(labelSajátKártyákSzáma, labelSajátKártyákCimke);
            
        }

        /// <summary>
        /// A visszaszámláló űrlap meghívása
        /// </summary>
        /// <returns></returns>
        private DialogResult Visszaszámlálás()
        {
            // Repaints the form first so it is drawn behind the modal countdown; after the dialog
            // closes the title is reset to the short game name and the dialog's result is handed
            // back to ÚjJáték.
            Refresh();
            FormHurraVisszaszámláló visszaszámláló = new FormHurraVisszaszámláló();
            visszaszámláló.ShowDialog();
            Text = JátéknévÖsszeállítása();
            return visszaszámláló.DialogResult;
        }

        /// <summary>
        /// Either ends the game or deals again. The check runs before the deal counter increments,
        /// so with 10 deals configured the 11th call ends the game after the tenth deal is scored;
        /// with 0 configured the first call from ÚjJáték ends it at once. The comparison is on
        /// text, so the label must hold the plain number string.
        /// </summary>
        private void ÚjLeosztás()
        {
            if (labelLeosztásokSzáma.Text == Beallitasok.HurraLeosztásokSzáma.ToString())
            {
                pline.Stop();
                közös.Történet.add("Eredmény: " + labelSajátKártyákSzáma.Text + " kártya, " +
                    labelJó.Text + " jó megoldás", 2);

                //Sikerlista feltöltése
                if (Beallitasok._SikerlistaHasználata)
                {
                    // The file name is built from the settings, so each combination of deals,
                    // speed, acceleration and slowdown keeps a separate list; the result text is
                    // ranked with larger as better.
                    FormSikerlista sikerlista = new FormSikerlista(JátéknévÖsszeállítása(),
                                            JátékLeírás(),
                                            SikerlistaFájlnév(),
                                            labelSajátKártyákSzáma.Text + " kártya, " + labelJó.Text + " jó megoldás",
                                            SikerlistaRendezésiSorrend.ANagyobbAJobb);
                    // The list is shown either always, when the display setting is Mindig, or only
                    // when this result made it into the list.
                    if (Beallitasok._SikerlistaMegjelenítése == SikerlistaMegjelenítése.Mindig
                        //Ha a felhasználó információt kér, de eléggé sikeres, hogy szóljon neki a sikerlista
                        || sikerlista.BenneVanAListában)
                    {
                        sikerlista.ShowDialog();
                    }
                    // The list form is disposed whether or not it was shown.
                    sikerlista.Dispose();
                }
                
                // Closing after the last deal ends the game; FormClosed then stops the line.
                Close();
            }
            else
            {
                //A kártyaképeket beállítjuk
                KártyaképekBeállítása();

                //Majd növeljük a leosztások számát
                LabelSzámértékénekNövelése(labelLeosztásokSzáma, 1);
                //Csökkentjük a kártyákat, amiket össze akarunk gyűjteni
                LabelSzámértékénekNövelése(labelSajátKártyákSzáma, -1);
                //Növeljük a megnyerhető kártyákat, és felkészítjük az első kiértékelésre
                LabelSzámértékénekNövelése(labelMegnyerhetőKártyákSzáma, 4);
            }
            
        }

        /// <summary>
        /// Fixed title plus all four settings, used as the high score list description.
        /// </summary>
        private string JátékLeírás()
        {
            return "Dratetec Dominó - Hurrá"
                + " (" + Beallitasok.HurraLeosztásokSzáma.ToString()
                + " leosztás, " + Beallitasok.HurraSebesség.ToString()
                + " mp sebesség, " + Beallitasok.HurraGyorsulás.ToString()
                + "% gyorsulás, " + Beallitasok.HurraLassulás.ToString() + "% lassulás)";
        }


        private string JátéknévÖsszeállítása()
        {
            return "Dratetec Hurrá";
        }

        /// <summary>
        /// Concatenates the settings with no separators; if each prints as a number, 10 deals, 3
        /// seconds, 5 and 5 give "hurra10355".
        /// </summary>
        private string SikerlistaFájlnév()
        {
            string szöveg = "hurra";

            szöveg += Beallitasok.HurraLeosztásokSzáma.ToString();
            szöveg += Beallitasok.HurraSebesség.ToString();
            szöveg += Beallitasok.HurraGyorsulás.ToString();
            szöveg += Beallitasok.HurraLassulás.ToString();

            return szöveg;
        }

        #endregion

        #region EgyébMetodikusok

        /// <summary>
        /// Sets the text and refits the font with a factor of 0.8, unlike
        /// LabelSzámértékénekNövelése, which refits without a factor.
        /// </summary>
        private void LabelSzövegBeállítás(Label label, string p)
        {
            label.Text = p;
            label.Font = hasznos.betűméretezés(label, 0.8);
        }

        /// <summary>
        /// Gives each card a random picture from the 12 with repeats allowed; repeats are what make
        /// a ringing deal possible. With four independent draws from 12, the chance of at least one
        /// pair is 1 − (12·11·10·9)/12⁴ ≈ 43%.
        /// </summary>
        private void KártyaképekBeállítása()
        {
            for (int i = 0; i < lapok.Length; i++)
            {
                lapok[i].KépNév = VéletlenLap();
            }
        }

        /// <summary>
        /// Betölti a fájlból a képeket
        /// </summary>
        private void KépekBetöltése()
        {
            // The folder must hold at least 12 .wmf files; each pick removes its file, so with
            // fewer the array runs empty and indexing it throws.
            string[] összeskép = Directory.GetFiles(programpath.TitkosírásjelekKönyvtára
                , "*.wmf");
            képek = new string[12];

            //Az összes képből 12 darabot választunk ki véletlenszerűen
            for (int i = 0; i < képek.Length; i++)
            {
                int képispoz = rnd.Next(összeskép.Length);
                képek[i] = összeskép[képispoz];
                //A kiválasztott elemeket kitöröljük a véget elcsúsztatva az előre
                összeskép[képispoz] = összeskép[összeskép.Length - 1];
                // Copying the last entry into the chosen slot and shrinking by one keeps all 12
                // picks distinct without shifting elements; from [a,b,c,d], picking index 1 yields
                // b and leaves [a,d,c].
                Array.Resize(ref összeskép, összeskép.Length - 1);

            }
        }
        /// <summary>
        /// Visszaadja egy elérési úttal együtt, hogy melyik lapot találta ki
        /// </summary>
        /// <returns></returns>
        private string VéletlenLap()
        {
            // Drawn with replacement, so one picture may land on several cards in the same deal.
            return képek[rnd.Next(képek.Length)];
        }

        /// <summary>
        /// Elhelyezi a lapot
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private Point KözéppontMeghatározás(int i)
        {
            Point eredmény = new Point();
            //Ahhoz, hogy 4 sarokba kerüljenek a kártyalapok,
            //a kártyalap és a csengőkártya átlagos félátlójának a segítségével ezt ki tudjuk számítani
            //Ennek segítségével megkapjuk a középpont és a kártyalapok távolságát kifejezve az x,y-ra vonatkozóan
            //Az is elegendő, ha pozitív számokkal számolunk, mert máshová nem jelenhetnek meg az utóbbiak
            Point magkp = new Point(ClientSize.Width / 2, ClientSize.Height / 2);
            // The offset is half of card size plus two gaps plus bell size, so each card's inner
            // corner stays one gap outside the bell's box: for a 600×600 client, a 100 bell and
            // 200 cards it is (200+10+100)/2 = 155, card 0's centre is (145,145) and its right
            // edge 245 sits 5 pixels left of the bell's edge 250.
            Point táv = new Point((lapok[i].Width + térköz * 2 + csengő.Width) / 2,
                (lapok[i].Height + térköz * 2 + csengő.Height) / 2);

            if (i == 0 || i == 2) { eredmény.X = magkp.X - táv.X; }
            else { eredmény.X = magkp.X + táv.X; }

            if (i == 0 || i == 1) { eredmény.Y = magkp.Y - táv.Y; }
            else { eredmény.Y = magkp.Y + táv.Y; }

            return eredmény;
        }
        /// <summary>
        /// Megméri a négy lap méretét
        /// </summary>
        /// <returns></returns>
        private Size MéretMeghatározás()
        {
            // Height splits what is left between the task strip and the line, after the bell and
            // four gaps, into two rows; width splits the client width the same way, subtracting
            // the bell's height. With a 600 client, strip bottom 36, line top 564 and a 100 bell:
            // height (564−36−100−20)/2 = 204, width (600−100−20)/2 = 240, then squared.
            Size méret = new Size();
            //Egyrészt függ a méret a csengőgömb méretétől illetve az elmozdulástól a labeleknek és a csengőnek.
            //Másrészt attól, milyen méretűek legyenek
            méret.Height = (pline.Top - labelFeladat.Bottom - csengő.Height - térköz * 4) / 2;
            méret.Width = (ClientSize.Width - csengő.Height - térköz * 4) / 2;

            //Ez négyzetesít is
            méret = hasznos.négyzetesít(méret, NégyzetesítésTípusok.Kisebbre);

            return méret;

        }

        private void FormFoablak_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so only plain Space or Enter rings; the form sees these
            // first because KeyPreview is on.
            if (e.KeyData == Keys.Space || e.KeyData == Keys.Return)
            {
                //A csengő lenyomását szimulálja
                csengő_MouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            }
        }

        

        /// <summary>
        /// Ellenőrzi, hogy a kártyákon van-e 2 egyforma téma
        /// </summary>
        /// <returns></returns>
        private bool VanEgyforma()
        {
            //Az összes kártyalap témáját tudni akarjuk
            string témák = ",";
            // Names go into a comma-delimited string and are looked up with commas on both sides.
            // With pictures A, B, A the string grows to ",A," then ",A,B," and card 2 finds ",A,".
            for (int i = 0; i < lapok.Length; i++)
            {
                if (i > 0)
                {
                    if (témák.Contains("," + lapok[i].KépNév + ","))
                    {
                        return true;
                    }                  
                    
                }
                témák = témák + lapok[i].KépNév + ",";
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Ringing stops the deal's timer, shows the pressed bell and scores the deal: with a pair
        /// the own count gains all winnable cards and the line speeds up; without one the winnable
        /// cards are lost and the line slows. Either way the pot is cleared before the next deal
        /// adds 4. Pot 8, own 7: a correct ring gives own 15, then the new deal leaves 14 and pot
        /// 4.
        /// </summary>
        private void csengő_MouseDown(object sender, MouseEventArgs e)
        {
            pline.Stop();
            //Lenyomás effektus 
            csengő.Csengőlenyomás();
           
            //Most eldöntjük, hány kártyát kell ellopni kell
            if (VanEgyforma())
            {
                LabelSzámértékénekNövelése(labelSajátKártyákSzáma, LabelSzámértéke(labelMegnyerhetőKártyákSzáma));
                JóMegoldás(true);
            }
            else
            {
                RosszMegoldás(true);
            }

            LabelSzövegBeállítás(labelMegnyerhetőKártyákSzáma, "0");

            ÚjLeosztás();
        }

        #region Labelszámérték módosítása

        /// <summary>
        /// Reads the label as a number, adds p (negative to subtract) and writes it back with a
        /// refitted font; unreadable text counts as 0.
        /// </summary>
        private void LabelSzámértékénekNövelése(Label l, int p)
        {
            //Lekérjük a szám értékét
            int szám = LabelSzámértéke(l);
            //Majd növeljük azt növeljük be
            szám += p;
            l.Text = szám.ToString();
            l.Font = hasznos.betűméretezés(l);
        }

        /// <summary>
        /// Visszaadja a label számértékét
        /// </summary>
        /// <returns></returns>
        private int LabelSzámértéke(Label l)
        {
            // Convert.ToInt16 limits values to −32768..32767; empty text, non-numeric text such as
            // "label1", and values out of range throw and read as 0.
            try{
                return Convert.ToInt16(l.Text);
            }
            catch (Exception)
            {
                return 0;
            }
            
        } 
        #endregion


        /// <summary>
        /// Plays a random hiba*.wav from the game folder only when the caller asks for sound and
        /// sound effects are on, then slows the line. The folder needs at least one such file; with
        /// none, indexing the empty array throws.
        /// </summary>
        private void RosszMegoldás(bool hanggal)
        {
            //Lejátszunk egy hibahangot
            if (hanggal && Beallitasok.DominóHangeffektekHasználata)
            {
                string[] hibafájlok = Directory.GetFiles(programpath.HurráHely, "hiba*.wav");
                string hiba = hibafájlok[rnd.Next(hibafájlok.Length)];
                SoundPlayer hang = new SoundPlayer(hiba);
                hang.Play();
            }
            //elkezdjük lassítani a progressbart
            pline.Lassít();
            
        }

        /// <summary>
        /// Counts one more correct solution, optionally plays hurra.wav from the game folder, and
        /// speeds the line up; the timeout path calls it without sound.
        /// </summary>
        private void JóMegoldás(bool hanggal)
        {
            //Eggyel növeljük a jó megoldásokat
            LabelSzámértékénekNövelése(labelJó, 1);
            //Ha sípolni kell
            if (hanggal && Beallitasok.DominóHangeffektekHasználata)
            {
                //lejátszunk egy megfelelő hangot
                SoundPlayer hang = new SoundPlayer(programpath.HurráHely + "hurra.wav");
                hang.Play();
            }
            //és elkezdjük gyorsítani a progressbart
            pline.Gyorsít();
        }

        /// <summary>
        /// Disposes the component container when present, then the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the four number labels and their four captions with placeholder positions and
        /// sizes that the layout methods overwrite at runtime. The captions are AutoSize, so their
        /// Height follows the font, and the layout reads that Height.
        /// </summary>
        private void InitializeComponent()
        {
            labelLeosztásokSzáma = new Label();
            labelJó = new Label();
            labelMegnyerhetőKártyákSzáma = new Label();
            labelSajátKártyákSzáma = new Label();
            labelLeosztásokSzámaCimke = new Label();
            labelJóCimke = new Label();
            labelMegnyerhetőKártyákSzámaCimke = new Label();
            labelSajátKártyákCimke = new Label();
            this.SuspendLayout();
            // 
            // labelLeosztásokSzáma
            // 
            labelLeosztásokSzáma.BackColor = Color.White;
            labelLeosztásokSzáma.BorderStyle = BorderStyle.Fixed3D;
            labelLeosztásokSzáma.Location = new Point(111, 79);
            labelLeosztásokSzáma.Name = "labelLeosztásokSzáma";
            labelLeosztásokSzáma.Size = new Size(100, 23);
            labelLeosztásokSzáma.TabIndex = 0;
            labelLeosztásokSzáma.Text = "label1";
            labelLeosztásokSzáma.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelJó
            // 
            labelJó.BackColor = Color.White;
            labelJó.BorderStyle = BorderStyle.Fixed3D;
            labelJó.Location = new Point(36, 120);
            labelJó.Name = "labelJó";
            labelJó.Size = new Size(100, 23);
            labelJó.TabIndex = 1;
            labelJó.Text = "label1";
            labelJó.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelMegnyerhetőKártyákSzáma
            // 
            labelMegnyerhetőKártyákSzáma.BackColor = Color.White;
            labelMegnyerhetőKártyákSzáma.BorderStyle = BorderStyle.Fixed3D;
            labelMegnyerhetőKártyákSzáma.Location = new Point(153, 130);
            labelMegnyerhetőKártyákSzáma.Name = "labelMegnyerhetőKártyákSzáma";
            labelMegnyerhetőKártyákSzáma.Size = new Size(100, 23);
            labelMegnyerhetőKártyákSzáma.TabIndex = 2;
            labelMegnyerhetőKártyákSzáma.Text = "label1";
            labelMegnyerhetőKártyákSzáma.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelSajátKártyákSzáma
            // 
            labelSajátKártyákSzáma.BackColor = Color.White;
            labelSajátKártyákSzáma.BorderStyle = BorderStyle.Fixed3D;
            labelSajátKártyákSzáma.Location = new Point(93, 167);
            labelSajátKártyákSzáma.Name = "labelSajátKártyákSzáma";
            labelSajátKártyákSzáma.Size = new Size(100, 23);
            labelSajátKártyákSzáma.TabIndex = 3;
            labelSajátKártyákSzáma.Text = "label1";
            labelSajátKártyákSzáma.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelLeosztásokSzámaCimke
            // 
            labelLeosztásokSzámaCimke.AutoSize = true;
            labelLeosztásokSzámaCimke.BackColor = Color.White;
            labelLeosztásokSzámaCimke.BorderStyle = BorderStyle.Fixed3D;
            labelLeosztásokSzámaCimke.Location = new Point(111, 56);
            labelLeosztásokSzámaCimke.Name = "labelLeosztásokSzámaCimke";
            labelLeosztásokSzámaCimke.Size = new Size(96, 15);
            labelLeosztásokSzámaCimke.TabIndex = 4;
            labelLeosztásokSzámaCimke.Text = "Leosztások száma";
            labelLeosztásokSzámaCimke.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelJóCimke
            // 
            labelJóCimke.AutoSize = true;
            labelJóCimke.BackColor = Color.White;
            labelJóCimke.BorderStyle = BorderStyle.Fixed3D;
            labelJóCimke.Location = new Point(36, 97);
            labelJóCimke.Name = "labelJóCimke";
            labelJóCimke.Size = new Size(80, 15);
            labelJóCimke.TabIndex = 5;
            labelJóCimke.Text = "Jó megoldások";
            labelJóCimke.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelMegnyerhetőKártyákSzámaCimke
            // 
            labelMegnyerhetőKártyákSzámaCimke.AutoSize = true;
            labelMegnyerhetőKártyákSzámaCimke.BackColor = Color.White;
            labelMegnyerhetőKártyákSzámaCimke.BorderStyle = BorderStyle.Fixed3D;
            labelMegnyerhetőKártyákSzámaCimke.Location = new Point(153, 107);
            labelMegnyerhetőKártyákSzámaCimke.Name = "labelMegnyerhetőKártyákSzámaCimke";
            labelMegnyerhetőKártyákSzámaCimke.Size = new Size(109, 15);
            labelMegnyerhetőKártyákSzámaCimke.TabIndex = 6;
            labelMegnyerhetőKártyákSzámaCimke.Text = "Megnyerhető kártyák";
            labelMegnyerhetőKártyákSzámaCimke.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelSajátKártyákCimke
            // 
            labelSajátKártyákCimke.AutoSize = true;
            labelSajátKártyákCimke.BackColor = Color.White;
            labelSajátKártyákCimke.BorderStyle = BorderStyle.Fixed3D;
            labelSajátKártyákCimke.Location = new Point(93, 144);
            labelSajátKártyákCimke.Name = "labelSajátKártyákCimke";
            labelSajátKártyákCimke.Size = new Size(104, 15);
            labelSajátKártyákCimke.TabIndex = 7;
            labelSajátKártyákCimke.Text = "Saját kártyák száma";
            labelSajátKártyákCimke.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FormHurraFoablak
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 264);
            this.Controls.Add(labelSajátKártyákCimke);
            this.Controls.Add(labelMegnyerhetőKártyákSzámaCimke);
            this.Controls.Add(labelJóCimke);
            this.Controls.Add(labelLeosztásokSzámaCimke);
            this.Controls.Add(labelSajátKártyákSzáma);
            this.Controls.Add(labelMegnyerhetőKártyákSzáma);
            this.Controls.Add(labelJó);
            this.Controls.Add(labelLeosztásokSzáma);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFoablak";
            this.Text = "Form1";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The bell: a transparent, stretched picture box that shows a pressed image on a ring and
        /// returns to the raised image after the 500 ms timer ticks.
        /// </summary>
        private class Csengő : PictureBox
        {
            private Timer timerCsengőemelő;
            private Point myKözéppont;
            public Csengő()
            {
                this.BackColor = Color.Transparent;
                //Nem érdekel se szegély, se rá vonatkozó méret,
                this.BorderStyle = BorderStyle.None;
                this.SizeMode = PictureBoxSizeMode.StretchImage;
                // Image.FromFile keeps the file open while the image lives, which is why every
                // swap disposes the previous image first.
                this.Image = Image.FromFile(programpath.HurráHely + "csengofel.wmf");
                timerCsengőemelő = new Timer();
                timerCsengőemelő.Interval = 500;
                timerCsengőemelő.Tick += new EventHandler(timerCsengőemelő_Tick);
            }

            /// <summary>
            /// One-shot: restores the raised image and disables the timer, so it fires once per
            /// ring.
            /// </summary>
            void timerCsengőemelő_Tick(object sender, EventArgs e)
            {
                if (this.Image != null) this.Image.Dispose();
                this.Image = Image.FromFile(programpath.HurráHely + "csengofel.wmf");
                timerCsengőemelő.Enabled = false;//Leállítjuk
            }

            /// <summary>
            /// Refresh paints the pressed image at once, before the caller goes on to score the
            /// deal.
            /// </summary>
            public void Csengőlenyomás()
            {
                //lenyomjuk
                if (this.Image != null) this.Image.Dispose();
                this.Image = Image.FromFile(programpath.HurráHely + "csengole.wmf");
                //Időzítjük vissza való emlékeztetésre
                timerCsengőemelő.Enabled=true;
                this.Refresh();
               
            }


            /// <summary>
            /// Setting the centre moves the box at once using its current size, so Size must be set
            /// first; a later Size change alone does not re-centre it.
            /// </summary>
            public Point Középpont       
            {
	            get 
	            { 
		            return myKözéppont;
	            }
	            set 
	            { 
		            myKözéppont = value; 
                    //Csak rögzített helyen jelenjen meg
                    Elhelyezés();
	            }
            }
            /// <summary>
            /// Rögzített helyen jelenjen meg
            /// </summary>
            private void Elhelyezés()
            {
                // A centre of (300,300) and a size of 100×100 give Left 250 and Top 250.
                this.Left = this.Középpont.X - this.Width / 2;
                this.Top = this.Középpont.Y - this.Height / 2;
            }
        }
    }
}
