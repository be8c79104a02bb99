/*
 * Describes the FEIERTAG table for the shared DDW000 write layer. The constructor sets the table
 * name and a five-part key, fills eFelder from the static field list, takes the edit flag from
 * ExeStart.DDvbkenn and then calls fInit. The field list can also be built without an instance
 * through DDWfFelderDef. fRowPruefenPlus adds a date-range check on each row.
 */
using dnI18n;
using dnI18n.Properties;
using System;
using System.Data;
#pragma warning disable

namespace pelveRel.DDWrite.DDWTab
{
    /*+-------------------------------------------------------------------------------------------------+
      |                                                                                       DDWfeiertag  |
      +-------------------------------------------------------------------------------------------------+*/
    internal sealed class DDWfeiertag : DDW000
    {

        public DDWfeiertag() : base()
        {
            // The key order fdatumv, fdatumb, flandkz, fplzvon, fplzbis matches the values 1 to 5
            // passed as the eighth argument of the field definitions below, while fname carries 0
            // there.
            ecDbTabName = "FEIERTAG"; ecPrimKeyFeldName1 = "fdatumv"; ecPrimKeyFeldName2 = "fdatumb"; ecPrimKeyFeldName3 = "flandkz"; ecPrimKeyFeldName4 = "fplzvon"; ecPrimKeyFeldName5 = "fplzbis";

            // eFelder comes from the static DDWfFelderDef, which builds a new DDtabFelderDef on
            // every call, so each caller gets its own list.
            eFelder = DDWfFelderDef();
            elBerEdit_Main = ExeStart.DDvbkenn._vb_feiertag;
            fInit();
        }

        public static DDtabFelderDef DDWfFelderDef()
        {
            var _lFelder = new DDtabFelderDef();
            _lFelder.Add("fdatumv", new DDfeldDef("D", 0, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("fdatumb", new DDfeldDef("D", 0, 0, 0, 0, "NE", false, 2, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("flandkz", new DDfeldDef("C", 3, 0, 0, 0, "", false, 3, -1, false, false, false, false, "kolandkz", false, false, "", "", -1, false));
            _lFelder.Add("fplzvon", new DDfeldDef("C", 10, 0, 0, 0, "", false, 4, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("fplzbis", new DDfeldDef("C", 10, 0, 0, 0, "", false, 5, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("fname", new DDfeldDef("C", 80, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            return _lFelder;
        }

        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {

            var oPrLis = new DDretPruefListe();
            string lszFeld = "";
            lszFeld = "fdatumv";
            // Rejects a row whose start date lies after its end date, or whose span exceeds 100
            // days. For example, 1 Jan to 10 Apr of a non-leap year is 99 days and passes, 1 Jan
            // to 15 Apr is 104 and fails, and exactly 100 still passes. Both cases report the
            // error on fdatumv.
            if ((DateTime)oRow["fdatumv"] > (DateTime)oRow["fdatumb"] || ((DateTime)oRow["fdatumb"] - (DateTime)oRow["fdatumv"]).TotalDays > 100) { oPrLis.fAddFeldFehlerText(ecDbTabName, lszFeld,mellaVio.Properties.Resources._tsg_449); }
            return oPrLis;
        }

    }



}
