/*
 * Builds a goods receipt position list from webestlp rows with status E for the active mandant,
 * adding order position, item, language, supplier and address data. Each of three UNION parts
 * yields one row per document id, position and item. The parts cover the matching order position,
 * the same item on another position of the same order, and receipts with document id 0. UNION
 * drops identical rows across the parts.
 */
namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Description of DDRVinekgsbplf.
    /// </summary>
    internal sealed class DDRVinekgsbplf : DDRV000
    {
        public DDRVinekgsbplf()
        {
            aSqlTabellen = new string[] { "ael", "aelsprach", "lief", "adressen", "webestlp", "bestlp" };
        }

        protected override string fBuildSqlSelect()
        {
            string sqBelId = this.fGetParameterValue<string>(1);

            // Every column is aggregated because of the GROUP BY. ISNULL turns missing bestlp
            // values into 0 or blank, arben prefers the language text aspben, and xwemenge adds up
            // the five bestlp quantity columns.
            string mselect = @" MAX(ISNULL(bestlp.lpbelnr, 0)) as lpbelnr,MAX(ISNULL(bestlp.lpstueck, 0)) as lpstueck,MAX(ISNULL(bestlp.lpteilst, 0)) as lpteilst,MAX(ISNULL(bestlp.lpbest2, 0)) as lpbest2,MAX(ISNULL(bestlp.lpbestwe, 0)) as lpbestwe,MAX(ISNULL(bestlp.lpresbst, 0)) as lpresbst,MAX(ISNULL(bestlp.lpfakbst, 0)) as lpfakbst,MAX(ISNULL(bestlp.lpekpreis, 0)) as lpekpreis,MAX(ISNULL(bestlp.lpwaehrung, '')) as lpwaehrung,MAX(bestlp.lptermin) as lptermin,MAX(artyp) as artyp,MAX(aranummer) as aranummer,MAX(ardez) as ardez,MAX(arekdez) as arekdez,MAX(ISNULL(ISNULL(aspben, arben), '')) as arben,MAX(arherstnr) as arherstnr,MAX(ISNULL(adname2, '')) as adname2,MAX(webestlp.lpliefnr) as lpliefnr,MAX(webestlp.lpwekey) as lpwekey,sum(webestlp.lpmgist) as lpmgist,MAX(webestlp.lplager) as lplager,(MAX(artyp) + MAX(aranummer)) AS xArtypAranummer, (MAX(ISNULL(bestlp.lpteilst, 0)) + MAX(ISNULL(bestlp.lpbest2, 0)) + MAX(ISNULL(bestlp.lpbestwe, 0)) + MAX(ISNULL(bestlp.lpresbst, 0)) +  MAX(ISNULL(bestlp.lpfakbst, 0))) AS xwemenge";

            // All three parts share these joins, so a change here alters each of them.
            string mjoin = $@"
 LEFT JOIN ael WITH(NOLOCK) ON webestlp.lpidnr = aridnr 
 {DDTabJoin.LeftJoin_Ael_Aelsprach}
 LEFT JOIN lief WITH(NOLOCK) ON lfnummer = webestlp.lpliefnr and lfmankey = {ExeStart.DDman.cAktiverMandant}
 {DDTabJoin.LeftJoin_Lief_Adressen}";

            // The combined result is sorted by item name, then by type and number.
            string sSQL = $@"
 SELECT{mselect}
 FROM webestlp WITH(NOLOCK)
 INNER JOIN bestlp WITH(NOLOCK) ON bestlp.lpbelid = webestlp.lpbelid
 and bestlp.lpposnr = webestlp.lpposnr and bestlp.lpidnr = webestlp.lpidnr
 {mjoin}
 WHERE webestlp.lpstatus = 'E' AND webestlp.lpmankey = {ExeStart.DDman.cAktiverMandant}
 and webestlp.lpbelid > 0
 GROUP BY webestlp.lpbelid, webestlp.lpposnr, webestlp.lpidnr
 UNION SELECT {mselect}
 FROM webestlp WITH(NOLOCK)
 INNER JOIN bestlp WITH(NOLOCK) ON bestlp.lpbelid = webestlp.lpbelid
 and bestlp.lpposnr <> webestlp.lpposnr and bestlp.lpidnr = webestlp.lpidnr
 {mjoin}
 WHERE webestlp.lpstatus = 'E' AND webestlp.lpmankey = {ExeStart.DDman.cAktiverMandant}
 and webestlp.lpbelid > 0
 GROUP BY webestlp.lpbelid, webestlp.lpposnr, webestlp.lpidnr
 UNION SELECT {mselect}
 FROM webestlp WITH(NOLOCK)
 LEFT JOIN bestlp WITH(NOLOCK) ON bestlp.lpbelid = webestlp.lpbelid
 {mjoin}
 WHERE webestlp.lpstatus = 'E' AND webestlp.lpmankey = {ExeStart.DDman.cAktiverMandant}
 and webestlp.lpbelid = 0
 GROUP BY webestlp.lpbelid, webestlp.lpposnr, webestlp.lpidnr
 HAVING not webestlp.lpbelid is null
 ORDER BY arben, artyp, aranummer
";

            return sSQL;
        }
    }
}
