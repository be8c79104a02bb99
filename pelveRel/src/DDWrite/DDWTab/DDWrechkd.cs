/*
 * Describes the RECHKD table for DDW000. The constructor sets the table name, the key xsatzid, a
 * separate ecManKeyFeldName and the full column list, and then calls fInit. The class has no
 * methods of its own, so all access goes through inherited members driven by these settings. Field
 * names are plain strings that must match the table's columns exactly, and the type letters used
 * here are I, C, D and M.
 */
using fenvoBex;
using garraTro;
using dnI18n;
using zaldeTra;


namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// klasse als BusinessObjekt 
    /// </summary>
    internal sealed class DDWrechkd : DDW000
    {
        /// <summary>
        /// Konstruktor mit Angabe der Datenbanktabellenfelder usw
        /// </summary>
        public DDWrechkd()
        {
            ecDbTabName = "RECHKD";  // *** --> ANPASSEN

            // *** --> ANPASSEN
            ecPrimKeyFeldName1 = "xsatzid"; // Feldname falls Tabelle einen 1-Feldkey (autom. erzeugter Xsatzid-Key) hat; falls 2 Felder (inArbeit) im Key dann ohne XSATZID
            // bdmankey is named as ecManKeyFeldName in addition to the primary key. It is declared
            // below as an ordinary int column, so nothing in this definition ties its value to
            // xsatzid.
            ecManKeyFeldName = "bdmankey";

            // FELDLISTE aufbauen
            var oFelder = new DDtabFelderDef();

            // *** --> ANPASSEN
            oFelder.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, true, false, false, false, "", false, false));
            // The key column xsatzid above is the only one with 1 in the eighth argument and true
            // in the tenth. bdmankey and every following column use 0 and false there.
            oFelder.Add("bdmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            // Type/number pairs come at three levels: bdbeltyp/bdbelnr, bdubeltyp/bdubelnr and
            // bduubeltyp/bduubelnr. Each type is one character long, and the third pair is
            // declared in reverse order further down.
            oFelder.Add("bdbeltyp", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdbelnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdubeltyp", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdubelnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdustatkz", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdudatum", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdtext", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdtextkund", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdbestdat", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdvanummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdvartnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdversart", new DDfeldDef("C", 70, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            // bdzusatzt is the only M column in these table definitions and the only one with -1
            // in place of a length.
            oFelder.Add("bdzusatzt", new DDfeldDef("M", -1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdabnummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdbelid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bduubelnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bduubeltyp", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bduudatum", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdapvers", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            // bdbestnr is a 40-character text column, while the other columns in this table ending
            // in nr are int.
            oFelder.Add("bdbestnr", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdextref1", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdextref2", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdextref3", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            // bdwartzykl, bdwartjahr and bdwartper are int, while bdwartvon and bdwartbis that
            // follow are D columns.
            oFelder.Add("bdwartzykl", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdwartjahr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdwartper", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdwartvon", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdwartbis", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bdliefdat", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            // bdbestzeit is stored as 4 characters rather than as a D or T column, like adwszeit
            // in the adressen table.
            oFelder.Add("bdbestzeit", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            // ***

            eFelder = oFelder;

            // fInit is called only after eFelder and the key settings are assigned, the same order
            // every table class here keeps.
            fInit();
        }
    }
}
