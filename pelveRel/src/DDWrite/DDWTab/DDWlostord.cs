/*
 * Describes the LOSTORD table for DDW000. The constructor sets the table name, the single key
 * bzsatzid and the company key field name bzmankey. It then adds thirteen field definitions,
 * assigns them to eFelder and calls fInit.
 */
using priteTor;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWlostord : DDW000
    {
        public DDWlostord()
        {
            ecDbTabName = "LOSTORD";
            ecPrimKeyFeldName1 = "bzsatzid";
            // Unlike LIEFAN and PREDI, this constructor does not assign enManKeyWert, and the
            // bzmankey definition passes -1 as its ninth argument.
            ecManKeyFeldName = "bzmankey";
            DDtabFelderDef oFelder = new DDtabFelderDef();
            oFelder.Add("bzsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("bzmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("bzidnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("bzkdnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("bzbemerk", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // bzpreis and bzstueck both pass 15 as the second argument but differ in the third: 2
            // for bzpreis, 3 for bzstueck.
            oFelder.Add("bzpreis", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("bzstueck", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("bzdatum", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("bzbear", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // bzbestand0 is the only field in these tables with type code "L".
            oFelder.Add("bzbestand0", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("bzwaeh", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // bzwsname and bzwszeit repeat a pattern found in the other tables: one "C" field of
            // width 10 and one of width 4.
            oFelder.Add("bzwsname", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("bzwszeit", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            eFelder = oFelder;
            fInit();
        }

    }
}
