/*
 * Defines table kundenka for DDW000: keys kknummer and kklfdnr, mankey kkmankey fixed to
 * DDman.nKunden, a 15-character text column and one "I" column, then fInit.
 */
using ExeStart;

namespace pelveRel.DDWrite.DDWTab;

/// <summary>
/// Datawindow für Update Tabelle kundenka
/// </summary>
internal sealed class DDWkundenka : DDW000
{
    /// <summary>
    /// Ctor
    /// </summary>
    public DDWkundenka()
    {
        this.ecDbTabName = "kundenka";
        this.ecPrimKeyFeldName1 = "kknummer";
        this.ecPrimKeyFeldName2 = "kklfdnr";
        this.ecManKeyFeldName = "kkmankey";
        this.enManKeyWert = DDman.nKunden;
        var d = new DDtabFelderDef();
        d.Add("kknummer", new DDfeldDef("I", 0, 0, 0, 0, "G0", true, 1, -1, false, false, false, false, "", false, false));
        // Unlike the mankey columns of the other customer tables, kkmankey uses "GG0" like
        // kklfdnr. It takes position 2, so kklfdnr moves to position 3.
        d.Add("kkmankey", new DDfeldDef("I", 0, 0, 0, 0, "GG0", true, 2, this.enManKeyWert, false, false, false, false, "", false, false));
        d.Add("kklfdnr", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 3, -1, false, false, false, false, "", false, false));
        d.Add("kkkat", new DDfeldDef("C", 15, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kkvkber", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        this.eFelder = d;
        fInit();
    }//sub new


}//class
