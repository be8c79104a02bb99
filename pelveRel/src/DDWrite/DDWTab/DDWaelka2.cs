/*
 * Describes table AELKA2 to the DDW000 base: four fields, with kklfdnr2 and kkidnr2 forming the
 * key, then calls fInit.
 */
namespace pelveRel.DDWrite.DDWTab
{

    internal sealed class DDWaelka2 : DDW000
    {
        public DDWaelka2()
        {
            ecDbTabName = "AELKA2";
            // Both key parts go into one comma-separated name, in the order of their
            // enPrimaerKeyKz numbers 1 and 2.
            ecPrimKeyFeldName1 = "kklfdnr2,kkidnr2";

            // Startwerte der Felder
            eFelder = new DDtabFelderDef()
            {
                { "kkkat2"   , new DDfeldDef (eFeldtype: 'C', enAnzDezi: 10)} ,
                { "kklfdnr2" , new DDfeldDef (eFeldtype: 'I', enAnzDezi: 0, eSAnzeige: "", enPrimaerKeyKz: 1)} ,
                { "kkidnr2"  , new DDfeldDef (eFeldtype: 'I', enAnzDezi: 0, eSAnzeige: "", enPrimaerKeyKz: 2)} ,
                { "kksort2"  , new DDfeldDef (eFeldtype: 'I')}
            };

            fInit();
        }

    }

}
