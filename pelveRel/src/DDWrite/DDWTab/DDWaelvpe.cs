/*
 * Describes table AELVPE to the DDW000 base: a two-part key of avpidnr and avpkz, a mandant key
 * field with its value, and a field map, then calls fInit.
 */
namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWaelvpe : DDW000
    {

        public DDWaelvpe()
        {


            /// <summary>
            /// Initialisiert neue Klasse
            /// ohne Parameter
            /// </summary>
            ecDbTabName = "AELVPE";
            // Both key parts go into one comma-separated name, in the order of their
            // enPrimaerKeyKz numbers 1 and 2.
            ecPrimKeyFeldName1 = "avpidnr,avpkz";
            ecManKeyFeldName = "avplfmankey";
            // This must be set before the field map is built, because the avplfmankey entry reads
            // enManKeyWert into its enManKeyVeto while the map is being constructed.
            enManKeyWert = ExeStart.DDman.nLief;

            /// <summary>
            /// Startwerte der Felder
            /// </summary>
            eFelder = new DDtabFelderDef()
            {
                { "avpidnr" , new DDfeldDef(eFeldtype: 'I', eSAnzeige: "", enPrimaerKeyKz: 1,ecFeldDBname:"ael")} ,
                { "avpkz" , new DDfeldDef(eFeldtype: 'C', enAnzDezi: 10, enPrimaerKeyKz: 2,eSAnzeige:"NE")} ,
                { "avpbez" , new DDfeldDef(eFeldtype: 'C', enAnzDezi: 100)} ,
                { "avpstueck" , new DDfeldDef(eFeldtype: 'N', enAnzGanze: 15, enAnzDezi: 3, eSAnzeige: "G0")} ,
                { "avpdiml" , new DDfeldDef(eFeldtype: 'N', enAnzGanze: 15, enAnzDezi: 3)} ,
                { "avpdimw" , new DDfeldDef(eFeldtype: 'N', enAnzGanze: 15, enAnzDezi: 3)} ,
                { "avpdimh" , new DDfeldDef(eFeldtype: 'N', enAnzGanze: 15, enAnzDezi: 3)} ,
                { "avpvolum" , new DDfeldDef(eFeldtype: 'N', enAnzGanze: 15, enAnzDezi: 3)} ,
                { "avpgewicht" , new DDfeldDef(eFeldtype: 'N', enAnzGanze: 15, enAnzDezi: 3)} ,
                { "avpstandek" , new DDfeldDef(eFeldtype: 'I')} ,
                { "avpstandvk" , new DDfeldDef(eFeldtype: 'I')} ,
                { "avpekzwang" , new DDfeldDef(eFeldtype: 'I')} ,
                { "avpliefnr" , new DDfeldDef(eFeldtype: 'I', ecFeldDBname: "lief")} ,
                { "avplfmankey" , new DDfeldDef(eFeldtype: 'I', enManKeyVeto:enManKeyWert)}



            };

            // This table sets elBerNichtDefiniert instead of taking an elBerEdit_Main flag from
            // ExeStart.DDvbkenn as sibling tables do.
            elBerNichtDefiniert = true;

            fInit();
        }

    }

}
