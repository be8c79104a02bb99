/*
 * Describes the LIEFFIL table for DDW000 with a two-part key of cLiNummer and cLiFil, a ManKey
 * field tied to ExeStart.DDman.nLief, and one further field. It sets elBerNichtDefiniert instead
 * of naming an edit right. fInitFilter can narrow the rows to one number.
 */
namespace pelveRel.DDWrite.DDWTab
{
    class DDWlieffil : DDW000
    {
        public DDWlieffil()
        {
            ecDbTabName = "LIEFFIL";
            ecPrimKeyFeldName1 = cDBFelder.cLiNummer;
            ecPrimKeyFeldName2 = cDBFelder.cLiFil;
            // enManKeyWert is passed again as the ninth argument of the cLiManKey definition, so
            // it has to be set before that line.
            ecManKeyFeldName = cDBFelder.cLiManKey;
            enManKeyWert = ExeStart.DDman.nLief;
            //------------------------
            DDtabFelderDef xFelder = new DDtabFelderDef();
            xFelder.Add(cDBFelder.cLiNummer, new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 1, -1, false, false, false, false, "lief", false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cLiFil, new DDfeldDef("C", 10, 0, 0, 0, "NE", false, 2, -1, false, false, false, false, cDBDefs.cKoFil, false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cLiManKey, new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 3, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
            xFelder.Add(cDBFelder.cLiKdNummer, new DDfeldDef("C", 12, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            eFelder = xFelder;
            elBerNichtDefiniert = true;
            fInit();
        }


        public override void fInitFilter(string cFilterWert, string cFilterWert2)
        {
            int nValue = 0;

            // Only the first value is read, and cFilterWert2 is ignored. A positive int such as
            // "35" filters cLiNummer; "0", a negative or a non-numeric value leaves the filter
            // unchanged.
            if (int.TryParse(cFilterWert, out nValue) && nValue>0)
            {
                ecZusatzFilterFeldName = cDBFelder.cLiNummer;
                ecZusatzFilterFeldWert = cFilterWert;
                eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
                eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
            }
        }
    }
}
