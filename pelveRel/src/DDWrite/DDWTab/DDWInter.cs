/*
 * Defines the INTER table for the DDW000 layer entirely in its constructor: the table name, key
 * field names, mandant key field and field list are assigned, and fInit is called once all of them
 * are set. The class overrides nothing, so it adds no checks beyond these definitions and what
 * DDW000 does with them.
 */
using zaldeTra;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWinter : DDW000
    {
        /// <summary>
        /// konstruktor der klasse
        /// </summary>
        public DDWinter()
        {
            ecDbTabName = "INTER";
            // The key has two parts, and kdmankey is both the second key field and the mandant key
            // field.
            ecPrimKeyFeldName1 = "kdnummer";
            ecPrimKeyFeldName2 = "kdmankey";
            ecManKeyFeldName = "kdmankey";
            // Nineteen fields are added in this order. Only the two key fields get a nonzero
            // eighth argument: 1 for kdnummer and 2 for kdmankey, matching ecPrimKeyFeldName1 and
            // ecPrimKeyFeldName2.
            DDtabFelderDef fel = new DDtabFelderDef();
            // The ninth argument stays -1, even for kdmankey, because this constructor never sets
            // enManKeyWert; DDWkatkonten passes its mandant value in that position instead.
            fel.Add("kdnummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kdmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 2, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kdbnummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kdeingabe", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kdbem", new DDfeldDef("C", 25, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kdhin", new DDfeldDef("C", 60, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kdwsname", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kdwszeit", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kdtyp", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kdsausr", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kdanzmit", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kdstrukt", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kdorg", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kdmail", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kdfaxmail", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kdadnummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kdgebiet", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kdemailmail", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kdpostmail", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // eFelder is assigned only after the whole list is built.
            eFelder = fel;

            // fInit is called last, after every setting above.
            fInit();
        }
    }
}
