/*
 * Describes the STDTXTS table for DDW000 with the same title key and "NE"-format "tx" memo layout
 * as STDTXTP. Only the table name and the _vb_etzts edit right differ, and it has no filter
 * override.
 */
namespace pelveRel.DDWrite.DDWTab
{
    class DDWstdtxts : DDW000
    {
        public DDWstdtxts()
        {
            ecDbTabName = "STDTXTS";
            ecPrimKeyFeldName1 = cDBFelder.cTxTitel;
            //-------------------------
            DDtabFelderDef xFelder = new DDtabFelderDef();
            xFelder.Add(cDBFelder.cTxTitel, new DDfeldDef("C", 40, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            xFelder.Add("tx", new DDfeldDef("M", 0, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            //------------------------
            eFelder = xFelder;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_etzts;

            fInit();
        }
    }
}
