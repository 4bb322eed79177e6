/*
 * Holds the program's settings as static fields. Each field is read and written through a static
 * property whose getter returns the field and whose setter stores the value unchanged, with no
 * checks, so whatever one part of the program writes is what every other part reads next. Fields
 * without an initializer start at their type's default: false, 0, null, Color.Empty or Size.Empty.
 * A few properties have no setter and return fixed values. The static constructor builds one
 * settings form, and BeállításokablakMegjelenítése shows that same instance modally each time.
 */
using System.Windows.Forms;
using System.Drawing;

namespace TelveNo
{
    //Beállitások eszköztár
    class Beallitasok
    {       
        /// <summary>
        /// The single settings form shared by every call to BeállításokablakMegjelenítése. A form
        /// shown with ShowDialog is hidden rather than disposed when the user closes it, so the
        /// same object can be shown again.
        /// </summary>
        static FormBeállítások formBeállítások;

        /// <summary>
        /// It has no initializer, so automatic saving reads as false until something sets it.
        /// </summary>
        static bool my_AutomatikusMentésEngedélyezve;

        /// <summary>
        /// These are the lower and upper word-length bounds. Both start at 0, and nothing here
        /// checks that the minimum stays at or below the maximum.
        /// </summary>
        static int mySzóKépDominóSzóhosszMinimum;
        static int mySzóKépDominóSzóhosszMaximum;
        /// <summary>
        /// These three flags start false until they are set.
        /// </summary>
        static bool mySzóKépDominóSzavakMegjelenítéseSzótagolva;
        static bool mySzóKépDominóNyelvMagyar;
        static bool mySzóKépDominóSegítségAKépreKattintva;

        /// <summary>
        /// In this group only the spoken-congratulation flag lacks an initializer, so it also
        /// starts false. The congratulation type starts at SzövegÉsGratulálóPanel.
        /// </summary>
        static bool my_JutalomjátékokIkonjaMegjelenítve=false;
        static bool my_BeszélőGratulációEngedélyezett;
        /// <summary>
        /// This field is separate from myReklámAVégén further down. The two are stored and exposed
        /// independently, and Program.Main reads only ReklámAVégén.
        /// </summary>
        static bool my_ReklámAVégén = false;
        static enumGratulációTípusok my_GratulációTípusa=enumGratulációTípusok.SzövegÉsGratulálóPanel;

        static bool my_JutalomjátékEngedélyezett=false;

        /// <summary>
        /// The clock and the black background behind windows both start on, and the clock is drawn
        /// in DarkGray.
        /// </summary>
        static bool my_Óra = true;

        static bool my_FeketeHáttérAblakokMögött = true;
        static Color my_ÓraSzíne = Color.DarkGray;

        static bool my_HangokEngedélyezéseAzIndítóablakban = true;

        static bool my_FeladatokHangosIsmertetése = true;

        /// <summary>
        /// Both colours are Color.Empty until a value is assigned.
        /// </summary>
        static Color my_AblakHáttérszíne;
        static Color my_ÜresDominóhelySzíne;

        /// <summary>
        /// The two enum fields start at whichever member has the value 0 in their enum type.
        /// </summary>
        static bool my_SikerlistaHasználata;
        static SikerlistaÉrtékelésénekMódja my_SikerlistaÉrtékelésénekMódja;
        static SikerlistaMegjelenítése my_SikerlistaMegjelenítése;

        /// <summary>
        /// Array fields start null. The properties hand out the stored array itself, so changing an
        /// element through a getter changes the setting without any setter call.
        /// </summary>
        static string[] mySzódominóEngedélyezettSzókészletek;
        static bool mySzódominóAutomatikusSzintemelésEngedélyezése;
        static int mySzódominóAlapNehézségiSzint;

        /// <summary>
        /// There are five spare balls by default; the number of balls on the pitch and the number
        /// of goals start at 0.
        /// </summary>
        static int myFociTartalékLabdaSzám = 5;
        static int myFociLabdákSzámaAPályán;
        static int myFociKapuSzám;
        static string[] myFociHasználhatóBetűkListája;

        static string[] myBetűdominóHasználhatóBetűkListája;
        static string[] myBetűdominóSajátBetűkészlet;
        static bool myBetűdominóVéletlenBetűkészlet;

        static bool myDominóHangeffektekHasználata;

        /// <summary>
        /// The race-bar defaults are 30 deals, speed 5, acceleration 10, deceleration 20 and size
        /// 95. ProgressLine reads acceleration and deceleration as percentages of its interval.
        /// </summary>
        static decimal myHurraLeosztásokSzáma = 30;
        static decimal myHurraSebesség = 5;
        static decimal myHurraGyorsulás = 10;
        static decimal myHurraLassulás = 20;
        static decimal myHurraAblakMérete =95;

