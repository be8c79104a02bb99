/*
 * Defines table kunden2 for DDW000 write operations. The constructor sets the table name, one key
 * column and the mankey column with its fixed value DDman.nKunden. It then builds the column list
 * and passes it through eFelder to fInit. Apart from the two key columns, every column is plain
 * data: text columns with their length in the second argument, one "D" column and a run of "I"
 * columns, all with false flags and -1 as ninth argument.
 */
using ExeStart;

namespace pelveRel.DDWrite.DDWTab;

/// <summary>
/// Datawindow für Update Tabelle kunden2
/// </summary>
internal sealed class DDWkunden2 : DDW000
{
    /// <summary>
    /// Ctor
    /// </summary>
    public DDWkunden2()
    {
        this.ecDbTabName = "kunden2";
        this.ecPrimKeyFeldName1 = "kunummer";
        this.ecManKeyFeldName = "kumankey";
        // This is assigned before the field list because the kumankey definition below copies it
        // as its ninth argument. If it were moved after that line, the column would receive
        // whatever enManKeyWert held before.
        this.enManKeyWert = DDman.nKunden;
        var d = new DDtabFelderDef();
        // The two key columns pass "G0", true and their positions 1 and 2 as arguments six to
        // eight; all other columns pass "", false and 0 there.
        d.Add("kunummer", new DDfeldDef("I", 0, 0, 0, 0, "G0", true, 1, -1, false, false, false, false, "", false, false));
        d.Add("kumankey", new DDfeldDef("I", 0, 0, 0, 0, "G0", true, 2, this.enManKeyWert, false, false, false, false, "", false, false));
        d.Add("kuausk", new DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kuausd", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kugesf", new DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kugesi", new DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kugfue", new DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kumita", new DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kuzahl", new DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kustka", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kusove", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kuumsa", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kulagb", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kukrli", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kuanzmit", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kuwzweig", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        // Seven five-character kuemailkz columns follow, and they differ only in their name
        // suffix.
        d.Add("kuemailkza", new DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kuemailkzba", new DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kuemailkzbl", new DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kuemailkzf", new DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kuemailkzg", new DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kuemailkzl", new DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        d.Add("kuemailkzm", new DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
        // eFelder must be filled before fInit, which is called last so that the table name, keys
        // and columns are already in place when it runs.
        this.eFelder = d;
        fInit();
    }//sub new


}//class
