/*
 * Describes table BESTWART to the DDW000 base: the key bjbelid and a field map of decimals,
 * integers, dates, a memo field, text fields and logical flags, then calls fInit. No row checks,
 * mandant key, extra filter or edit flag are defined here, so fields such as bjvon and bjbis get
 * no range check of their own.
 */
namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Every decimal field here has 15 integer and 2 decimal digits. Each text field gives only
    /// enAnzDezi, ranging from 1 for bjtobeltyp up to 254 for bjhinweis and bjdr2adr.
    /// </summary>
    internal sealed class DDWbestwart : DDW000
    {
        public DDWbestwart()
        {

            ecDbTabName = "BESTWART";
            // bjbelid is the only field marked enPrimaerKeyKz 1, so the key has a single part.
            ecPrimKeyFeldName1 = "bjbelid";

            /// <summary>
            /// Startwerte der Felder
            /// </summary>
            eFelder = new DDtabFelderDef()
            {
                { "bjbelid" , new DDfeldDef (eFeldtype: 'I', enPrimaerKeyKz: 1)} ,
                { "bjvkpreis" , new DDfeldDef (eFeldtype: 'N', enAnzGanze: 15, enAnzDezi: 2)} ,
                { "bjproz" , new DDfeldDef (eFeldtype: 'N', enAnzGanze: 15, enAnzDezi: 2)} ,
                { "bjbetrag" , new DDfeldDef (eFeldtype: 'N', enAnzGanze: 15, enAnzDezi: 2)} ,
                { "bjsumme" , new DDfeldDef (eFeldtype: 'N', enAnzGanze: 15, enAnzDezi: 2)} ,
                { "bjzyklus" , new DDfeldDef (eFeldtype: 'I')} ,
                { "bjfaeltyp" , new DDfeldDef (eFeldtype: 'I')} ,
                { "bjfaeltag" , new DDfeldDef (eFeldtype: 'I')} ,
                { "bjfaelmon" , new DDfeldDef (eFeldtype: 'I')} ,
                { "bjvon" , new DDfeldDef (eFeldtype: 'D')} ,
                { "bjbis" , new DDfeldDef (eFeldtype: 'D')} ,
                { "bjbem" , new DDfeldDef (eFeldtype: 'M')} ,
                { "bjausrg" , new DDfeldDef (eFeldtype: 'C', enAnzDezi: 60)} ,
                { "bjtobeltyp" , new DDfeldDef (eFeldtype: 'C', enAnzDezi: 1)} ,
                { "bjaufl" , new DDfeldDef (eFeldtype: 'I')} ,
                { "bjsamm" , new DDfeldDef (eFeldtype: 'I')} ,
                { "bjkeindr" , new DDfeldDef (eFeldtype: 'I')},
                { "bjhinweis" , new DDfeldDef (eFeldtype: 'C', enAnzDezi: 254)} ,
                { "bjdreigene" , new DDfeldDef (eFeldtype: 'L')} ,
                { "bjdrkeindr" , new DDfeldDef (eFeldtype: 'L')} ,
                { "bjdremail" , new DDfeldDef (eFeldtype: 'L')} ,
                { "bjdr2art" , new DDfeldDef (eFeldtype: 'I')} ,
                { "bjdr2form" , new DDfeldDef (eFeldtype: 'I')} ,
                { "bjdr2adr" , new DDfeldDef (eFeldtype: 'C', enAnzDezi: 254)} ,
                { "bjdr2fname" , new DDfeldDef (eFeldtype: 'C', enAnzDezi: 50)},
                { "bjkeinkons" , new DDfeldDef (eFeldtype: 'L')} ,
                { "bjdr2key" , new DDfeldDef (eFeldtype: 'C', enAnzDezi: 50)}

            };

            fInit();
        }

    }

}