        /// <summary>
        /// This is Size.Empty, that is 0 by 0, until it is set.
        /// </summary>
        static Size myÁrasztóJátéktáblaMérete;
        static int myÁrasztóBetűkészletMérete;
        static string[] myÁrasztóHasználhatóBetűkKészlete;
        
        static bool myReklámAVégén = false;
        /// <summary>
        /// It stays null until a title is stored.
        /// </summary>
        static string myUtolsóHang;


        //A beállítások ablak létrehozása.
        static Beallitasok()
        {
            // A static constructor runs once, before the first access to any static member, so
            // even reading Térköz creates the settings form.
            formBeállítások = new FormBeállítások();
        }


        //Megjelenítjük a formot.
        static public void BeállításokablakMegjelenítése()
        {
            // ShowDialog blocks the caller until the form closes; its DialogResult is not used
            // here.
            formBeállítások.ShowDialog();
        }

      
        //Formok közötti távolság.
        static public int Térköz
        {
            // The value is fixed at 5, and with no setter it cannot be changed at run time.
            get
            {
                return 5;
            }
        }

        //Ablakpozícióbeállítás bekapcsolva.
        static public bool _PozícióSzerkesztése
        {
            // It always returns false and has no setter.
            get
            {                
                return false;
            }
        }


        /// <summary>
        /// This is a plain pass-through: the setter stores any value unchanged and the getter
        /// returns it. The properties below follow the same pattern unless noted.
        /// </summary>
        static public bool _AutomatikusMentésEngedélyezve
        {
            get
            {                
                return my_AutomatikusMentésEngedélyezve;
            }
            set
            {
                my_AutomatikusMentésEngedélyezve = value;
            }
        }




        //Szókép játékhoz szavak megadása.

        static public int SzóKépDominóSzóhosszMinimum
        {
            // A value stored here is returned as given, even if it is larger than
            // SzóKépDominóSzóhosszMaximum.
            get
            {
                return mySzóKépDominóSzóhosszMinimum;
            }
            set
            {
                mySzóKépDominóSzóhosszMinimum = value;
            }
        }

        /// <summary>
        /// It starts at 0, the same as the minimum, so until both are set the allowed range is 0 to
        /// 0.
        /// </summary>
        static public int SzóKépDominóSzóhosszMaximum
        {
            get
            {
                return mySzóKépDominóSzóhosszMaximum;
            }
            set
            {
                mySzóKépDominóSzóhosszMaximum = value;
            }
        }

        /// <summary>
        /// Starts false, as do the language and click-for-help flags below.
        /// </summary>
        static public bool SzóKépDominóSzavakMegjelenítéseSzótagolva
        {
            get
            {
                return mySzóKépDominóSzavakMegjelenítéseSzótagolva;
            }
            set
            {
                mySzóKépDominóSzavakMegjelenítéseSzótagolva = value;
            }
        }

        static public bool SzóKépDominóNyelvMagyar
        {
            get
            {
                return mySzóKépDominóNyelvMagyar;
            }
            set
            {
                mySzóKépDominóNyelvMagyar = value;
            }
        }

        static public bool SzóKépDominóSegítségAKépreKattintva
        {
            get
            {
                return mySzóKépDominóSegítségAKépreKattintva;
            }
            set
            {
                mySzóKépDominóSegítségAKépreKattintva = value;
            }
        }




        /// <summary>
        /// Starts false through its field initializer.
        /// </summary>
        static public bool _JutalomjátékokIkonjaMegjelenítve
        {
            get
            {
                return my_JutalomjátékokIkonjaMegjelenítve;
            }
            set
            {
                my_JutalomjátékokIkonjaMegjelenítve = value;
            }
        }

        static public bool _BeszélőGratulációEngedélyezett
        {
            get
            {
                return my_BeszélőGratulációEngedélyezett;
            }
            set
            {
                my_BeszélőGratulációEngedélyezett = value;
            }
        }

        /// <summary>
        /// This is backed by my_ReklámAVégén, not by the field behind ReklámAVégén, so setting it
        /// does not change what Program.Main checks.
        /// </summary>
        static public bool _ReklámAVégén
        {
            get
            {
                return my_ReklámAVégén;
            }
            set
            {
                my_ReklámAVégén = value;
            }
        }

        static public enumGratulációTípusok _GratulációTípusa
        {
            get
            {
                return my_GratulációTípusa;
            }
            set
            {
                my_GratulációTípusa = value;
            }
        }





