/*
 * Defines table kundenan for DDW000 with a three-part key: krnummer, krlfdnr and the mankey column
 * krmankey fixed to DDman.nKunden. The columns mix the "I", "C", "L" and "D" types. Two "I"
 * columns carry "BIT", krverknr names "kobea" in its fourteenth argument, and the last four
 * columns form time and user pairs. The finished list goes to eFelder, and fInit runs last.
 */
using ExeStart;

namespace pelveRel.DDWrite.DDWTab;

/// <summary>
/// Datawindow für Update Tabelle kundenan
/// </summary>
internal sealed class DDWkundenan : DDW000
{
    /// <summary>
    /// Ctor
    /// </summary>
    public DDWkundenan()
    {
        this.ecDbTabName = "kundenan";
        this.ecPrimKeyFeldName1 = "krnummer";
        this.ecPrimKeyFeldName2 = "krlfdnr";
        this.ecManKeyFeldName = "krmankey";
        // This is set before the list because krmankey takes enManKeyWert as its ninth argument
        // when it is constructed.
        this.enManKeyWert = DDman.nKunden;
        var d = new DDtabFelderDef();
        d.Add("krnummer", new DDfeldDef("I", 0, 0, 0, 0, "G0", true, 1, -1, false, false, false, false, "", false, false));
        // This is the second key column, in position 2, yet it passes false as the seventh
        // argument, where krnummer and krmankey pass true.
        d.Add("krlfdnr", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 2, -1, false, false, false, false, "", false, false));
        d.Add("krmankey", new DDfeldDef("I", 0, 0, 0, 0, "G0", true, 3, this.enManKeyWert, false, false, false, false, "", false, false));
        d.Add("krakenn", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kradnummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("krmwstkz", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("krustid", new DDfeldDef("C", 15, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("krnoaktiv", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("krdirekt", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("krvershin", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        // This is the only column in this table with a non-empty fourteenth argument.
        d.Add("krverknr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kobea", false, false));
        d.Add("krdreigene", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("krdrkeindr", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("krdremail", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("krdr2art", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("krdr2form", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("krdr2adr", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("krdr2fname", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        // kreingtime and kraendtime are the only columns with true in the eleventh and twelfth
        // argument respectively; their paired user columns carry no flag.
        d.Add("kreingtime", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, true, false, "", false, false));
        d.Add("kreinguser", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kraendtime", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, true, "", false, false));
        d.Add("kraenduser", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        // fInit is called after eFelder is assigned, so the column list it works with is complete.
        this.eFelder = d;
        fInit();
    }//sub new


}//class
