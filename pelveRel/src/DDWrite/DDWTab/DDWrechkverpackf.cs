/*
 * Describes the rechkverpackf table for DDW000 with the single key bvfsatzid and seven columns. It
 * then sets elBerEditVorhanden to false before calling fInit.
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
    internal sealed class DDWrechkverpackf : DDW000
    {
        /// <summary>
        /// Konstruktor mit Angabe der Datenbanktabellenfelder usw
        /// </summary>
        public DDWrechkverpackf()
        {
            ecDbTabName = "rechkverpackf"; // *** --> ANPASSEN

            // *** --> ANPASSEN
            ecPrimKeyFeldName1 = "bvfsatzid";

            // Feldliste aufbauen
            var oFelder = new DDtabFelderDef();
            oFelder.Add("bvfsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, true, false, false, false, "", false, false));
            oFelder.Add("bvfkpsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            // bvftime and bvfuser have true in the eleventh argument, like updtime in adressen,
            // but bvftime is declared as D here.
            oFelder.Add("bvftime", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, true, false, false, "", false, false));
            oFelder.Add("bvfbea", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bvfuser", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, true, false, false, "", false, false));
            oFelder.Add("bvfbem", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("bvffehler", new DDfeldDef("C", 6, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            // ***

            eFelder = oFelder;
            // Among these tables, only this class sets this flag. It comes before fInit, so it is
            // already false when fInit runs.
            elBerEditVorhanden = false;
            fInit();
        }
    }
}
