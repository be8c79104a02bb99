
/*
 * Builds a customer lookup that joins kunden with adressen and adresspa. It finds the customers
 * whose paname1 and paname2 equal parameters 2 and 3 within the active client, sorted by kdnummer
 * and then panummer.
 */
namespace pelveRel.DorteRex.DDRForView
{
	internal sealed class DDRVinkdapdopp : DDRV000
	{
		#region Public Methods

		public DDRVinkdapdopp ()
		{
			aSqlTabellen = new string[] { "kunden", "adressen", "adresspa" };
		}

		#endregion

		#region Protected Methods

		protected override string fBuildSqlSelect ()
		{
			// Parameter 1 names one kdnummer to leave out. A value of 0 makes the placeholder
			// empty and adds no filter.
			string cWhere = (fGetParameterValue<int> (1) == 0 ? string.Empty :
				("and kdnummer != " + SqlFuncString.CharExp (fGetParameterValue<int> (1))));

			string cSql = SqlFuncString.DoBlank (@"
 SELECT kdnummer, adressen.*,
 #Adressen_AdplzOrt#,
 #Adressen_Adname2_Adname1#
 FROM kunden WITH(NOLOCK)
 #InnerJoin_Kunden_Adressen#
 #InnerJoin_Kunden_Adresspa#
 WHERE paname2 = #name2#
 and paname1 = #name1#
 and kdmankey = #cAktiverMandant#
 #cWhere#
 ORDER by kdnummer, panummer");

			cSql = cSql
				.Replace ("#cAktiverMandant#", ExeStart.DDman.cAktiverMandant)
				.Replace ("#Adressen_AdplzOrt#", DDTabIsnull.Adressen_AdplzOrt)
				.Replace ("#Adressen_Adname2_Adname1#", DDTabIsnull.Adressen_Adname2_Adname1)
				.Replace ("#InnerJoin_Kunden_Adresspa#", DDTabJoin.InnerJoin_Kunden_Adresspa)
				.Replace ("#InnerJoin_Kunden_Adressen#", DDTabJoin.InnerJoin_Kunden_Adressen)
				.Replace ("#cWhere#", cWhere)
				.Replace ("#name2#", SqlFuncString.CharExp (fGetParameterValue<string> (3), false))
				.Replace ("#name1#", SqlFuncString.CharExp (fGetParameterValue<string> (2), false));

			return cSql;
		}

		#endregion
	}
}
