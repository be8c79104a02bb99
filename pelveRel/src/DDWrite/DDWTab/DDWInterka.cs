/*
 * Defines the INTERKA table with one key field, xsatzid, and a separate mandant key field,
 * kkmankey, then calls fInit after the field list is assigned.
 */
using zaldeTra;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWinterka : DDW000
    {
        /// <summary>
        /// konstruktor der klasse
        /// </summary>
        public DDWinterka()
        {
            ecDbTabName = "INTERKA";
            ecPrimKeyFeldName1 = "xsatzid";
            ecManKeyFeldName = "kkmankey";
            DDtabFelderDef fel = new DDtabFelderDef();
            // xsatzid is the only field here whose tenth argument is true, and the only one with a
            // nonzero eighth argument.
            fel.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, true, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kkmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kknummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kkkat", new DDfeldDef("C", 15, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kklfdnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            eFelder = fel;

            fInit();
        }
    }
}
