/*
 * Builds the SQL that lists the serial-number rows for one serial number and id. For each row it
 * adds a name from the customer or supplier address and a linked document number.
 */
using priteTor;

namespace pelveRel.DorteRex.DDRForView
{
	sealed class DDRVbeverl : DDRV000
	{
		public DDRVbeverl()
		{
			aSqlTabellen = new[] { "SERIEN", "ADRESSEN", "RECHKK" };
		}

		//--------------------------
		protected override string fBuildSqlSelect()
		{
			string SerRSeriennr = fGetParameterValue<string>(1);
			// Parameter 1 is the serial number text and parameter 2 the numeric id. Type K looks
			// the row up in customers and rechkk, type L in suppliers and bestlk, and any other
			// type gets an empty name and 0. Address matches prefer the client from DDman, then
			// the row's own client, then any other. A missing document number becomes 0.
			int SerRSeridnr = fGetParameterValue<int>(2);

			//INNER JOIN
			string Sql = string.Format(@"
SELECT serien.*,
CASE 
    WHEN sekltyp = 'K' THEN 
        (SELECT TOP 1 adname2
        FROM kunden WITH(NOLOCK) " + DDTabJoin.InnerJoin_Kunden_Adressen + @"
        WHERE kdnummer = sekdnummer
        ORDER BY CASE WHEN kdmankey = {0} THEN 0
        WHEN kdmankey  = semankey THEN 1 ELSE 2 END
        )
    WHEN sekltyp = 'L' THEN
        (SELECT TOP 1 adname2
        FROM lief WITH(NOLOCK) " + DDTabJoin.InnerJoin_Lief_Adressen + @"
        WHERE lfnummer = sekdnummer
        ORDER BY CASE WHEN lfmankey = {1} THEN 0
        WHEN lfmankey = semankey THEN 1 ELSE 2 END
        )
    ELSE '' END AS adname2,
    ISNULL(
        CASE 
            WHEN sekltyp = 'K' THEN
                (SELECT TOP 1 bsubelnr
                FROM rechkk WITH(NOLOCK)
                WHERE bsbelnr = sebelnr AND bsbeltyp = sebeltyp AND bsmankey = semankey
                )
            WHEN sekltyp = 'L' THEN
                (SELECT TOP 1 lbubelnr
                FROM bestlk WITH(NOLOCK)
                WHERE lbbelnr = sebelnr AND lbbeltyp = sebeltyp AND lbmankey = semankey
                )
            ELSE 0 END
    , 0) AS bsubelnr
FROM serien WITH(NOLOCK)
WHERE sesernr = {2}
AND seidnr = {3}
{4}
ORDER BY seserid;
", ExeStart.DDman.cKunden, ExeStart.DDman.cLief, SqlFuncString.CharExp(SerRSeriennr, false), SqlFuncString.CharExp(SerRSeridnr), ExeStart.DDve._ve734SeriennummernAlleMandanten ? string.Empty : " AND semankey = " + ExeStart.DDman.cAktiverMandant);

			// Unless the setting for all clients is on, the rows are limited to the active client.
			return Sql;
		}
	}
}
