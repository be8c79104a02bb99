/*
 * Reads eigbest rows keyed by three fields, joining seven further tables into one wide select.
 * Under one licence it first looks up a mandant number into _nMandantFibuVonMan; the mandant key
 * is then set before the write object is created and fInit runs, and only afterwards are filter,
 * fields and joins added.
 */
using System.Data;
using pelveRel.DDFactory;
using dnI18n;
using zaldeTra;
using pelveRel.DDWrite.DDWTab;
using pelveRel.DorteRex.DDRTab;
using System.Data.Common;

namespace pelveRel.DorteRex.DDRTab
{
    //Bestellung (Access:eigbestff2) bzw. Kostenstelle
    internal sealed class DDReigbest : DDR000
    {
        // The factory applies the article filter through the write class it hands to fInit.
        public DDReigbest(string cFilterWert) : this() { }

        public DDReigbest()
            : base("")
        {
            // This lookup runs only when LizLeft returns true for the given licence text.
            if(ExeStart.DDdspath.LizLeft("SOLSAVO AUTOMOBILE") == true){
                
                
                // qq is fmvonman, or fmmankey when fmvonman is 0, of the fimand row keyed by
                // FMFINKEY.
                string query =
                    @"
SELECT CASE WHEN fmvonman = 0 THEN fmmankey else fmvonman end as qq FROM fimand WITH (NOLOCK) 
WHERE fmmankey = 
" + SqlFuncString.CharExp(ExeStart.DDfimand.FMFINKEY);
                DDretDataTable retDTAbTab = DDRFreeSelect.bSuchToDataTable(query, "");
                if (retDTAbTab < 0) {
                    DDretDec ret1115 = new DDretDec(0) {
                        ecMessage = retDTAbTab.ecMessage,
                        enMessageId = retDTAbTab.enMessageId,
                        eExeption = retDTAbTab.eExeption,
                        ecZusatzText = retDTAbTab.ecZusatzText,
                    };
                    ret1115.eExeption = retDTAbTab.eExeption;
                    ret1115.ecExceptionSource = retDTAbTab.ecExceptionSource;
                    ret1115.elLogNecessary = retDTAbTab.elLogNecessary;
                }else if (retDTAbTab > 0) {
                    DataRow Row = retDTAbTab.fGetDataTable().Rows[0];
                    _nMandantFibuVonMan = Row.Field<int>("qq");
                }
            }
            
            // Meta-Laden (Read)
            this.ecDbTabName = "eigbest";    // Bestellungen

            // Primärschlüsselfelder; überschreiben, wenn von alter Datendatei abweichend
            this.ecPrimKeyFeldName1 = "ebkst, ebdatum, ebsatzid";

            this.enManKeyWert = ExeStart.DDman.nAktiverMandant;
            IDDWriteInit oDDWrite = (IDDWriteInit)DDFactoryWrite.CreateWrite(this.ecDbTabName, "");

            //Meta-Lesen (Eigenschaften von VD/WD)
            this.fInit(oDDWrite);

            // A store filter is added only when CFILLAGERVK is non-blank, but its list comes from
            // CFILALLELAGER.
            this.ecZusatzFilterWhere = string.IsNullOrWhiteSpace(ExeStart.DDfil.CFILLAGERVK) ? string.Empty : " and eblager in(" + ExeStart.DDfil.CFILALLELAGER + ")";

            // xxgesamt is the line total rounded to two places, e.g. 3 × 0.125 = 0.375 gives 0.38;
            // aranummer here is type and number concatenated, and xRecno and _page_control are
            // constants.
            this.ecSelectZusFields =
                @"
" + DDTabIsnull.Kobea_KobnamePlus + @"
," + DDTabIsnull.Aelsprach_Arben + @"
," + DDTabIsnull.Aelnt_Arnotizen + @"
," + DDTabIsnull.Aelsprach_arerwben + @"
," + DDTabIsnull.Lief_Adname2 + @"
," + DDTabIsnull.Kolago_kolago1 + @"
, artyp+aranummer as aranummer,arben
, ardez,arintrast
,0 AS xRecno
,ROUND(ebmenge * ebekpreis, 2) as xxgesamt
,arsernr,archargen,artyp
,arekdez,arbemerk1, arbemerk2, arbemerk3, arbemerk4, arkaterw, arkatben 
,arherstnr, areancode, armwstsatz, komabk, komtext
, '1' AS _page_control
";
            // Join order matters: Lief_Adressen follows Eigbest_Lief, and Ael_Aelsprach and
            // Ael_Kome follow the ael join.
            this.ecSelectZusJoin = @"
" + DDTabJoin.InnerJoin_Eigbest_Ael + @" 
" + DDTabJoin.LeftJoin_Eigbest_Kobea + @"
" + DDTabJoin.LeftJoin_Ael_Aelsprach + @"
" + DDTabJoin.LeftJoin_Eigbest_Lief + @"
" + DDTabJoin.LeftJoin_Ael_Kome + @"
" + DDTabJoin.LeftJoin_Lief_Adressen + @"
" + DDTabJoin.LeftJoin_Eigbest_Kolago + @"
";
        }
        
        
        /// <summary>
        /// Defaults to 0 and is set only by the licence lookup in the constructor; it is public and
        /// settable.
        /// </summary>
        public int _nMandantFibuVonMan {get;set;} = 0;

    }

}
