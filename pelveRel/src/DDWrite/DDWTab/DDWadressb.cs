/*
 * Describes the adressb table to the DDW000 base. The constructor sets the table name and a
 * two-column key, builds a DDtabFelderDef with one DDfeldDef per column, hands it over as eFelder
 * and only then calls fInit. The class adds no methods of its own, so all reading and writing goes
 * through inherited members that work from this definition. Each DDfeldDef starts with a type
 * letter, and for the C columns the second argument is the length, for example 50 for abbank.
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
    internal sealed class DDWadressb : DDW000
    {
        /// <summary>
        /// Konstruktor mit Angabe der Datenbanktabellenfelder usw
        /// </summary>
        public DDWadressb()
        {
            ecDbTabName = "adressb";  // *** --> ANPASSEN

            // *** --> ANPASSEN
            //     Bei 2 Felder unter den 2 folgenden muss der 2te Feldname angegeben sein
            //       (bei Tabellen die nur den autom. erzeugten XSATZID-Key haben, muss hier XSATZID angegeben sein
            ecPrimKeyFeldName1 = "abnummer"; // Feldname falls Tabelle einen 1-Feldkey (autom. erzeugter Xsatzid-Key) hat; falls 2 Felder (inArbeit) im Key dann ohne XSATZID
            // The key is abnummer plus ablfdnr, and the field list marks the same two columns with
            // 1 and 2 in the eighth argument, so both places have to be changed together if the
            // key changes.
            ecPrimKeyFeldName2 = "ablfdnr";

            // FELDLISTE aufbauen
            var oFelder = new DDtabFelderDef();

            // *** --> ANPASSEN
            oFelder.Add("abnummer", new DDfeldDef("I", 0, 0, 0, 0, "G0", true, 1, -1, false, false, false, false, "", false, false));
            // ablfdnr keeps the G0 format of abnummer but has false in the seventh argument, which
            // in this list is true only for abnummer.
            oFelder.Add("ablfdnr", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 2, -1, false, false, false, false, "", false, false));
            oFelder.Add("abbank", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("abkonto", new DDfeldDef("C", 15, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("abblz", new DDfeldDef("C", 12, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("abtel", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("abfax", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("abanspr", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            // ablast, abueberw and abscheck are int columns carrying BIT in the sixth argument,
            // unlike the other int columns such as absnrlen or abskto.
            oFelder.Add("ablast", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("abueberw", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("absnrletzt", new DDfeldDef("N", 15, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("absnrlen", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("abinh", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("abscheck", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false));
            // abhbetrag is the only column here with a nonzero third argument (15, 2), while
            // absnrletzt has the same type letter and length but 0 there.
            oFelder.Add("abhbetrag", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("abhbetpro", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("abzweck", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("abiban", new DDfeldDef("C", 34, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("abswift", new DDfeldDef("C", 11, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("abskto", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("abmandat", new DDfeldDef("C", 35, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("abmanddat", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("aberstla", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("abci", new DDfeldDef("C", 35, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("abwaeh", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            // abpaypal has length 254, the longest C column in this table. Column names are given
            // as plain strings, so any name added here must match the adressb column exactly.
            oFelder.Add("abpaypal", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            // ***

            eFelder = oFelder;

            // fInit runs last, after ecDbTabName, both key names and eFelder are assigned, so
            // anything it derives from them sees the complete table definition.
            fInit();
        }
    }
}
