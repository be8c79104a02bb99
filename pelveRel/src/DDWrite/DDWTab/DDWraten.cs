/*
 * Describes the raten table for DDW000 with the key craNummer and three more fields. After
 * loading, fTableKalkulieren fills a computed column in each row.
 */
using pelveRel.Linq;
using System;
using System.Data;

namespace pelveRel.DDWrite.DDWTab
{
    class DDWraten : DDW000
    {
        public DDWraten()
        {
            ecDbTabName = "raten";
            ecPrimKeyFeldName1 = cDBFelder.craNummer;
            //------------------------
            DDtabFelderDef xFelder = new DDtabFelderDef();
            xFelder.Add(cDBFelder.craNummer, new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.craAnzRat, new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.craAufSchl, new DDfeldDef("N", 7, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.craEfZins, new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            //------------------
            eFelder = xFelder;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_eva;

            fInit();
        }



        /// <summary>
        /// Each row gets craAnzRat times craAufSchl, rounded to two decimals with midpoints away
        /// from zero, in the cTrApreisa column. For example, 3 × 0.335 = 1.005 becomes 1.01, where
        /// banker's rounding would give 1.00. A DBNull in either source column makes the conversion
        /// throw.
        /// </summary>
        protected override void fTableKalkulieren(DataTable oTable)
        {
            // Alle Rows
            oTable.ReplaceAll(oRow =>
            {
                // Inhalt ersetzen
                oRow.SetField(cDBFelder.cTrApreisa, Math.Round(Convert.ToDecimal(oRow[cDBFelder.craAnzRat]) * oRow.Field<decimal>(cDBFelder.craAufSchl), 2, MidpointRounding.AwayFromZero));
            }, null);
        }
    }
}
