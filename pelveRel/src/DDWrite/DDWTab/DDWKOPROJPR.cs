
/*
 * Defines the KOPROJPR table for DDW000: rows keyed by pjkz under the active mandant, holding
 * number and mandant pairs tied to lief and kunden, a number tied to ael, the text codes pjherst
 * and pjarkat, two prices with two decimals and a pair of dates.
 */
namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkoprojpr : DDW000
    {        

        public DDWkoprojpr()
        {
            ecDbTabName = "KOPROJPR";
            ecPrimKeyFeldName1 = "pjkz";
            ecManKeyFeldName = "pjmankey";
            enManKeyWert = ExeStart.DDman.nAktiverMandant;

            // pjlfmankey and pjkdmankey are fed from nLief and nKunden rather than the table's own
            // enManKeyWert, while pjlfnummer and pjkdnummer pass lief and kunden as their trailing
            // argument.
            eFelder = new DDtabFelderDef
            {
                {"pjkz", new DDfeldDef("C", 10, 0, 0,0,"NE", false, 1, -1, false,false,false,false)},
                {"pjmankey", new DDfeldDef("I", 0, 0, 0,0,"GG0", false, 2, enManKeyWert, false,false,false,false)},
                {"pjlfnummer", new DDfeldDef("I", 0, 0, 0,0,"", false, 0, -1, false,false,false,false, "lief")},
                {"pjlfmankey", new DDfeldDef("I", 0, 0, 0,0,"GG0", false, 0, ExeStart.DDman.nLief, false,false,false,false)},
                {"pjkdnummer", new DDfeldDef("I", 0, 0, 0,0,"", false, 0, -1, false,false,false,false, "kunden")},
                {"pjkdmankey", new DDfeldDef("I", 0, 0, 0,0,"GG0", false, 0, ExeStart.DDman.nKunden, false,false,false,false)},
                {"pjherst", new DDfeldDef("C", 6, 0, 0,0,"", false, 0, -1, false,false,false,false, "",true)},
                {"pjidnr", new DDfeldDef("I", 0, 0, 0,0,"", false, 0, -1, false,false,false,false, "ael")},
                {"pjarkat", new DDfeldDef("C", 10, 0, 0,0,"", false, 0, -1, false,false,false,false, "",true)},
                {"pjekpreis", new DDfeldDef("N", 15, 2, 0,0,"G0", false, 0, -1, false,false,false,false)},
                {"pjvkpreis", new DDfeldDef("N", 15, 2, 0,0,"G0", false, 0, -1, false,false,false,false)},
                {"pjdatumv", new DDfeldDef("D", 0, 0, 0,0,"", false, 0, -1, false,false,false,false)},
                {"pjdatumb", new DDfeldDef("D", 0, 0, 0,0,"", false, 0, -1, false,false,false,false)},
            };

            // fInit is called only after every field, key and edit setting above is in place.
            elBerEdit_Main = ExeStart.DDvbkenn._vb_TabProjPr;
            fInit();
        }
    }
}
