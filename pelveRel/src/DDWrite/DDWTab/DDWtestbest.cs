/*
 * Defines the testbest table for DDW000 with key tbidnr, mandant field tbmankey bound to the
 * active mandant, and fourteen fields. It sets elBerNichtDefiniert instead of an edit dialog, then
 * calls fInit. fInitFilter can narrow the table to one tbidnr.
 */
using pelveRel.DDFactory;

namespace pelveRel.DDWrite.DDWTab
{
	internal sealed class DDWtestbest : DDW000
    {
		public DDWtestbest()
        {
			// Name der Datenbankto ->Tabelle

			// Hier muss die Tabelle-Property im Basis-Klasse DDW000 überschrieben werden
			this.ecDbTabName = "testbest";

			// Primärschlüsselfelder (WHERE)
			this.ecPrimKeyFeldName1 = "tbidnr";

			// Feldname des Mandantenfeldes -> manchmal muss es überschrieben werden
			this.ecManKeyFeldName = "tbmankey";

			// Mandantenfeldwert
			this.enManKeyWert = ExeStart.DDman.nAktiverMandant;

			// enManKeyWert is set above so the tbmankey definition can pass it; moving that
			// assignment below this list would pass whatever value enManKeyWert held before.
			DDtabFelderDef myFelder = new DDtabFelderDef();

			myFelder.Add("tbidnr", new DDfeldDef("I", 0, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "ael"));
			// The limit string is built once, at construction: "999999999." followed by the result
			// of Extensions.Truncate on "9999" with ExeStart.DDve._ve002MaxZulDezimalst. Later
			// changes to that setting do not reach this definition.
			myFelder.Add("tbmenge", new DDfeldDef("N", 0, 0, 0, 0, "G0", false, 0, -1, false, false, false, false, "", false, false, "999999999." + Extensions.Truncate("9999", ExeStart.DDve._ve002MaxZulDezimalst)));
			myFelder.Add("tbdatum", new DDfeldDef("D", 0, 0, 0, 0, "NE", false, 0, -1));
			myFelder.Add("tbrdatum", new DDfeldDef("D", 0, 0, 0, 0, "NE", false, 0, -1));
			// Bearbeiter (wird abweichend von der IDB im XML gespeichert)
			myFelder.Add("tbbeakz", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kobea"));
			// kobname and arben are the only fields passing true in the sixteenth slot.
			myFelder.Add("kobname", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, true));
			myFelder.Add("tbwszeit", new DDfeldDef("C", 4, 0, 0, 0, "ZEIT", false, 0, -1));
			myFelder.Add("tbnotizen", new DDfeldDef("M", 0, 0, 0, 0, "", false, 0, -1));
			myFelder.Add("tbsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, true));
			myFelder.Add("tbmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, enManKeyWert, false, false, false, false, ""));
			myFelder.Add("tbzeit", new DDfeldDef("C", 4, 0, 0, 0, "ZEIT", false, 0, -1));
			myFelder.Add("tbwsname", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1));
			myFelder.Add("tbwsdatum", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1));
			myFelder.Add("arben", new DDfeldDef("C", 150, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, true));

			// Hier muss die eField-Property im Basis-Klasse DDW000 überschrieben werden
			// Feldeigenschaften
			this.eFelder = myFelder;

			// Set before fInit in place of an elBerEdit_Main assignment.
			this.elBerNichtDefiniert = true;

			// Hier muss noch die Initialisierung und die Standard-Filter berechnet werden
			this.fInit();
		}

        public override void fInitFilter(string cFilterWert, string cFilterWert2)
        {
            // Same rule as the AELQUAL filter: "15" filters tbidnr on "15", while "0", "-3" or
            // "abc" set nothing.
            if (int.TryParse(cFilterWert, out var filterInt) && filterInt > 0)
            {
                this.ecZusatzFilterFeldName = "tbidnr";
                this.ecZusatzFilterFeldWert = cFilterWert;
                this.eFelder[this.ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
                this.eFelder[this.ecZusatzFilterFeldName].ecZusatzFilterWert = this.ecZusatzFilterFeldWert;
            }
        }
    }

}