        //Jutalomjátékban szereplő minigéről.
        static public bool _JutalomjátékEngedélyezett
        {
            get
            {
                return my_JutalomjátékEngedélyezett;
            }
            set
            {
                my_JutalomjátékEngedélyezett = value;
            }
        }


        //Óra bekapcsolva.
        static public bool _Óra
        {
            get
            {
                return my_Óra;
            }
            set
            {
                my_Óra = value;
            }
        }


        static public bool _FeketeHáttérAblakokMögött
        {
            get
            {
                return my_FeketeHáttérAblakokMögött;
            }
            set
            {
                my_FeketeHáttérAblakokMögött = value;
            }
        }


        //Óra színe.
        static public Color _ÓraSzíne
        {
            get
            {
                return my_ÓraSzíne;
            }
            set
            {
                my_ÓraSzíne = value;
            }
        }


        //Hang engedélyezése az indítóablakban      
        static public bool _HangokEngedélyezéseAzIndítóablakban
        {
            get
            {
                return my_HangokEngedélyezéseAzIndítóablakban;
            }
            set
            {
                my_HangokEngedélyezéseAzIndítóablakban = value;
            }
        }
        
        //Feladatok hangos ismertetése.
        static public bool _FeladatokHangosIsmertetése
        {
            get
            {
                return my_FeladatokHangosIsmertetése;
            }
            set
            {
                my_FeladatokHangosIsmertetése = value;
            }
        }

        //Formok alap háttérszíne.
        static public Color _AblakHáttérszíne
        {
            get
            {
                return my_AblakHáttérszíne;
            }
            set
            {
                my_AblakHáttérszíne = value;
            }
        }

        //Játéktáblán üres területek színe.
        static public Color _ÜresDominóhelySzíne
        {
            get
            {
                return my_ÜresDominóhelySzíne;
            }
            set
            {
                my_ÜresDominóhelySzíne = value;
            }
        }


        //Sikerlistát akarunk-e?        
        static public bool _SikerlistaHasználata
        {
            get
            {
                return my_SikerlistaHasználata;
            }
            set
            {
                my_SikerlistaHasználata = value;
            }
        }

        //Sikerlista értékelésének módja.
        static public SikerlistaÉrtékelésénekMódja _SikerlistaÉrtékelésénekMódja
        {
            get
            {
                return my_SikerlistaÉrtékelésénekMódja;
            }
            set
            {
                my_SikerlistaÉrtékelésénekMódja = value;
            }
        }

        //Sikerlista megjelenítése.
        static public SikerlistaMegjelenítése _SikerlistaMegjelenítése
        {
            get
            {
                return my_SikerlistaMegjelenítése;
            }
            set
            {
                my_SikerlistaMegjelenítése = value;
            }
        }


        //Szódominólista engedélyezett szókészletek kezelése.
        static public string[] SzódominóEngedélyezettSzókészletek
        {
            // Returns the stored array reference, or null if none was ever assigned.
            get
            {
                return mySzódominóEngedélyezettSzókészletek;
            }
            set
            {
                mySzódominóEngedélyezettSzókészletek = value;
            }
        }

        //Szódominólista automatikus szintemelésének engedélyezése.
        static public bool SzódominóAutomatikusSzintemelésEngedélyezése
        {
            get
            {
                return mySzódominóAutomatikusSzintemelésEngedélyezése;
            }
            set
            {
                mySzódominóAutomatikusSzintemelésEngedélyezése = value;
            }
        }



        //Szódominólista alapnehézségi szintje.
        static public int SzódominóAlapNehézségiSzint
        {
            get
            {
                return mySzódominóAlapNehézségiSzint;
            }
            set
            {
                mySzódominóAlapNehézségiSzint = value;
            }
        }

        //Focidominó tartalékában lévő labdák száma.
        static public int FociTartalékLabdaSzám
        {
            // Returns 5 until another value is stored.
            get
            {
                return myFociTartalékLabdaSzám;
            }
            set
            {
                myFociTartalékLabdaSzám = value;
            }
        }

        //Focidominón egy időben lévő labdák száma.
        static public int FociLabdákSzámaAPályán
        {
            // Returns 0 until set, as does FociKapuSzám.
            get
            {
                return myFociLabdákSzámaAPályán;
            }
            set
            {
                myFociLabdákSzámaAPályán = value;
            }
        }

        //Kapuk száma.
        static public int FociKapuSzám
        {
            get
            {
                return myFociKapuSzám;
            }
            set
            {
                myFociKapuSzám = value;
            }
        }

