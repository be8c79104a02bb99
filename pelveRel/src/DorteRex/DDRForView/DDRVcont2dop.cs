
/*
 * Builds a SQL query that lists the ael rows for the client key in ExeStart.DDman.cAel and the
 * arherstnr from parameter 2, sorted by aranummer.
 */
namespace pelveRel.DorteRex.DDRForView
{
	internal sealed class DDRVcont2dop : DDRV000
	{
		#region Public Methods

		public DDRVcont2dop ()
		{
			aSqlTabellen = new string[] { "ael" };
		}

		#endregion

		#region Protected Methods

		protected override string fBuildSqlSelect ()
		{
			string cSql = SqlFuncString.DoBlank (@"
SELECT aridnr, aranummer, arben, arherstnr, areancode
FROM ael WITH(NOLOCK)
WHERE armankey = #AelMandant#
and arherstnr = #arherstnr#
ORDER BY aranummer
");
			cSql = cSql.Replace ("#AelMandant#", ExeStart.DDman.cAel);
			cSql = cSql.Replace ("#arherstnr#", SqlFuncString.CharExp (fGetParameterValue<string> (2), false));

			return cSql;
		}

		#endregion
	}
}
