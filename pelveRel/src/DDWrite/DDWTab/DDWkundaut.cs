/*
 * Defines table kundaut for DDW000: key kskdnummer, mankey column ksmankey fixed to DDman.nKunden,
 * one 40-character text column and xsatzid, followed by fInit once everything is assigned.
 */
using ExeStart;

namespace pelveRel.DDWrite.DDWTab;

/// <summary>
/// Datawindow für Update Tabelle kundaut
/// </summary>
internal sealed class DDWkundaut : DDW000
{
    /// <summary>
    /// Ctor
    /// </summary>
    public DDWkundaut()
    {
        this.ecDbTabName = "kundaut";
        this.ecPrimKeyFeldName1 = "kskdnummer";
        this.ecManKeyFeldName = "ksmankey";
        // This has to be set before the field list, because the ksmankey definition copies
        // enManKeyWert as its ninth argument when it is built.
        this.enManKeyWert = DDman.nKunden;
        var d = new DDtabFelderDef();
        d.Add("kskdnummer", new DDfeldDef("I", 0, 0, 0, 0, "G0", true, 1, -1, false, false, false, false, "", false, false));
        d.Add("ksmankey", new DDfeldDef("I", 0, 0, 0, 0, "G0", true, 2, this.enManKeyWert, false, false, false, false, "", false, false));
        d.Add("ksauto", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, true, false, false, false, "", false, false));
        this.eFelder = d;
        fInit();
    }//sub new


}//class