        //Használható betűk viszonyszáma.
        static public string[] FociHasználhatóBetűkListája
        {
            // Like the other arrays, it is null until assigned and shared by reference with every
            // caller.
            get
            {
                return myFociHasználhatóBetűkListája;
            }
            set
            {
                myFociHasználhatóBetűkListája = value;
            }
        }


        //Focidominó sebességének minimuma.
        static public double FociSebességMinimum
        {
            get
            {
                // The value is fixed at 0.4, with no setter.
                return 0.4;
            }
        }


        //Betűdominó használható betűinek viszonyszáma.
        static public string[] BetűdominóHasználhatóBetűkListája
        {
            get
            {
                return myBetűdominóHasználhatóBetűkListája;
            }
            set
            {
                myBetűdominóHasználhatóBetűkListája = value;
            }
        }



        //Betűdominó saját betűkészlete.
        static public string[] BetűdominóSajátBetűkészlet
        {
            get
            {
                return myBetűdominóSajátBetűkészlet;
            }
            set
            {
                myBetűdominóSajátBetűkészlet=value;
            }
        }


        //Betűdominó véletlen betűkészlet.
        static public bool BetűdominóVéletlenBetűkészlet
        {
            get
            {
                return myBetűdominóVéletlenBetűkészlet;
            }
            set
            {
                myBetűdominóVéletlenBetűkészlet = value;
            }
        }


        //Dominó hangeffektek használata.
        static public bool DominóHangeffektekHasználata
        {
            get
            {
                return myDominóHangeffektekHasználata;
            }
            set
            {
                myDominóHangeffektekHasználata = value;
            }
        }


        //A versenysáv beállításai.

        //Leosztások kezdeti száma.
        static public decimal HurraLeosztásokSzáma
        {
            // Decimal, with a default of 30.
            get
            {
                return myHurraLeosztásokSzáma;
            }
            set
            {
                myHurraLeosztásokSzáma = value;
            }
        }
        
        //A sáv kezdeti sebessége.
        static public decimal HurraSebesség
        {
            get
            {
                return myHurraSebesség;
            }
            set
            {
                myHurraSebesség = value;
            }
        }

        //A gyorsulási érték.
        static public decimal HurraGyorsulás
        {
            // ProgressLine.Gyorsít casts this value to int, dropping any fraction, and shortens
            // its interval by that many percent. The default 10 gives a factor of 1 − 10/100 =
            // 0.9, so a 10 s interval becomes 9 s.
            get
            {
                return myHurraGyorsulás;
            }
            set
            {
                myHurraGyorsulás = value;
            }
        }


        //A lassulási érték.
        static public decimal HurraLassulás
        {
            // ProgressLine.Lassít applies the same int cast and lengthens its interval by this
            // many percent. The default 20 gives a factor of 1.2, so 10 s becomes 12 s.
            get
            {
                return myHurraLassulás;
            }
            set
            {
                myHurraLassulás = value;
            }
        }

        //A versenysáv mérete.
        static public decimal HurraAblakMérete
        {
            // Decimal, with a default of 95.
            get
            {
                return myHurraAblakMérete;
            }
            set
            {
                myHurraAblakMérete = value;
            }
        }




        //Árasztómozaik beállítások
        
        //Játéktábla mérete.
        static public Size ÁrasztóJátéktáblaMérete
        {
            // Size.Empty until set.
            get
            {
                return myÁrasztóJátéktáblaMérete;
            }
            set
            {
                myÁrasztóJátéktáblaMérete = value;
            }
        }

        //Betűkészlet mérete.
        static public int ÁrasztóBetűkészletMérete
        {
            // 0 until set.
            get
            {
                return myÁrasztóBetűkészletMérete;
            }
            set
            {
                myÁrasztóBetűkészletMérete = value;
            }
        }


        //Árasztó használható betűkészlete.
        static public string[] ÁrasztóHasználhatóBetűkKészlete
        {
            get
            {
                return myÁrasztóHasználhatóBetűkKészlete;
            }
            set
            {
                myÁrasztóHasználhatóBetűkKészlete = value;
            }
        }


        //Reklám a végén.
        static public bool ReklámAVégén
        {
            // Program.Main reads this once the main window has closed; when it is true, Main
            // starts a process for a fixed web address.
            get
            {
                return myReklámAVégén;
            }
            set
            {
                myReklámAVégén = value;
            }
        }


        //Utolsó zenecím.
        static public string UtolsóHang
        {
            // Null until a title is stored.
            get
            {
                return myUtolsóHang;
            }
            set
            {
                myUtolsóHang = value;
            }
        }




    }
}
