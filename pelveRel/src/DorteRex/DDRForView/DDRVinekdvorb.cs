/*
 * Builds the select for order positions (bestkp) of types B and L under the active
 * ExeStart.DDman.cAktiverMandant, joining header, article, language, customer and address rows.
 * For each position it also reads price-list values from prl and a derived article number. The
 * query is ordered by bptermin, bpbelnr, artyp and aranummer.
 */
namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// DDR für DBTabInekdvorb
    /// </summary>
    sealed class DDRVinekdvorb: DDRV000
    {
        protected override string fBuildSqlSelect()
        {
            // The prl subqueries run only when both bpdistrib and bpbestnr are non-empty. If they
            // run and find no match, prsatzid is -1; if they are skipped, it is 0. xArtNr is artyp
            // plus aranummer from the first ael row linked through aellief, lief and prl, or 20
            // spaces if there is none. In the WHERE clause, AND binds before OR. So a row with an
            // empty bpbestnr, ardummy 1 and arohnebed 0 is still kept.
            string SqlSelect =
$@"
SELECT bpbelid, bpbeltyp, bpbelnr, bpposnr, bpidnr, bpstueck
, bpekpreis, bpwaehrung, bptermin, bpptext, bpdistrib, bpbestnr, bplager, bphinweis, bphinwfek
, bpprojekt
, CASE WHEN bpprojekt = '' THEN 0.00 ELSE bpekpreis2 END as bpekpreis2
, bskdmankey, bskundennr, bsmankey
, {DDTabIsnull.Bestkp_Ael_Artyp}
, {DDTabIsnull.Bestkp_Ael_Aranummer}
, {DDTabIsnull.Ael_Ardez}
, {DDTabIsnull.Ael_Arekdez}
, {DDTabIsnull.Ael_Arohnebest}
, {DDTabIsnull.Bestkp_Ael_Arben}
, adname2
, cast(0 as int) as xNeuIdNr
, case when bpdistrib <> '' and bpbestnr <> ''
    then ISNULL((SELECT TOP 1 prekpreis FROM prl WITH(NOLOCK) WHERE prbestnr = bpbestnr and prdistrib = bpdistrib), 0)
    else 0 end as prekpreis
, case when bpdistrib <> '' and bpbestnr <> ''
    then ISNULL((SELECT TOP 1 prbestand FROM prl WITH(NOLOCK) WHERE prbestnr = bpbestnr and prdistrib = bpdistrib), 0)
    else 0 end as prbestand
, case when bpdistrib <> '' and bpbestnr <> ''
    then ISNULL((SELECT TOP 1 preingabe FROM prl WITH(NOLOCK) WHERE prbestnr = bpbestnr and prdistrib = bpdistrib), cast(NULL as datetime))
    else cast(NULL as datetime) end as preingabe
, case when bpdistrib <> '' and bpbestnr <> ''
    then ISNULL((SELECT TOP 1 prwszeit FROM prl WITH(NOLOCK) WHERE prbestnr = bpbestnr and prdistrib = bpdistrib), '')
    else '' end as prwszeit
, case when bpdistrib <> '' and bpbestnr <> ''
    then ISNULL((SELECT TOP 1 prsatzid FROM prl WITH(NOLOCK) WHERE prbestnr = bpbestnr and prdistrib = bpdistrib), -1)
    else 0 end as prsatzid
, isnull((select top 1 artyp + aranummer
    from ael WITH(NOLOCK)
    inner join aellief WITH(NOLOCK) on alidnr = aridnr
    inner join lief WITH(NOLOCK) on allnummer = lfnummer and lfmankey = {ExeStart.DDman.cLief}
    inner join prl WITH(NOLOCK) on prbestnr = albestnr and prdistrib = lfdistrib
    where albestnr = bpbestnr and lfdistrib = bpdistrib and arherstnr = prherstnr
    and armankey = {ExeStart.DDman.cAel}),
    space(20)) as xArtNr
FROM bestkp WITH(NOLOCK)
{DDTabJoin.InnerJoin_Bestkp_Bestkk}
{DDTabJoin.LeftJoin_Bestkp_Ael}
{DDTabJoin.LeftJoin_Ael_Aelsprach}
{DDTabJoin.LeftJoin_Bestkk_Kunden}
{DDTabJoin.LeftJoin_Kunden_Adressen}
WHERE bpbeltyp in('B', 'L')
and bpmankey = {ExeStart.DDman.cAktiverMandant}
and (bpbestnr != '' or ardummy != 0 and arohnebed = 0)
{DDTabIsnull.Where_Bestkk_BelSperrenKeinBedarf}
ORDER BY bptermin, bpbelnr, artyp, aranummer
";

            // aSqlTabellen is reassigned each time the select is built, next to the query text.
            aSqlTabellen = new string[] { "bestkp", "bestkk", "ael", "adressen" };

            return SqlSelect;
        }
    }
}
