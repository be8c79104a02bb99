/*
 * Defines the KOLANDKZ table for the shared DDW000 logic. The constructor sets the table name and
 * the single key column lkzlandkz, registers twelve column definitions in a DDtabFelderDef and
 * assigns that set to eFelder. It takes elBerEdit_Main from ExeStart.DDvbkenn and calls fInit
 * last, once all of these are in place.
 */
namespace pelveRel.DDWrite.DDWTab
{
    using dnI18n;

    internal sealed class DDWkolandkz : DDW000
    {
        public DDWkolandkz()
        {
            ecDbTabName = "KOLANDKZ";
            ecPrimKeyFeldName1 = "lkzlandkz";

            DDtabFelderDef oSo = new DDtabFelderDef();
            // The 1 in the eighth argument lines up with lkzlandkz being ecPrimKeyFeldName1; every
            // other column here that passes an eighth argument passes 0.
            oSo.Add("lkzlandkz", new DDfeldDef("C", 3, 0, 0, 0, "NE", false, 1, -1, false));
            oSo.Add("lkzland", new DDfeldDef("C", 40, 0, 0, 0, ""));
            // Six character columns, lkzisocode through lkzkfzkenn, pass "UPPER" as the last
            // argument, while lkzvkrganz below passes "99" in that same place.
            oSo.Add("lkzisocode", new DDfeldDef("C", 3, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "UPPER"));
            oSo.Add("lkzeuaus", new DDfeldDef("I", 0, 0, 0, 0, "BIT"));
            oSo.Add("lkzustid", new DDfeldDef("C", 50, 0, 0, 0, ""));
            oSo.Add("lkzstbhkz", new DDfeldDef("C", 7, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "UPPER"));
            oSo.Add("lkzisocod3", new DDfeldDef("C", 7, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "UPPER"));
            oSo.Add("lkzahskz", new DDfeldDef("C", 3, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "UPPER"));
            oSo.Add("lkzkurzbez", new DDfeldDef("C", 15, 0, 0, 0, ""));
            oSo.Add("lkzpraefkz", new DDfeldDef("C", 7, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "UPPER"));
            oSo.Add("lkzkfzkenn", new DDfeldDef("C", 3, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "UPPER"));
            oSo.Add("lkzvkrganz", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "99"));
            eFelder = oSo;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_veallglandkz;

            fInit();
        }
    }
}
