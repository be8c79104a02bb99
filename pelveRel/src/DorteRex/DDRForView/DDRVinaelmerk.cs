using ExeStart;

namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Merkmale eines Artikels (inaelmerk): bei freier Merkmalsstruktur seine Merkmale mit Wert,
    /// sonst die Merkmale der Gruppen seiner Artikelkategorie mit seinem Wert oder dem Vorgabewert.
    /// </summary>
    internal sealed class DDRVinaelmerk : DDRV000
    {
        public DDRVinaelmerk()
        {
            aSqlTabellen = new string[] { "aelmerk", "komerk", "komerkgr", "fffelder" };
        }

        /*
         * 1	Artikel-Id (aridnr)
         */
        protected override string fBuildSqlSelect()
        {
            int nArIdNr = fGetParameterValue<int>(1);
            string sSql;

            if (DDve._ve820MerkmaleFreieStruktur)
            {
                sSql = $@"
SELECT ammkz AS kmmkz, ammwert
FROM aelmerk WITH(NOLOCK)
WHERE ammidnr = {SqlFuncString.CharExp(nArIdNr)}
ORDER BY ammkz";
            }
            else
            {
                sSql = $@"
SELECT DISTINCT kmgorder, kmgkz, kmmorder, kmmkz, kmmbez, kmmtyp, kmmme,
CASE WHEN ISNULL(ammwert, '') = '' THEN kmmdef ELSE ammwert END AS ammwert
FROM aelka WITH(NOLOCK)
{DDTabJoin.InnerJoin_Aelka_Kokatar}
{DDTabJoin.InnerJoin_Kokatar_Komerkgr}
{DDTabJoin.InnerJoin_Komerkgr_Komerk}
{DDTabJoin.LeftJoin_Komerk_Aelmerk(nArIdNr)}
WHERE kkidnr = {SqlFuncString.CharExp(nArIdNr)}
ORDER BY kmgorder, kmgkz, kmmorder, kmmkz";
            }
            return sSql;
        }
    }
}
