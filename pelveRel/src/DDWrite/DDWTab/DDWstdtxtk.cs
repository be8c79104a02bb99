/*
 * Describes the STDTXTK table for DDW000, keyed by title, with the memo column "tx" serving as the
 * display name. It requires a filter on cTxTyp, which fInitFilter takes from its first argument.
 */
namespace pelveRel.DDWrite.DDWTab
{
    class DDWstdtxtk : DDW000
    {
        public DDWstdtxtk()
        {
            ecDbTabName = "STDTXTK";
            ecPrimKeyFeldName1 = cDBFelder.cTxTitel;
            //-------------------------
            elZusatzFilterPflichtEingabe = true;
            // The name field is the plain column "tx" rather than a SQL expression, and it refers
            // to the "tx" field defined below.
            ecGetNameFeld = "tx";
            //-------------------------
            DDtabFelderDef xFelder = new DDtabFelderDef();
            xFelder.Add(cDBFelder.cTxTitel, new DDfeldDef("C", 40, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            xFelder.Add("tx", new DDfeldDef("M", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cTxTyp, new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cTxKz, new DDfeldDef("C", 5, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cTxElgmon, new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cTxElgkenn, new DDfeldDef("C", 3, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false));
            //------------------------
            eFelder = xFelder;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_etztb;

            fInit();
        }



        /// <summary>
        /// The filter is set without any condition. cFilterWert goes both to ecParamFilterWert and
        /// to the cTxTyp filter, with no positive-int check like other tables use, so an empty or
        /// null value passes straight through. cFilterWert2 is ignored.
        /// </summary>
        public override void fInitFilter(string cFilterWert, string cFilterWert2)
        {
            ecParamFilterWert = cFilterWert;

            ecZusatzFilterFeldName = cDBFelder.cTxTyp;
            ecZusatzFilterFeldWert = cFilterWert;
            eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
            eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
        }
    }
}
