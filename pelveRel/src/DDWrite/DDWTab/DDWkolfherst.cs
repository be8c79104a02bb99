/*
 * Defines the KOLFHERST table, keyed on lhlfnr plus lhherstkz, with two mandant key columns whose
 * values are read from ExeStart.DDman when the object is built. fInitFilter is called separately
 * and can then limit the table to one lhlfnr, one lhherstkz or both by marking the matching field
 * definitions.
 */
namespace pelveRel.DDWrite.DDWTab
{
    using dnI18n;

    internal sealed class DDWkolfherst : DDW000
    {
        public DDWkolfherst()
        {
            ecDbTabName = "KOLFHERST";
            ecPrimKeyFeldName1 = "lhlfnr";
            ecPrimKeyFeldName2 = "lhherstkz";
            ecManKeyFeldName = "lhlfmankey";
            enManKeyWert = ExeStart.DDman.nLief;
            ecManKeyFeldName2 = "lhhmankey";
            enManKeyWert2 = ExeStart.DDman.nHersteller;
            ecGetNameFeld = "lhherstkz";

            DDtabFelderDef oSo = new DDtabFelderDef();
            oSo.Add("lhlfnr", new DDfeldDef("I", 0, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "lief"));
            oSo.Add("lhherstkz", new DDfeldDef("C", 6, 0, 0, 0, "NE", false, 2, -1, false, false, false, false, "koherst", false, false, "UPPER"));
            oSo.Add("lhlfmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 3, enManKeyWert));
            oSo.Add("lhhmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 4, enManKeyWert2));
            oSo.Add("lhbem", new DDfeldDef("C", 50, 0, 0, 0, ""));
            oSo.Add("lhkakat", new DDfeldDef("C", 254, 0, 0, 0, ""));

            eFelder = oSo;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_KoLiefHerst;

            fInit();
        }

        /// <summary>
        /// cFilterWert counts only if it parses as an int above zero, so "12" filters on lhlfnr
        /// while "0", "-3", "abc" or "" leave it alone. When both arguments are given,
        /// ecZusatzFilterFeldName and its value end up on lhherstkz, but both field definitions
        /// stay marked. This method only sets flags, so flags set by an earlier call are not
        /// cleared here.
        /// </summary>
        public override void fInitFilter(string cFilterWert = "", string cFilterWert2 = "")
        {
            if (int.TryParse(cFilterWert, out int iWert) && iWert > 0)
            {
                ecZusatzFilterFeldName = "lhlfnr";
                ecZusatzFilterFeldWert = cFilterWert;
                eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
                eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
            }

            if (!string.IsNullOrWhiteSpace(cFilterWert2))
            {
                ecZusatzFilterFeldName = "lhherstkz";
                ecZusatzFilterFeldWert = cFilterWert2;
                eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
                eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
            }
        }

    }
}
