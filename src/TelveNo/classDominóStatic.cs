/*
 * Static state and helpers shared by the domino games: the current game type and its two names,
 * the solved-task counter, the points for the next placement, the play area, and random sources.
 * Setting JátékTípus fills in the names and writes to the history, so it has to happen before the
 * names, FejlécBeállítása or SikerlistaBeállítása are used. dominóhelyekBeállítása builds 26
 * places sized from RendelkezésreÁllóTerület, which must be set first; the other helpers search,
 * colour and orient those places by index. JóMegoldás and SikerlistaBeállítása turn a solved task
 * into history entries, sounds, dialogs and a high-score entry.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TelveNo
{
    public static class classDominóStatic
    {


        /// <summary>
        /// Both names stay null until JátékTípus is first set.
        /// </summary>
        static string myJátékNeve;
        static string myJátékNeveÉkezetekNélkül;
        /// <summary>
        /// Never below 5; the property setter enforces this.
        /// </summary>
        static int myKövetkezőLerakásértJáróPontszám;

        static int myMegoldottFeladatokSzáma;


        /// <summary>
        /// Runs from the JátékTípus setter; every entry also resets the solved counter to 0.
        /// </summary>
        public static void BelépésNaplózása()
        {
            // The names must be filled in before the log line reads myJátékNeve.
            functionJátékNeve(myJátékTípus);
            közös.Történet.add("Belépés a " + myJátékNeve + " játékba", 1);

            myMegoldottFeladatokSzáma = 0;
        }


        public static string JátékNeve
        {
            get{return myJátékNeve;}
        }
        public static string JátékNeveÉkezetekNélkül
        {
            get { return myJátékNeveÉkezetekNélkül; }
        }
        static void functionJátékNeve(EnumJátékTípusok JátékTípus)
        {
            // A type outside these five cases leaves both names as they were.
            switch (JátékTípus)
            {
                case EnumJátékTípusok.SzóDominó:
                    myJátékNeve = "Szódominó";
                    myJátékNeveÉkezetekNélkül = "szodomino";
                    break;
                case EnumJátékTípusok.SzóKépDominó:
                    myJátékNeve ="Kép-szó dominó";
                    myJátékNeveÉkezetekNélkül = "kepszodomino";
                    break;
                case EnumJátékTípusok.TitkosírásDominó:
                    myJátékNeve ="Titkosírás-dominó";
                    myJátékNeveÉkezetekNélkül = "titkosirasdomino";
                    break;
                case EnumJátékTípusok.KépDominó:
                    myJátékNeve = "Képdominó";
                    myJátékNeveÉkezetekNélkül = "kepdomino";
                    break;
                case EnumJátékTípusok.BetűDominó:
                    myJátékNeve = "Betűdominó";
                    myJátékNeveÉkezetekNélkül = "betudomino";
                    break;
            }
        }

        /// <summary>
        /// Separate from myRnd; within this class only KövetkezőLerakásértJáróPontszámEmelése draws
        /// from it.
        /// </summary>
        static Random rnd = new Random();

        /// <summary>
        /// Returns the client area inset by Térköz on every side: an 800×600 client with Térköz 10
        /// gives Top 10, Left 10, Height 580 and Width 780.
        /// </summary>
        public static Terület rendelkezésreÁllóTerületSzámítása(Form gazdaForm)  // a menü után megmaradó felület, amin dolgozni lehet
        {
            Terület r = new Terület();
            r.Top=Beallitasok.Térköz;
            r.Left = Beallitasok.Térköz;

            r.Height = gazdaForm.ClientSize.Height - Beallitasok.Térköz - r.Top;
            r.Width = gazdaForm.ClientSize.Width - Beallitasok.Térköz - r.Left;
            return r;
        }

        public static int KövetkezőLerakásértJáróPontszám
        {
            get { return myKövetkezőLerakásértJáróPontszám; }
            set 
            { 
                myKövetkezőLerakásértJáróPontszám = value;
                // Smaller values, zero and negatives included, are raised to 5.
                if (myKövetkezőLerakásértJáróPontszám < 5) myKövetkezőLerakásértJáróPontszám = 5;
            }
        }

        /// <summary>
        /// Multiplies by a factor in [1, 1.5) and truncates. From 5, a draw of 0.3 gives 5 × 1.15 =
        /// 5.75, which is stored as 5, so small values can stay unchanged.
        /// </summary>
        public static void KövetkezőLerakásértJáróPontszámEmelése()
        {
            //kiolvas, véletlenszerűen legfeljebb 50%-kal növelt értéket beállít KövetkezőLerakásért...-nak
            KövetkezőLerakásértJáróPontszám = (int)(KövetkezőLerakásértJáróPontszám * (1 + rnd.NextDouble()/2));
        }

        /// <summary>
        /// If JátékTípus has not been set, the name is null and the title ends right after the
        /// dash.
        /// </summary>
        public static void FejlécBeállítása(Form gazdaForm)
        {
            gazdaForm.Text = "Dratetec Dominó - "+myJátékNeve;
        }


        /// <summary>
        /// Returns at once when the high-score list is off. Otherwise it builds alaktípus, a
        /// readable description of the variant; név, an accent-free list key made of the game name,
        /// the language and length range for SzóKépDominó, the level and the scoring mode; and
        /// pontváltozó, the shown result. Example: word domino, level 2, scored by points gives név
        /// "szodomino2pontszam". The level goes into név for every game type but into alaktípus
        /// only for SzóDominó.
        /// </summary>
        public static void SikerlistaBeállítása(int Fokozat, int Pontszám, string elteltIdő)
        {
            string pontváltozó = "";
            string név = "";
            string alaktípus="";
            if (!Beallitasok._SikerlistaHasználata) return;

            alaktípus = JátékNeve + ", ";

            SikerlistaRendezésiSorrend rendezésiSorrend;
            if (JátékTípus == EnumJátékTípusok.SzóKépDominó)
            {
                if (Beallitasok.SzóKépDominóNyelvMagyar) alaktípus += "magyar, ";
                else alaktípus += "angol, ";

                alaktípus += Beallitasok.SzóKépDominóSzóhosszMinimum.ToString() + "-" + Beallitasok.SzóKépDominóSzóhosszMaximum.ToString() + " betű, ";
            }
            if (JátékTípus == EnumJátékTípusok.SzóDominó)
            {
                alaktípus += Fokozat.ToString() + ". fokozat, ";
            }

            if (Beallitasok._SikerlistaÉrtékelésénekMódja == SikerlistaÉrtékelésénekMódja.PontszámAlapján)
            {
                pontváltozó = Pontszám.ToString() + " pont. Idő:" + elteltIdő;
                // Point mode ranks larger scores first; the time mode below ranks smaller times
                // first.
                rendezésiSorrend = SikerlistaRendezésiSorrend.ANagyobbAJobb;
                név = JátékNeveÉkezetekNélkül;

                if (JátékTípus == EnumJátékTípusok.SzóKépDominó)
                {

                    if (Beallitasok.SzóKépDominóNyelvMagyar) név += "magyar";
                    else név += "angol";

                    // The two lengths are joined with no separator, e.g. minimum 3 and maximum 8
                    // give "38".
                    név += Beallitasok.SzóKépDominóSzóhosszMinimum.ToString() + Beallitasok.SzóKépDominóSzóhosszMaximum.ToString();
                }

                név += Fokozat.ToString() + "pontszam";

                alaktípus += " pontszám alapján";
            }
            else
            {
                pontváltozó = elteltIdő + ", Pontszám: " + Pontszám.ToString();
                rendezésiSorrend = SikerlistaRendezésiSorrend.AKisebbAJobb;
                név = JátékNeveÉkezetekNélkül;
                if (JátékTípus == EnumJátékTípusok.SzóKépDominó)
                {
                    if (Beallitasok.SzóKépDominóNyelvMagyar) név += "magyar";
                    else név += "angol";

                    név += Beallitasok.SzóKépDominóSzóhosszMinimum.ToString() + Beallitasok.SzóKépDominóSzóhosszMaximum.ToString();
                }

                név += Fokozat.ToString() + "ido";
                alaktípus += " idő alapján";
            }

            using (FormSikerlista FS = new FormSikerlista(JátékNeve, alaktípus, név, pontváltozó, rendezésiSorrend))
            {
                // Opens either always or only when FS reports that the result made it into the
                // list; the using block disposes FS either way.
                if (Beallitasok._SikerlistaMegjelenítése == SikerlistaMegjelenítése.Mindig || FS.BenneVanAListában) 
                    FS.ShowDialog();
            }

        
        }


        public static int MegoldottFeladatokSzáma
        {
            get { return myMegoldottFeladatokSzáma; }
            set { myMegoldottFeladatokSzáma = value; }
        }



        /// <summary>
        /// The counter and the history entry come before the switch, so they happen even when the
        /// setting is Semmi.
        /// </summary>
        public static void JóMegoldás(string jóMegoldásLeírása)
        {
            MegoldottFeladatokSzáma++; 
            közös.Történet.add(jóMegoldásLeírása, közös.Eseménytípus_enum.JóMegfejtés, 2);


            switch (Beallitasok._GratulációTípusa)
            {
                case enumGratulációTípusok.SzövegÉsGratulálóPanel:
                    GratulációHangLejátszás();
                    using (Form_üzenet jó_megoldás = new Form_üzenet(megoldások_enum.jó))
                        jó_megoldás.ShowDialog();
                    break;

                case enumGratulációTípusok.CsakSzöveg:
                    GratulációHangLejátszás();
                    break;

                case enumGratulációTípusok.CsakZörej:
                    // Only .wav files count here; an empty folder means no sound.
                    string[] fájlnevek= System.IO.Directory.GetFiles(programpath.SikerZörejek, "*.wav");
                    if (fájlnevek.Length == 0) break;
                    // A new Random on each call picks one file; SoundPlayer.Play plays
                    // asynchronously, so the method returns at once.
                    System.Media.SoundPlayer engine = new System.Media.SoundPlayer(fájlnevek[new Random().Next(fájlnevek.Length)]);
                    engine.Play();
                    break;

                case enumGratulációTípusok.Semmi:break;
            
            }


        }

        static void GratulációHangLejátszás()
        {
            // Every file in the folder is a candidate, whatever its extension. An empty folder
            // means no sound.
            string[] fájlnevek = System.IO.Directory.GetFiles(programpath.grathang);
            if (fájlnevek.Length == 0) return;
            System.Media.SoundPlayer engine = new System.Media.SoundPlayer(fájlnevek[new Random().Next(fájlnevek.Length)]);
            engine.Play();
        }
        


        public static void FociHang(string fájl)
        {
            // Each call gets its own player.
            hasznos.Hanglejátszás(fájl);
        }

        /// <summary>
        /// Returns the index of the first visible place whose area contains közép, or
        /// dominóHelyek.Length when none does; callers must check for that out-of-range value
        /// before indexing.
        /// </summary>
        public static int Helykereső(Point közép, ClassDominóHely[] dominóHelyek)
        {
            int kiválasztott = dominóHelyek.Length;
            for (int i = 0; i < dominóHelyek.Length; i++)
            {
                if (dominóHelyek[i].Visible && hasznos.benneVanEgyPontEgyTerületben(közép, dominóHelyek[i]))
                {
                    kiválasztott = i;
                    break;
                }


            }

            return kiválasztott;
        }


        /// <summary>
        /// Returns 0 both when nothing is occupied and when place 0 is the first occupied one.
        /// </summary>
        public static int ElsőFoglaltElem(ClassDominóHely[] dominóHelyek)
        {
            int r=0;
            for (int i = 0; i < dominóHelyek.Length; i++)
            {
                if (dominóHelyek[i].foglalt)
                {
                    r = i;
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// Returns the last index both when nothing is occupied and when the last place is
        /// occupied.
        /// </summary>
        public static int UtolsóFoglaltElem(ClassDominóHely[] dominóHelyek)
        {
            int r=dominóHelyek.Length -1;
            for (int i = dominóHelyek.Length-1; i >= 0; i--)
            {
                if (dominóHelyek[i].foglalt)
                {
                    r = i;
                    break;
                }
            }
            return r;
        }



        /// <summary>
        /// Hidden places are reset as well.
        /// </summary>
        public static void MindenSzínezéstLekapcsol(ClassDominóHely[] dominóHelyek)
        {
            //Visszaállítja az eredeti színre a dominóhelyeket
            for (int i = 0; i < dominóHelyek.Length; i++)
            {                
                    dominóHelyek[i].AlapszínreVált();
            }
        }

        /// <summary>
        /// Only the place at legközelebbiHelyIndexe that also contains the point is highlighted: in
        /// the allowed colour if the neighbour given by hasznos.SzámSzomszéd(i, balra) is occupied,
        /// in the forbidden colour otherwise. Every other place goes back to its base colour.
        /// </summary>
        public static void HelyetBeszínez(int legközelebbiHelyIndexe, Point középpont, ClassDominóHely[] dominóHelyek)
        {
            for (int i = 0; i < dominóHelyek.Length; i++)
            {
                if (i ==legközelebbiHelyIndexe && hasznos.benneVanEgyPontEgyTerületben(középpont, dominóHelyek[i]))
                {
                    if (dominóHelyek[hasznos.SzámSzomszéd(i, enumSzámszomszédTípus.balra)].foglalt)
                        dominóHelyek[i].EngedélySzínreVált();
                    else
                        dominóHelyek[i].TiltottSzínreVált();
                }
                else
                    dominóHelyek[i].AlapszínreVált();

            }

        }



        /// <summary>
        /// The ranges are tested in order: 8–12 right, 3–7 down, 0–2 left, 13–16 and the last place
        /// left, 17–21 down, anything else right. With 26 places, 22–24 face right and 25 faces
        /// left.
        /// </summary>
        public static EnumDominóHelyzet helyzetMeghatározás(int i, int maxhely)
        {
            if (i >= 8 && i <= 12)
                return EnumDominóHelyzet.ElsőSzóJobbra;
            else
                if (i >= 3 && i <= 7)
                    return EnumDominóHelyzet.ElsőSzóLe;
                else
                    if (i <= 2)
                        return EnumDominóHelyzet.ElsőSzóBalra;
                    else
                        if ((i >= 13 && i <= 16) || i == maxhely - 1)
                            return EnumDominóHelyzet.ElsőSzóBalra;
                        else
                            if (i >= 17 && i <= 21)
                                return EnumDominóHelyzet.ElsőSzóLe;
                            else
                                return EnumDominóHelyzet.ElsőSzóJobbra;

        }


        static Terület myRendelkezésreÁllóTerület;

        public static Terület RendelkezésreÁllóTerület
        {
            get { return classDominóStatic.myRendelkezésreÁllóTerület; }
            set { classDominóStatic.myRendelkezésreÁllóTerület = value; }
        }

        static EnumJátékTípusok myJátékTípus;
        /// <summary>
        /// Each assignment, even of the same type again, logs an entry and resets
        /// MegoldottFeladatokSzáma to 0.
        /// </summary>
        public static EnumJátékTípusok JátékTípus
        {
            get { return myJátékTípus; }
            set { myJátékTípus = value;
            BelépésNaplózása();
            }
        }

        /// <summary>
        /// Shared generator exposed through Rnd, separate from rnd.
        /// </summary>
        static Random myRnd = new Random();
        public static Random Rnd
        {
            get { return myRnd; }
        }


        public static void MindenHasználtságjelzésTörlése(ClassSzópár[] dominóSzópárok)
        {
            foreach (ClassSzópár item in dominóSzópárok)
            {
                item.Használt = false;
            }
        }

        static enumDominóFélKijelzőTípus myFélkijelzőTípusVáltó;
        /// <summary>
        /// Each read flips the stored value before returning it, so successive reads alternate.
        /// After setting kép, the next read returns szöveg and the one after returns kép.
        /// </summary>
        public static enumDominóFélKijelzőTípus FélkijelzőTípusVáltó
        {
            get 
            {
                if (myFélkijelzőTípusVáltó == enumDominóFélKijelzőTípus.kép)
                    myFélkijelzőTípusVáltó = enumDominóFélKijelzőTípus.szöveg;
                else
                    myFélkijelzőTípusVáltó = enumDominóFélKijelzőTípus.kép;
                return myFélkijelzőTípusVáltó;
            }
            set { myFélkijelzőTípusVáltó = value; }
        }

        /// <summary>
        /// Swaps left with right and up with down; any other value maps to left.
        /// </summary>
        public static EnumDominóHelyzet DominóHelyzetFordító(EnumDominóHelyzet alaphelyzet) //utolsó félmező helyzetét fordítja meg
        {
            switch (alaphelyzet)
            {
                case EnumDominóHelyzet.ElsőSzóBalra: return EnumDominóHelyzet.ElsőSzóJobbra;
                case EnumDominóHelyzet.ElsőSzóFel: return EnumDominóHelyzet.ElsőSzóLe;
                case EnumDominóHelyzet.ElsőSzóJobbra: return EnumDominóHelyzet.ElsőSzóBalra;
                case EnumDominóHelyzet.ElsőSzóLe: return EnumDominóHelyzet.ElsőSzóFel;
                default: return EnumDominóHelyzet.ElsőSzóBalra;
            }
        }

        public static Size MéretMeghatározás() //solution space-ből kiszámoljuk, hogy mennyi területe marad a dominónak és ebből kiszámoljuk, hogy milyen méretű legyen egy dominóelem
        {
            Size dominóMéret=new Size();
            // Leaves room for six tile widths across (place 12 stands (width − 6 tile widths) / 3
            // plus two tile widths from the left, so with less the board starts off the window)
            // and 7.3 tile heights down, after one more Térköz.
            dominóMéret.Width=RendelkezésreÁllóTerület.Width / 6;
            dominóMéret.Height = (int)((RendelkezésreÁllóTerület.Height - Beallitasok.Térköz) / 7.3);

            // Forces width = 2 × height. Example: an area of 780×580 with Térköz 10 gives 130 and
            // 570/7.3 = 78. Since 130 is not above 156, height becomes 65 and width 130. An area
            // of 1000×580 gives a width of 166, which is cut to 156.
            if (dominóMéret.Width > dominóMéret.Height * 2) dominóMéret.Width = dominóMéret.Height * 2;
            else
            {
                // Halving and then doubling keeps the width even and exactly twice the height: a
                // width of 131 gives height 65 and width 130.
                dominóMéret.Height = dominóMéret.Width / 2;
                dominóMéret.Width = dominóMéret.Height * 2;
            }
            return dominóMéret;
        }





        /// <summary>
        /// Builds the 26 places, adds them to gazdaForm and returns them. RendelkezésreÁllóTerület
        /// must be set beforehand, because both the tile size and the position of place 12 come
        /// from it.
        /// </summary>
        public static ClassDominóHely[] dominóhelyekBeállítása(Form gazdaForm)
        {

            ClassDominóHely[] dominóHelyek = new ClassDominóHely[26];
            for (int i = 0; i < dominóHelyek.Length; i++)
            {
                dominóHelyek[i] = new ClassDominóHely();
            }

            // With a 780×580 area and Térköz 10 this is 130×65, and place 12's x becomes (780 −
            // 6×130)/3 + 2×130 = 260.
            Size méret = MéretMeghatározás();
            for (int i = 0; i < dominóHelyek.Length; i++)
            {
                dominóHelyek[i].Size = méret;

                //meghatározzuk, hogy mely pontok melyik irányba mutató félmezői
                dominóHelyek[i].DominóHelyzet = helyzetMeghatározás(i, dominóHelyek.Length);

                //Csak a legutolsó mező lesz csereterület.
                dominóHelyek[i].CsereHely = i == dominóHelyek.Length - 1;

                dominóHelyek[i].AlapszínreVált();

                // The width is narrowed by 2 for places 0–2 and, with 26 places, 22–24 (i > 21 and
                // i < 25); later positions that use Width see the narrowed value.
                if (i < 3 || (i > dominóHelyek.Length - 5 && i < dominóHelyek.Length - 1))
                    dominóHelyek[i].Width = méret.Width - 2;
            }
            //Az 12-es mező a center a kijelzőn
            dominóHelyek[12].Location = new Point((RendelkezésreÁllóTerület.Width - (méret.Width * 6)) / 3 + dominóHelyek[12].Width * 2, (int)(RendelkezésreÁllóTerület.VizszintesKözépvonal + dominóHelyek[12].Height * 2.5));
            //A többi mező a 12-esmezőhöz képest relatív pozícióban van. 11-13
            dominóHelyek[11].Location = new Point(dominóHelyek[12].Left - dominóHelyek[11].Width / 2, dominóHelyek[12].Top - dominóHelyek[11].Height);
            // Every position is derived from place 12, and each assignment reads only places
            // already placed. Place 11 sits half a tile left of 12 and one row up; 10 and then 8
            // extend 12's row to the left, and 9 extends 11's row.
            dominóHelyek[10].Location = new Point(dominóHelyek[12].Left - dominóHelyek[10].Width, dominóHelyek[12].Top);

            dominóHelyek[9].Location = new Point(dominóHelyek[11].Left - dominóHelyek[9].Width, dominóHelyek[11].Top);
            dominóHelyek[8].Location = new Point(dominóHelyek[10].Left - dominóHelyek[8].Width, dominóHelyek[10].Top);

            //7 a 8 fölött
            dominóHelyek[7].Location = new Point(dominóHelyek[8].Left, dominóHelyek[8].Top - dominóHelyek[7].Height);
            //6 a 9 fölött
            dominóHelyek[6].Location = new Point(dominóHelyek[9].Left, dominóHelyek[9].Top - dominóHelyek[6].Height);
            //5 a 7fölött
            dominóHelyek[5].Location = new Point(dominóHelyek[7].Left, dominóHelyek[7].Top - dominóHelyek[5].Height);
            //4 a 6 fölött
            dominóHelyek[4].Location = new Point(dominóHelyek[6].Left, dominóHelyek[6].Top - dominóHelyek[4].Height);
            //3 az 5 fölött
            dominóHelyek[3].Location = new Point(dominóHelyek[5].Left, dominóHelyek[5].Top - dominóHelyek[3].Height);
            // Places 0–2 sit at the top: 2 in 4's column at 3's height, 1 in 10's column at 4's
            // height, and 0 right after 2.
            dominóHelyek[2].Location = new Point(dominóHelyek[4].Left, dominóHelyek[3].Top);
            dominóHelyek[1].Location = new Point(dominóHelyek[10].Left, dominóHelyek[4].Top);
            dominóHelyek[0].Location = new Point(dominóHelyek[2].Right, dominóHelyek[2].Top);

            dominóHelyek[13].Location = new Point(dominóHelyek[11].Right, dominóHelyek[11].Top);
            dominóHelyek[14].Location = new Point(dominóHelyek[12].Right, dominóHelyek[12].Top);

            dominóHelyek[15].Location = new Point(dominóHelyek[13].Right, dominóHelyek[13].Top);
            dominóHelyek[16].Location = new Point(dominóHelyek[14].Right, dominóHelyek[14].Top);
            // Places 17, 19 and 21 share the x of 15's right edge, and 18 and 20 share 16's x;
            // their heights come from 7, 6, 5, 4 and 3 in turn.
            dominóHelyek[17].Location = new Point(dominóHelyek[15].Right, dominóHelyek[7].Top);
            dominóHelyek[18].Location = new Point(dominóHelyek[16].Left, dominóHelyek[6].Top);
            dominóHelyek[19].Location = new Point(dominóHelyek[17].Left, dominóHelyek[5].Top);
            dominóHelyek[20].Location = new Point(dominóHelyek[18].Left, dominóHelyek[4].Top);
            dominóHelyek[21].Location = new Point(dominóHelyek[19].Left, dominóHelyek[3].Top);
            // Places 22–24 run leftward from 21 and 20.
            dominóHelyek[22].Location = new Point(dominóHelyek[21].Left - dominóHelyek[22].Width, dominóHelyek[21].Top);
            dominóHelyek[23].Location = new Point(dominóHelyek[20].Left - dominóHelyek[23].Width, dominóHelyek[20].Top);
            dominóHelyek[24].Location = new Point(dominóHelyek[22].Left - dominóHelyek[24].Width, dominóHelyek[22].Top);
            // The exchange place sits above the upper row, one Térköz left of 14 and one Térköz
            // above 13.
            dominóHelyek[25].Location = new Point(dominóHelyek[14].Left - Beallitasok.Térköz, dominóHelyek[13].Top - Beallitasok.Térköz - dominóHelyek[25].Height);


            for (int i = 0; i < dominóHelyek.Length; i++)
            {
                gazdaForm.Controls.Add(dominóHelyek[i]);
                // Brings each place in front of controls already on the form.
                dominóHelyek[i].BringToFront();
            }

            // After this, the last place is the only exchange place, matching the flag set in the
            // loop.
            dominóHelyek[dominóHelyek.Length - 1].CsereHely = true;

            return dominóHelyek;
        }







    }



}
