/*
 * Defines the koprojmappe table, keyed by the 10-character pjmkz, with two required text fields, a
 * field checked as LIST, four date fields and four integer fields with set lengths. Its rights are
 * marked as not defined before fInit.
 */
namespace pelveRel.DDWrite.DDWTab
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    internal sealed class DDWkoprojmappe : DDW000
    {
        public DDWkoprojmappe()
        {
            ecDbTabName = "koprojmappe";
            ecPrimKeyFeldName1 = "pjmkz";

            DDtabFelderDef FelderList = new DDtabFelderDef();
            FelderList.Add("pjmkz", new DDfeldDef("C", 10, 0, 0, 0, PruefID.NeedValue, false, 1, -1, false, false, false, false));
            FelderList.Add("pjmbez", new DDfeldDef("C", 254, 0, 0, 0, PruefID.NeedValue, false, 0, -1, false, false, false, false));
            // pjmziel passes the string LIST where other fields pass a PruefID value, just as the
            // ZEIT fields in komearbprofil do.
            FelderList.Add("pjmziel", new DDfeldDef("I", 0, 0, 0, 0, "LIST", false, 0, -1, false, false, false, false));
            FelderList.Add("pjmentwplandat1", new DDfeldDef("D", 0, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false));
            FelderList.Add("pjmentwplandat2", new DDfeldDef("D", 0, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false));
            FelderList.Add("pjmentwfaktdat1", new DDfeldDef("D", 0, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false));
            FelderList.Add("pjmentwfaktdat2", new DDfeldDef("D", 0, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false));
            // The two wert fields get length 7 and the two menge fields length 4, although all
            // four are type I.
            FelderList.Add("pjmvkjahrwertplan", new DDfeldDef("I", 7, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false));
            FelderList.Add("pjmvkjahrwertfakt", new DDfeldDef("I", 7, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false));
            FelderList.Add("pjmvkjahrmengeplan", new DDfeldDef("I", 4, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false));
            FelderList.Add("pjmvkjahrmengefakt", new DDfeldDef("I", 4, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false));

            eFelder = FelderList;

            // This flag is set the same way in kokundparpro, kosellkat, kosellout, kosiproj and
            // kotolvers, in place of an editing flag.
            elBerNichtDefiniert = true;
            
            fInit();
        }
    }
}
