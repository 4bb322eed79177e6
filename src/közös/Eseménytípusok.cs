/*
 * Declares event kinds and the filters for which events an HTML history lists.
 */
namespace közös
{
    public enum Eseménytípus_enum
    {
        JóMegfejtés,
        Hiba,
        Semleges
    }

    public enum MegjelenítendőEsemények_enum
    {
        Minden,
        CsakJó,
        CsakHibás
    }
}
