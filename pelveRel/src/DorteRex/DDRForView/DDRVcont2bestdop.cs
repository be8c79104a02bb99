
/*
 * Builds a SQL query that reads bestlp rows of type 'B' joined to ael, limited to the active
 * client key and to the arherstnr passed as parameter 2.
 */
namespace pelveRel.DorteRex.DDRForView
{
	internal sealed class DDRVcont2bestdop : DDRV000
	{
		#region Public Methods

		public DDRVcont2bestdop ()
		{
			aSqlTabellen = new string[] { "bestlp", "ael" };
		}

		#endregion

		#region Protected Methods

		protected override string fBuildSqlSelect ()
		{
			string cSql = SqlFuncString.DoBlank (@"
SELECT aridnr, aranummer, arben, arherstnr, areancode,
lpidnr, lpstueck, lpbelid, lpbeltyp, lpbelnr, lpliefnr, lpposnr
FROM bestlp WITH(NOLOCK)
#LeftJoin_Bestlp_Ael#
WHERE lpmankey = #cAktiverMandant#
and arherstnr = #arherstnr#
and lpbeltyp = 'B'
");
			cSql = cSql.Replace ("#LeftJoin_Bestlp_Ael#", DDTabJoin.LeftJoin_Bestlp_Ael);
			cSql = cSql.Replace ("#cAktiverMandant#", ExeStart.DDman.cAktiverMandant);
			// Parameter 2 is the only caller input here; the other placeholders come from shared
			// client settings.
			cSql = cSql.Replace ("#arherstnr#", SqlFuncString.CharExp (fGetParameterValue<string> (2), false));

			return cSql;
		}

		#endregion
	}
}
