
/*
 * Defines the KOPROJ table for DDW000: a text key koproj under the nProjekte mandant value, a
 * description, six memo columns, two dates, a column linked to kobea and an integer konoaktiv.
 * ecGetNameFeld adds a display expression built from key and description.
 */
namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkoproj : DDW000
    {        

        public DDWkoproj()
        {
            ecDbTabName = "KOPROJ";
            ecPrimKeyFeldName1 = "koproj";
            ecManKeyFeldName = "komankey";
            enManKeyWert = ExeStart.DDman.nProjekte;
            // The expression joins key and description with ' - ', so koproj P1 and kobezeich Hall
            // read as 'P1 - Hall'; both columns must keep these names in eFelder.
            ecGetNameFeld = "koproj + ' - ' + kobezeich";

            // The key fields carry 1 and 2 in the eighth DDfeldDef argument and every other field
            // 0; komankey also receives enManKeyWert, which is why that value is assigned above.
            eFelder = new DDtabFelderDef
            {
                {"koproj", new DDfeldDef("C", 60, 0, 0,0,"NE", false, 1, -1, false,false,false,false)},
                {"komankey", new DDfeldDef("I", 0, 0, 0,0,"GG0", false, 2, enManKeyWert, false,false,false,false)},
                {"kobezeich", new DDfeldDef("C", 254, 0, 0,0,"NE", false, 0, -1, false,false,false,false)},
                {"kobem1", new DDfeldDef("M", 0, 0, 0,0,"", false, 0, -1, false,false,false,false)},
                {"kobem2", new DDfeldDef("M", 0, 0, 0,0,"", false, 0, -1, false,false,false,false)},
                {"kobem3", new DDfeldDef("M", 0, 0, 0,0,"", false, 0, -1, false,false,false,false)},
                {"kobem4", new DDfeldDef("M", 0, 0, 0,0,"", false, 0, -1, false,false,false,false)},
                {"kobem5", new DDfeldDef("M", 0, 0, 0,0,"", false, 0, -1, false,false,false,false)},
                {"kobem6", new DDfeldDef("M", 0, 0, 0,0,"", false, 0, -1, false,false,false,false)},
                {"kointnr", new DDfeldDef("I", 0, 0, 0,0,"GG0", false, 0, -1, false,false,false,false)},
                {"koantrdat", new DDfeldDef("D", 0, 0, 0,0,"", false, 0, -1, false,false,false,false)},
                {"kobewdat", new DDfeldDef("D", 0, 0, 0,0,"", false, 0, -1, false,false,false,false)},
                {"koprbeakz", new DDfeldDef("I", 0, 0, 0,0,"", false, 0, -1, false,false,false,false, "kobea")},
                {"kocomment", new DDfeldDef("C", 254, 0, 0,0,"", false, 0, -1, false,false,false,false)},
                {"konoaktiv", new DDfeldDef("I", 0, 0, 0,0,"BIT", false, 0, -1, false,false,false,false)}
            };

            elBerEdit_Main = ExeStart.DDvbkenn._vb_projekte;
            fInit();
        }
    }
}
