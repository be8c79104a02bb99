/*
 * Sets up the table writer for "aelaufllager". The rows have a three-part primary key (aulidnr,
 * aullandkz, aullager), are scoped by the mandant column aulmankey, and carry an integer aulprio.
 * The constructor fills the DDW000 settings and field definitions, then calls fInit. fInitFilter
 * can afterwards narrow the table to one aulidnr.
 */
using ExeStart;

namespace pelveRel.DDWrite.DDWTab
{
	internal sealed class DDWaelaufllager : DDW000
	{
		public DDWaelaufllager()
		{
			ecDbTabName = "aelaufllager";
			ecPrimKeyFeldName1 = "aulidnr";
			ecPrimKeyFeldName2 = "aullandkz";
			ecPrimKeyFeldName3 = "aullager";
			ecManKeyFeldName = "aulmankey";
			// The mandant is read once, when the object is built. The aulmankey definition below
			// receives this value where the other fields pass -1.
			enManKeyWert = ExeStart.DDman.nAktiverMandant;
			DDtabFelderDef dDtabFelderDef = new DDtabFelderDef();
			dDtabFelderDef.Add("aulidnr", new DDfeldDef("I", 0, 0, 0, 0, "", bFixeLaenge: false, 1, -1, bOhneExport: false, bOhneImport: false, bOhneReport: false, bOhneSuche: false, "ael", bDateiRelevant: false, bvalReqD: false, "", "", -1, bIdentFeld21: false));
			dDtabFelderDef.Add("aulmankey", new DDfeldDef("I", 0, 0, 0, 0, "", bFixeLaenge: false, 2, enManKeyWert, bOhneExport: false, bOhneImport: false, bOhneReport: false, bOhneSuche: false, "", bDateiRelevant: false, bvalReqD: false, "", "", -1, bIdentFeld21: false));
			dDtabFelderDef.Add("aullandkz", new DDfeldDef("C", 3, 0, 0, 0, "", bFixeLaenge: false, 3, -1, bOhneExport: false, bOhneImport: false, bOhneReport: false, bOhneSuche: false, "kolandkz", bDateiRelevant: false, bvalReqD: false, "", "", -1, bIdentFeld21: false));
			dDtabFelderDef.Add("aullager", new DDfeldDef("C", 10, 0, 0, 0, "", bFixeLaenge: false, 4, -1, bOhneExport: false, bOhneImport: false, bOhneReport: false, bOhneSuche: false, "", bDateiRelevant: false, bvalReqD: false, "", "", -1, bIdentFeld21: false));
			dDtabFelderDef.Add("aulprio", new DDfeldDef("I", 0, 0, 0, 0, "", bFixeLaenge: false, 0, -1, bOhneExport: false, bOhneImport: false, bOhneReport: false, bOhneSuche: false, "", bDateiRelevant: false, bvalReqD: false, "99", "", -1, bIdentFeld21: false));
			// eFelder is assigned before fInit runs, so the field definitions are in place when
			// the base setup executes.
			eFelder = dDtabFelderDef;
			elBerEdit_Main = true;
			fInit();
		}

		public override void fInitFilter(string cFilterWert, string cFilterWert2)
		{
			// Only a value that parses as an int sets the filter, and it is stored in canonical
			// form: " 042 " becomes "42". Non-numeric input leaves any earlier filter settings
			// untouched.
			if (int.TryParse(cFilterWert, out var result))
			{
				ecZusatzFilterFeldName = "aulidnr";
				ecZusatzFilterFeldWert = result.ToString();
				// The filter is stored both on the writer and on the aulidnr field definition,
				// where it is also marked mandatory.
				eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
				eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
			}
		}
	}
}
