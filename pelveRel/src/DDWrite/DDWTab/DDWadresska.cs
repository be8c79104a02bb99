/*
 * Describes table adresska for DDW000 updates: key columns kknummer and kklfdnr plus one
 * 10-character text column, collected in eFelder and prepared by fInit at the end of the
 * constructor.
 */
namespace pelveRel.DDWrite.DDWTab;

/// <summary>
/// Datawindow für Update Tabelle adresska
/// </summary>
internal sealed class DDWadresska : DDW000
{

    /// <summary>
    /// Ctor
    /// </summary>
    public DDWadresska()
    {
        this.ecDbTabName = "adresska";
        // The key names are the same as in kundenka, but no ecManKeyFeldName is set here, so this
        // table has no mankey column.
        this.ecPrimKeyFeldName1 = "kknummer";
        this.ecPrimKeyFeldName2 = "kklfdnr";
        var d = new DDtabFelderDef();
        d.Add("kknummer", new DDfeldDef("I", 0, 0, 0, 0, "G0", true, 1, -1, false, false, false, false, "", false, false));
        d.Add("kklfdnr", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 2, -1, false, false, false, false, "", false, false));
        d.Add("kkkat", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        this.eFelder = d;
        this.fInit();
    }//sub new


}//class
