/*
 * Configures a DDW000 subclass for the AELQUAL table. The constructor sets the table name, the two
 * key fields, the field definitions, the aqtyp pick list and the edit dialog, and calls fInit only
 * after all of these are set. fInitFilter can restrict the table to one aqidnr. fRowPruefenPlus
 * adds a row check that ties aqvon and aqbis to the value of aqtyp.
 */
using System;
using System.Data;
using dnI18n;

namespace pelveRel.DDWrite.DDWTab
{
	sealed class DDWaelqual : DDW000
	{
		public DDWaelqual()
		{
			// Name der Datenbankto ->Tabelle

			// Hier muss die Tabelle-Property im Basis-Klasse DDW000 überschrieben werden
			ecDbTabName = "AELQUAL";

			// Primärschlüsselfelder (WHERE)
			ecPrimKeyFeldName1 = "aqidnr";
			// The key is composite, so a row is identified by aqidnr together with aqbez; aqbez is
			// also the field named in ecGetNameFeld.
			ecPrimKeyFeldName2 = "aqbez";

			ecGetNameFeld = "aqbez";

			// eFelder must be assigned before the aqtyp list is attached, because that step looks
			// the field up through this.eFelder. fInit comes last so it sees the finished setup.
			DDtabFelderDef myFelder = new DDtabFelderDef();

            // aqidnr I:6
            myFelder.Add("aqidnr", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 1, -1, false, false, false, false, "ael"));

            // aqbez C:150
            myFelder.Add("aqbez", new DDfeldDef("C", 150, 0, 0, 0, "NE", false, 2, -1));

            // aqvon C:100
            myFelder.Add("aqvon", new DDfeldDef("C", 100, 0, 0, 0, "NUM", false, 0, -1));

            // aqbis C:100
            myFelder.Add("aqbis", new DDfeldDef("C", 100, 0, 0, 0, "NUM", false, 0, -1));

            // aqpflicht I:1 BIT
            myFelder.Add("aqpflicht", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1));

            // aqsort I:1
            myFelder.Add("aqsort", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1));

            // xsatzid I:6
            myFelder.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, true, false, false, false, ""));

            // aqtyp C:1
            myFelder.Add("aqtyp", new DDfeldDef("C", 1, 0, 0, 0, "LIST", false, 0, -1));

            // Feldeigenschaften
            this.eFelder = myFelder;



            // Liste im Feld ablegen
            this.eFelder["aqtyp"].eInListStringArray = dnI18n.DDlistCap.ListStringKeysForListCaption["_aQualitAqtyp"];


            // Editdialog hinterlegen
            this.elBerEdit_Main = ExeStart.DDvbkenn._vb_AelQual;


            // Hier muss noch die Initialisierung und die Standard-Filter berechnet werden
            this.fInit();
		}

        public override void fInitFilter(string cFilterWert, string cFilterWert2)
        {
            // Only a string that parses to a positive integer sets the filter; null, text, 0 or
            // negative values leave every filter field untouched. The original string is stored,
            // so "007" passes as 7 but is kept as "007".
            if (int.TryParse(cFilterWert, out var filterInt) && filterInt > 0)
            {
                this.ecZusatzFilterFeldName = "aqidnr";
                this.ecZusatzFilterFeldWert = cFilterWert;
                this.eFelder[this.ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
                this.eFelder[this.ecZusatzFilterFeldName].ecZusatzFilterWert = this.ecZusatzFilterFeldWert;
            }
        }
        protected override DDretPruefListe fRowPruefenPlus(DataRow row)
        {
            var oPrueffehler = new DDfehlerDef();
            var ooListRueck = new DDretPruefListe();

            string cFeldName = "";

            // aqtyp ist ein String; nur "N" (oder leer) bedeutet Numeric

            cFeldName = "aqvon";
            string cAqTyp = row.Field<string>("aqtyp");
            // A missing or empty aqtyp counts as numeric. The comparison with "N" is
            // case-sensitive, so "n" falls into the non-numeric branch.
            if (string.IsNullOrEmpty(cAqTyp))
                cAqTyp = "N"; // "null" ist gleich "N" und damit Numeric !
            if (cAqTyp == "N")
            {
                // Field<string> yields null for DBNull, and int.TryParse fails on it, so an empty
                // aqvon on a numeric row is an error. Each failing check adds its own entry: aqvon
                // "10" with aqbis "x" gives one error, on aqbis.
                if (!int.TryParse(row.Field<string>(cFeldName), out var valueAqvonInt))
                    ooListRueck.fAddFeldFehlerText(ecDbTabName, cFeldName, dnI18n.Properties.Resources._tsg_3140);
            }

            cFeldName = "aqbis";
            if (cAqTyp == "N")
            {
                if (!int.TryParse(row.Field<string>(cFeldName), out var valueAqbisInt))
                    ooListRueck.fAddFeldFehlerText(ecDbTabName, cFeldName, dnI18n.Properties.Resources._tsg_3140);
            }


            cFeldName = "aqvon";
            // For any other aqtyp both bounds must be empty; aqtyp "X" with aqbis "5" gives one
            // error, on aqbis.
            if (cAqTyp != "N" && !row.IsFieldEmpty(cFeldName))
                ooListRueck.fAddFeldFehlerText(ecDbTabName, cFeldName, dnI18n.Properties.Resources._tsg_3416);

            cFeldName = "aqbis";
            if (cAqTyp != "N" && !row.IsFieldEmpty(cFeldName))
                ooListRueck.fAddFeldFehlerText(ecDbTabName, cFeldName, dnI18n.Properties.Resources._tsg_3416);

            return ooListRueck;
        }
    }

}
