/*
 * Declares the enumerations shared across the TelveNo namespace. They cover game kinds, domino
 * orientation, goal states, leaderboard scoring, display and sort order, alphabet and squaring
 * choices, numeral cases, bulk checkbox actions, congratulation styles and domino half display
 * kinds. None of them holds logic.
 */
using TelveNo;
using System.Windows.Forms;
using System.Security;

namespace TelveNo
{
    /// <summary>
    /// Members take implicit values from zero in declaration order (SzóDominó is 0, BetűDominó is
    /// 4), so reordering any of these enums changes every stored or cast integer value.
    /// </summary>
    public enum EnumJátékTípusok
    {
        SzóDominó,
        SzóKépDominó,
        TitkosírásDominó,
        KépDominó,
        BetűDominó
    }

    public enum EnumDominóHelyzet
    {
        ElsőSzóBalra,
        ElsőSzóFel,
        ElsőSzóJobbra,
        ElsőSzóLe
    }

    public enum FociKapuÁllapotok
    {
        Semleges,
        Jó,
        Rossz
    }


    public enum SikerlistaÉrtékelésénekMódja
        {
	        PontszámAlapján,
	        IdőeredményAlapján
         }

    public enum SikerlistaMegjelenítése
        {
            Mindig,
            CsakHaAzEredménySzerepelASikerlistában
        }

    public enum SikerlistaRendezésiSorrend
        {
	        ANagyobbAJobb,
	        AKisebbAJobb
        }

    public enum ABCTípusok
        {
            Teljes,
            Szűkített,
            Egyjegyű
        }

    public enum NégyzetesítésTípusok
        {
	        Kisebbre,
	        Nagyobbra
        }

    public enum enumSzámnevekEsetei
        {
	        alapeset,
	        alapesetNévelővel,
	        tárgyeset,
	        tárgyesetNévelővel,
	        határozó,
	        sorszámnév,
	        nálnél
        }

    public enum enumCheckBoxKijelölésTípusok
        {
            MindentKijelöl,
            MindenKijelöléstTöröl,
            KijelöléstMegfordít
        }

    public enum enumGratulációTípusok
        {
            SzövegÉsGratulálóPanel,
            CsakSzöveg,
            CsakZörej,
            Semmi
        }

    /// <summary>
    /// ClassSzóÉsKép stores and copies this value, but neither its word lookup nor its image lookup
    /// reads it.
    /// </summary>
    public enum enumDominóFélKijelzőTípus
       { 
           szöveg,kép 
       }
}
