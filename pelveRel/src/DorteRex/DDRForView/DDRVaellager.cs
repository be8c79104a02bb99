/*
 * Builds a SELECT on aellager, inner-joined to ael and left-joined to aelsprach, for one aridnr,
 * one mllager and the active client. Both values are read from parameters 1 and 2 when
 * fBuildSqlSelect runs; the constructor only sets the table list.
 */
using dnJoin = pelveRel.DorteRex.DDTabJoin;
using dnIsnull = pelveRel.DorteRex.DDTabIsnull;

namespace pelveRel.DorteRex.DDRForView
{
    internal sealed class DDRVaellager: DDRV000
    {
        public DDRVaellager(int nArtikelIdNr)
        {
            aSqlTabellen = new string[] { "aellager" };
        }
        protected override string fBuildSqlSelect()
        {
            int nArtikelIdNr = fGetParameterValue<int>(1);
            // A missing location becomes an empty string, so CharExp always receives a string.
            string sLager = fGetParameterValue<string>(2) ?? string.Empty;

            string where = " aridnr = " + SqlFuncString.CharExp(nArtikelIdNr);

            string sql = string.Format(@"
SELECT 
{0},
ardez, arekdez, arintrast,
{1},
armwstsatz, arohnebest, arintrast, mlekpreis, mlbestand
FROM aellager WITH(NOLOCK)
{2}
{3}
WHERE 
{4}
and mllager = {5}
and mlmankey = {6}", dnIsnull.Aelsprach_Arben, dnIsnull.Aelsprach_arerwben,
    dnJoin.InnerJoin_Aellager_Ael, dnJoin.LeftJoin_Ael_Aelsprach,
    where, SqlFuncString.CharExp(sLager),
    ExeStart.DDman.nAktiverMandant);

            return sql;
        }
    }
}
