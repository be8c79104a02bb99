/*
 * Defines table lief for DDW000 with key lfnummer and mankey lfmankey fixed to DDman.nLief, plus
 * SQL expressions that supply a display name.
 */
using ExeStart;

namespace pelveRel.DDWrite.DDWTab;

/// <summary>
/// Datawindow für Update Tabelle lief
/// </summary>
internal sealed class DDWlief : DDW000
{

    /// <summary>
    /// Ctor
    /// </summary>
    public DDWlief()
    {
        this.ecDbTabName = "lief";
        this.ecPrimKeyFeldName1 = "lfnummer";
        this.ecManKeyFeldName = "lfmankey";
        this.enManKeyWert = DDman.nLief;
        this.ecGetNameFeld = "adname2 as xFeldName";
        // This joins the number and the name into one string. For example, lfnummer 4711 and
        // adname2 "Muster  " give "4711 - Muster", with trailing blanks trimmed and the result
        // cast to VARCHAR(200).
        this.ecGetNameFeldPlus = "CAST(CAST(lfnummer as VARCHAR(10)) + ' - ' + RTRIM(adname2) as VARCHAR(200))";
        var d = new DDtabFelderDef();
        d.Add("lfnummer", new DDfeldDef("I", 0, 0, 0, 0, "G0", true, 1, -1, false, false, false, false, "", false, false));
        d.Add("lfmankey", new DDfeldDef("I", 0, 0, 0, 0, "G0", true, 2, this.enManKeyWert, false, false, false, false, "", false, false));
        this.eFelder = d;
        this.fInit();
    }//sub new


}//class
