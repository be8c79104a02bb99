/*
 * Lists the payments for the invoice id given as parameter 1, joining rechlk through zaeb to zazb;
 * qstorno holds the first 200 characters of the cancellation text.
 */
namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Description of DDRVinekzahl.
    /// </summary>
    internal sealed class DDRVinekzahl : DDRV000
    {
        public DDRVinekzahl()
        {
            aSqlTabellen = new string[] { "RECHLK", "ZAEB", "ZAZB" };
        }

        protected override string fBuildSqlSelect()
        {
            string sSql = $@"
SELECT zazart,zabnummer,zadatum, zbbetrag, zbskonto, zawaehrung,zabeakz,zabelegnr,
SUBSTRING(zastorntxt,1,200) AS qstorno, zbukurs,
zbbem,zbwaehrung, zawaehrung,
zastbear,zastdatum,rechlk.lrbelegtyp, rechlk.lrbelegnr
FROM rechlk WITH(NOLOCK)
{DDTabJoin.InnerJoin_Rechlk_zaeb}
{DDTabJoin.InnerJoin_zaeb_zazb}
WHERE lrbelid = {SqlFuncString.CharExp(this.fGetParameterValue<int>(1))}";
            return sSql;
        }
    }
}
