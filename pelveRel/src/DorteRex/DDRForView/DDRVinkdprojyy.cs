/*
 * Finds the koprojyy projects that are valid today for one customer, given as parameter 1. A
 * project matches when it is linked to that customer's number or to one of the customer's
 * categories. A first query runs at once and reads the categories from kundenka. Their formatted
 * values are joined into an IN list for the main query, which also pulls article fields from ael
 * and is returned as text.
 */
using System;
using System.Linq;
using System.Text;
using dnI18n;
using System.Data;

namespace pelveRel.DorteRex.DDRForView
{
	internal sealed class DDRVinkdprojyy : DDRV000
	{
		#region Public Methods

		public DDRVinkdprojyy ()
		{
			aSqlTabellen = new string[] { "kundenka", "koprojyy", "koprojkd", "koprojkatkd", "ael" };
		}

		#endregion

		#region Protected Methods

		protected override string fBuildSqlSelect ()
		{
			int nNummer = fGetParameterValue<int> (1);

			string cSqlKatNum = SqlFuncString.DoBlank (@"
 SELECT kkkat
 FROM kundenka WITH(NOLOCK)
 WHERE kknummer = #Nummer#
 and kkkat <> ' ' and  kkmankey = #cKunden#
 ORDER by kklfdnr
");
			cSqlKatNum = cSqlKatNum.Replace ("#Nummer#", SqlFuncString.CharExp (nNummer));
			cSqlKatNum = cSqlKatNum.Replace ("#cKunden#", ExeStart.DDman.cKunden);

			StringBuilder cAppendKat = new StringBuilder ();
			DDretDataTable dt = DDRFreeSelect.bSuchToDataTable (cSqlKatNum, "tmpLiForm");
			if (dt.elOk)
			{
				foreach (DataRow oRow in dt.fGetDataTable ().AsEnumerable ())
				{
					cAppendKat.Append (SqlFuncString.CharExp (oRow.Field<string> ("kkkat"), false) + ",");
				}
			}
			// This removes the trailing comma. When no category is found or the read fails, NULL
			// fills the list. Then "in(NULL)" stays valid SQL but matches no row, so only the
			// customer number condition can select projects.
			if (cAppendKat.Length > 0)
				cAppendKat.Length--; // Letztes , wegschneiden
			else
				cAppendKat.Append ("NULL");

			string cSql = $@"
 SELECT DISTINCT koprojyy.*,
 artyp, aranummer, ardez, arekdez, arherstnr, arben,
 ( artyp + aranummer ) AS xArtypAranummer
 FROM koprojyy with(nolock)
 LEFT JOIN koprojkd with(nolock) on pykdkz = pykz and pykdmankey = {ExeStart.DDman.cKunden}
 LEFT JOIN koprojkatkd with(nolock) on pyktkz = pykz and pyktmankey = {ExeStart.DDman.cKatKunden}
 LEFT JOIN ael WITH(NOLOCK) on aridnr = pyidnr
 WHERE pymankey = {ExeStart.DDman.cAktiverMandant}
 and (pykdnummer = {SqlFuncString.CharExp (nNummer)}  or pyktkat in({cAppendKat})) -- 103,101 zum Testen
 and pydatumv <= {SqlFuncString.CharExp (DateTime.Now, false)} and pydatumb >= {SqlFuncString.CharExp (DateTime.Now, false)}
";
			return cSql;
		}

		#endregion
	}
}
