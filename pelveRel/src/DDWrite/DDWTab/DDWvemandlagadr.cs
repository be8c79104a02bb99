/*
 * Describes vemandlagadr, keyed by vallager, valmankey and vallfdnr. The constructor names the
 * mandant field but sets no mandant value. fInitFilter supplies that value together with the
 * mandatory vallager filter, so the mandant key only holds a caller-given number after that call.
 */
using fenvoBex;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWvemandlagadr : DDW000
    {
        public DDWvemandlagadr() : base() // => ecDbTabName = "vemandlagadr";
        {
            ecDbTabName = "vemandlagadr";
            // All three key names are given as one comma-separated string in the first slot, where
            // the other tables use separate slots.
            ecPrimKeyFeldName1 = "vallager, valmankey, vallfdnr";

            ecManKeyFeldName = "valmankey";

            var oneTabFelder = new DDtabFelderDef();
            oneTabFelder.Add("vallager", new DDfeldDef("C", 10, 0, 0, 0, elOrderIndex: 1));
            oneTabFelder.Add("valmankey", new DDfeldDef("I", 0, 0, 0, 0, elOrderIndex: 2));
            oneTabFelder.Add("vallfdnr", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 3, -1, false, false, false, false, "", false, false, "9999999"));
            oneTabFelder.Add("vallagadr", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 0, -1, false, false, false, false, "adressen", false, false, "999999999"));
            oneTabFelder.Add("vallagvart", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 0, -1, false, false, false, false, "kovart", false, false, "999"));
            eFelder = oneTabFelder;

            elBerNichtDefiniert = true;
            // initialisieren           
            fInit();
        }
        public override void fInitFilter(string lager = null, string manKey = null)
        {
            // LAGER 
            ecZusatzFilterFeldName = "vallager";
            // The lager filter is set even when lager is null.
            ecZusatzFilterFeldWert = lager;
            eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
            eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
            // UnterManuTyp
            if (int.TryParse(manKey, out int parseVar))
            {
                // Only a manKey that parses as an int changes the mandant. "12" sets both
                // enManKeyWert and the valmankey definition to 12, while null or "abc" leaves both
                // as they were.
                enManKeyWert = parseVar;
                eFelder["valmankey"].enManKey = parseVar;
            }
        }
    }
}
