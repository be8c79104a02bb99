/*
 * Describes the columns of table WEBESTLP to the DDW000 base class. The constructor sets the table
 * and key name, builds one DDfeldDef per column into a DDtabFelderDef, assigns it to eFelder and
 * only then calls fInit.
 */
namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Sealed and configured entirely in its constructor. Everything else it does comes from
    /// DDW000.
    /// </summary>
    internal sealed class DDWwebestlp : DDW000
    {
        public DDWwebestlp()
        {
            this.ecDbTabName = "WEBESTLP";
            this.ecPrimKeyFeldName1 = "lpid";

            DDtabFelderDef d = new DDtabFelderDef();
            d.Add("lpid",            new DDfeldDef("I",  0,  0,0,0, "",false, 1,-1,false,false,false,false));
            d.Add("lpliefnr",       new DDfeldDef("I",  0,  0,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lpbelid",         new DDfeldDef("I",  0,  0,0,0, "",false, 0,-1,false,false,false,false,pEindeutig: false));
            d.Add("lpbelnr",        new DDfeldDef("I",  0,  0,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lpposnr",        new DDfeldDef("I",  0,  0,0,0, "",false, 0,-1,false,false,false,false,pEindeutig: false));
            d.Add("lpidnr",          new DDfeldDef("I",  0,  0,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lplager",         new DDfeldDef("C", 10,  0,0,0, "",false, 0,-1,false,false,false,false));
            // lpmgist and lpmgsoll are declared the same way ("N", 15, 3). Some neighbouring
            // fields also pass pEindeutig: false explicitly, and the rest leave it at its default.
            d.Add("lpmgist",        new DDfeldDef("N", 15,  3,0,0, "",false, 0,-1,false,false,false,false,pEindeutig: false));
            d.Add("lpmgsoll",      new DDfeldDef("N", 15,  3,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lpdefekt",        new DDfeldDef("L",  0,  0,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lpsernr",         new DDfeldDef("C", 40,  0,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lpgarkenn",     new DDfeldDef("C",  3,  0,0,0, "",false, 0,-1,false,false,false,false,pEindeutig: false));
            d.Add("lpgarmon",      new DDfeldDef("N",  9,  2,0,0, "",false, 0,-1,false,false,false,false,pEindeutig: false));
            d.Add("lpwsname",      new DDfeldDef("C", 10,  0,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lpdatum",        new DDfeldDef("D",  0,  0,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lpstatus",        new DDfeldDef("C",  1,  0,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lpmankey",      new DDfeldDef("I",  0,  0,0,0, "",false, 0,-1,false,false,false,false,pEindeutig: false));

            d.Add("lpwekey",         new DDfeldDef("C",  3,  0,0,0, "",false, 0,-1,false,false,false,false));
            // lpwebem is the only field with -1 in the second argument. All other "C" fields give
            // a positive number there.
            d.Add("lpwebem",        new DDfeldDef("C", -1,  0,0,0, "",false, 0,-1,false,false,false,false,pEindeutig: false));
            d.Add("lplago1",         new DDfeldDef("C", 25,  0,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lpergmon",      new DDfeldDef("I",  0,  0,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lpergkenn",     new DDfeldDef("C",  3,  0,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lplfgmon",      new DDfeldDef("I",  0,  0,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lplfgkenn",     new DDfeldDef("C",  3,  0,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lphaunr",         new DDfeldDef("C", 40,  0,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lpcontid",        new DDfeldDef("C", 40,  0,0,0, "",false, 0,-1,false,false,false,false,pEindeutig: false));
            d.Add("lpwszeit",        new DDfeldDef("C",  4,  0,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lppaketnr",      new DDfeldDef("C", 30,  0,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lpedat",           new DDfeldDef("D",  0,  0,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lplbeleg",        new DDfeldDef("C", 40,  0,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lpmhdatum",    new DDfeldDef("D",  0,  0,0,0, "",false, 0,-1,false,false,false,false));
            d.Add("lpposid",         new DDfeldDef("C", 36,  0,0,0, "",false, 0,-1,false,false,false,false,pEindeutig: false));

            eFelder = d;
            // fInit is called last, so it sees the table name, key field and complete field list.
            fInit();
        }
    }
}
