/*
 * Describes table bonstaff, sets an edit flag and calls fInit. fRowPruefenPlus enforces that
 * exactly one of bsbbetrag and bsbproz is non-zero, and fInitFilter ties the table to a single
 * bsbstaffkey value given by the caller.
 */
using System.Data;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWbonstaff : DDW000
    {
        public DDWbonstaff()
        {
            ecDbTabName = "bonstaff";
            // In the map below, bsbbetrag is the only field built with positional arguments, so
            // their order must match the DDfeldDef parameter list.
            ecPrimKeyFeldName1 = "xsatzid";

            /// <summary>
            /// Startwerte der Felder
            /// </summary>
            eFelder = new DDtabFelderDef()
            {
                { "xsatzid" , new DDfeldDef(eFeldtype: 'I' , enPrimaerKeyKz: 1, ebNotUpdate: true )} ,
                { "bsbstaffkey" , new DDfeldDef(eFeldtype: 'C', enAnzDezi: 20)} ,
                { "bsbstaffstp" , new DDfeldDef (eFeldtype: 'N', enAnzGanze: 15, enAnzDezi: 2, eSAnzeige: "G0")} ,
                { "bsbbetrag" , new DDfeldDef ('N', 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "99999999.99")} ,
                { "bsbproz" , new DDfeldDef (eFeldtype: 'N', enAnzGanze: 6, enAnzDezi: 2, eSAnzeige: "GG0")}

            };

            elBerEdit_Main = ExeStart.DDvbkenn._vb_BonusProgramme;
            fInit();
        }

        /// <summary>
        /// Same exclusive rule as on aelboni, but without any reverts: 0 with 0, or 2.50 with 1.00,
        /// fails, while 2.50 with 0 passes; the error goes on bsbbetrag.
        /// </summary>
        override protected DDretPruefListe fRowPruefenPlus(System.Data.DataRow oRow)
        {
            DDretPruefListe oRetListe = new DDretPruefListe();
            if ((oRow.Field<decimal>("bsbbetrag") == 0M && oRow.Field<decimal>("bsbproz") == 0M) ||
                ((oRow.Field<decimal>("bsbbetrag") != 0M && oRow.Field<decimal>("bsbproz") != 0M)))
                oRetListe.fAddFeldFehlerText(ecDbTabName, "bsbbetrag", dnI18n.Properties.Resources._t0702_betrag_oder_prozentsatz);
            return oRetListe;
        }
        /// <summary>
        /// Sets bsbstaffkey as the extra filter field with cFilterWert as its value, then marks
        /// that field as requiring the filter and copies the value onto it.
        /// </summary>
        public override void fInitFilter(string cFilterWert, string cFilterWert2)
        {
            ecZusatzFilterFeldName = "bsbstaffkey";
            ecZusatzFilterFeldWert = cFilterWert;
            // The indexer needs bsbstaffkey to be in eFelder, which the constructor has already
            // built by the time this method can be called.
            eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
            eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
        }
    }

}
