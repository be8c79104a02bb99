/*
 * Describes table aelqulimit with a three-part key, a mandant key with its value, an extra filter
 * tied to the current workstation and an edit flag, then calls fInit.
 */
namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWaelqulimit : DDW000
    {

        public DDWaelqulimit()
        {
            ecDbTabName = "aelqulimit";
            ecPrimKeyFeldName1 = "aiidnr";
            // The key is split over three name fields, matching enPrimaerKeyKz 1, 2 and 3 on
            // aiidnr, aikdnummer and aimankey.
            ecPrimKeyFeldName2 = "aikdnummer";
            ecPrimKeyFeldName3 = "aimankey";

            // aimankey is both the third key part and the mandant key field; its value comes from
            // ExeStart.DDman.nAel.
            ecManKeyFeldName = "aimankey";
            enManKeyWert = ExeStart.DDman.nAel;

            // Sets the extra filter pair: field aiuser together with the workstation value from
            // ExeStart.DDdspath._dWorkStation.
            ecZusatzFilterFeldName = "aiuser";
            ecZusatzFilterFeldWert = ExeStart.DDdspath._dWorkStation;


            /// <summary>
            /// Startwerte der Felder
            /// </summary>
            eFelder = new DDtabFelderDef()
            {

                { "aisatzid" , new DDfeldDef( eFeldtype: 'I'  , ebNotUpdate: true)} ,
                { "aiidnr" , new DDfeldDef( eFeldtype: 'I', enAnzDezi: 0, eSAnzeige: "G0", enPrimaerKeyKz: 1,ecFeldDBname:"ael")} ,
                { "aikdnummer" , new DDfeldDef( eFeldtype: 'I', enPrimaerKeyKz: 2, ecFeldDBname:"kunden")} ,
                { "aimankey" , new DDfeldDef( eFeldtype: 'I', enPrimaerKeyKz: 3)} ,
                { "ainotizen" , new DDfeldDef( eFeldtype: 'M')} ,
                { "aidatumv" , new DDfeldDef( eFeldtype: 'D')} ,
                { "aidatumb" , new DDfeldDef( eFeldtype: 'D')} ,
                { "aimenge" , new DDfeldDef( eFeldtype: 'N', enAnzGanze: 15, enAnzDezi: 3, eSAnzeige: "G0")} ,
                { "aiuser" , new DDfeldDef( eFeldtype: 'C', enAnzDezi: 20)} ,
                { "updtime" , new DDfeldDef( eFeldtype: 'D')}


            };




            elBerEdit_Main = ExeStart.DDvbkenn._vb_tabqulimit;

            fInit();
        }
    }
}
