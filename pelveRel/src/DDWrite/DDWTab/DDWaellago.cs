/*
 * Describes table AELLAGO to the DDW000 base with the single key aokey and a map of integer,
 * logical, text and decimal fields, then calls fInit once all settings are in place.
 */
namespace pelveRel.DDWrite.DDWTab
{

    internal sealed class DDWaellago : DDW000
    {
        public DDWaellago()
        {
            ecDbTabName = "AELLAGO";
            // Unlike several sibling tables, this one sets no mandant key field, extra filter or
            // edit flag, so those settings keep whatever DDW000 gives them. The five text fields
            // aolago1 to aolago5 share the same size of 25.
            ecPrimKeyFeldName1 = "aokey";
            // Startwerte der Felder
            eFelder = new DDtabFelderDef()
            {
                { "aokey"     , new DDfeldDef (eFeldtype: 'I', enPrimaerKeyKz: 1)} ,
                { "aoidnr"    , new DDfeldDef (eFeldtype: 'I')} ,
                { "aomankey"  , new DDfeldDef (eFeldtype: 'I')} ,
                { "aosalag"   , new DDfeldDef (eFeldtype: 'L')} ,
                { "aolager"   , new DDfeldDef (eFeldtype: 'C', enAnzDezi: 10)} ,
                { "aolago1"   , new DDfeldDef (eFeldtype: 'C', enAnzDezi: 25)} ,
                { "aolago2"   , new DDfeldDef (eFeldtype: 'C', enAnzDezi: 25)} ,
                { "aolago3"   , new DDfeldDef (eFeldtype: 'C', enAnzDezi: 25)} ,
                { "aolago4"   , new DDfeldDef (eFeldtype: 'C', enAnzDezi: 25)} ,
                { "aolago5"   , new DDfeldDef (eFeldtype: 'C', enAnzDezi: 25)} ,
                { "aomindbest", new DDfeldDef (eFeldtype: 'N', enAnzGanze: 15, enAnzDezi: 3)} ,
                { "aowelag"   , new DDfeldDef (eFeldtype: 'L')} ,
                { "aovplag"   , new DDfeldDef (eFeldtype: 'L')} ,
                { "aolagoign" , new DDfeldDef (eFeldtype: 'I')} ,
                { "aolvstype" , new DDfeldDef (eFeldtype: 'I')} ,
                { "aosollbest", new DDfeldDef (eFeldtype: 'N', enAnzGanze: 15, enAnzDezi: 3)}
            };
            fInit();
        }

    }

}
