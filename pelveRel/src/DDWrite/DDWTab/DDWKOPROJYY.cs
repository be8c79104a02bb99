
/*
 * Defines the KOPROJYY table for DDW000 with a three-part key, text pykz, number pyidnr tied to
 * ael and mandant column pymankey set to the active mandant, plus a description, a pair of dates,
 * a price, an integer pymaxmenge and the flag column pyfrontup.
 */
namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkoprojyy : DDW000
    {        

        public DDWkoprojyy()
        {
            ecDbTabName = "KOPROJYY";
            ecPrimKeyFeldName1 = "pykz";
            ecPrimKeyFeldName2 = "pyidnr";
            ecManKeyFeldName = "pymankey";
            enManKeyWert = ExeStart.DDman.nAktiverMandant;

            eFelder = new DDtabFelderDef
            {
                {"pykz", new DDfeldDef("C", 50, 0, 0,0,"NE", false, 1, -1, false,false,false,false)},
                {"pyidnr", new DDfeldDef("I", 0, 0, 0,0,"", false, 2, -1, false,false,false,false, "ael")},
                {"pymankey", new DDfeldDef("I", 0, 0, 0,0,"GG0", false, 3, enManKeyWert, false,false,false,false)},
                {"pybez", new DDfeldDef("C", 100, 0, 0,0,"", false, 0, -1, false,false,false,false)},
                {"pydatumv", new DDfeldDef("D", 0, 0, 0,0,"", false, 0, -1, false,false,false,false)},
                {"pydatumb", new DDfeldDef("D", 0, 0, 0,0,"", false, 0, -1, false,false,false,false)},
                {"pyekpreis", new DDfeldDef("N", 15, 2, 0,0,"G0", false, 0, -1, false,false,false,false)},
                {"pymaxmenge", new DDfeldDef("I", 0, 0, 0,0,"", false, 0, -1, false,false,false,false)},
                {"pyfrontup", new DDfeldDef("I", 0, 0, 0,0,"BIT", false, 0, -1, false,false,false,false)},
            };

            // Unlike the neighbouring tables, no elBerEdit_Main value is assigned;
            // elBerNichtDefiniert is set instead, before fInit.
            elBerNichtDefiniert = true;
            fInit();
        }
    }
}
