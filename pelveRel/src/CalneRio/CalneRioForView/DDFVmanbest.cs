using System.Data;
using System.Data.SqlClient;
using System.Linq;
using pelveRel.DDFactory;

namespace pelveRel.CalneRio.CalneRioForView
{
	/// <summary>
	/// Manual stock posting manbest: the stock figures of an article in a warehouse (aellager) and
	/// at a storage place (aellago, aellagm), and the posting from one stock to another through the
	/// stock booking of BfSqlAelTran.
	/// </summary>
	internal sealed class DDFVmanbest : DDRFV000, IDDUpdate_Manbest
	{
		/// <summary>
		/// The stock figures in the order of the form's fields tManBest, tManBest2, tManBestwe,
		/// tManMBV, tManMBF, tManMBD, tManMBR, tManMBE, tManMBA.
		/// </summary>
		private static readonly string[] Bestandsfelder = { "mlbestand", "mlbest2", "mlbestwe", "mlresbest", "mlfvorfakt", "mldirbest", "mlrepbest", "mlfehl", "mlonlres" };

		/// <summary>The lookup row that "FIRST_ROW" hands over for the save that follows it.</summary>
		private DataRow _lookupRow;

		public DDFVmanbest()
		{
			aSqlTabellen = new string[] { "MANBEST", "AELLAGER", "AEL" };
		}

		/// <summary>
		/// "SELECT_VON", "SELECT_NACH": the article's row (ardez) with the figures of the first
		/// article in the first warehouse, and those of the second article ("SELECT_NACH") or the
		/// first one in the second warehouse with the suffix "1"; the row is also the extended
		/// property "oRowLg". The view shows it only when the first warehouse holds the article
		/// (enCount 1), else the form has the stock row inserted first ("INSERT_LAGER").
		/// </summary>
		public override DDretDataTable fSelect(string key, DataRow oRow)
		{
			string Felder(string tabelle, string endung) => string.Join(", ", Bestandsfelder.Select(feld => $"ISNULL({tabelle}.{feld}, 0) AS {feld}{endung}"));
			string sql = $@"
SELECT ardez, CAST(CASE WHEN von.mlidnr IS NULL THEN 0 ELSE 1 END AS bit) AS xvorhanden,
{Felder("von", "")},
{Felder("nach", "1")}
FROM ael WITH(NOLOCK)
LEFT JOIN aellager von WITH(NOLOCK) ON von.mlidnr = aridnr AND von.mlmankey = @mankey AND von.mllager = @lagervon
LEFT JOIN aellager nach WITH(NOLOCK) ON nach.mlidnr = @idnach AND nach.mlmankey = @mankey AND nach.mllager = @lagernach
WHERE aridnr = @idvon";

			DDretDataTable result = DDRFreeSelect.bSuchToDataTable(sql, "manbest",
				new SqlParameter("@mankey", ExeStart.DDman.nAktiverMandant),
				new SqlParameter("@idvon", oRow.Field<int>("taridnrvon")),
				new SqlParameter("@lagervon", oRow.Field<string>("mllager")),
				new SqlParameter("@idnach", key == "SELECT_NACH" ? oRow.Field<int>("taridnrnach") : oRow.Field<int>("taridnrvon")),
				new SqlParameter("@lagernach", oRow.Field<string>("mllager1")));
			if (result.elOk)
			{
				DataTable table = result.fGetDataTable();
				if (table.Rows.Count > 0)
					table.ExtendedProperties["oRowLg"] = table.Rows[0];
				table.DefaultView.RowFilter = "xvorhanden = true";
				result.enCount = table.DefaultView.Count;
			}
			SetExtendedProp(result);

			return result;
		}

		/// <summary>
		/// parameter: "LVS_VON", "LVS_NACH": a warehouse; whether it is a warehouse with storage
		/// places (lvslager). "", "Lizenz": article, warehouse and storage place; the quantity there
		/// (ammenge). "LAGERORT_GUELTIG": the same three; a row when the storage place is one of
		/// the article in that warehouse.
		/// </summary>
		public override DDretDataTable fSelect(string key, params string[] parameter)
		{
			if (key == "LVS_VON" || key == "LVS_NACH")
			{
				var table = new DataTable();
				table.Columns.Add(new DataColumn { ColumnName = "lvslager", DataType = typeof(bool), DefaultValue = Logistik.Logistik.IstLVSLager(parameter[0]) });
				table.Rows.Add();
				return new DDretDataTable(1, table);
			}

			string sql = key == "LAGERORT_GUELTIG"
				? "SELECT aokey FROM aellago WITH(NOLOCK)"
				: "SELECT ISNULL(SUM(ammenge), 0) AS ammenge FROM aellago WITH(NOLOCK) INNER JOIN aellagm WITH(NOLOCK) ON amaokey = aokey";
			return DDRFreeSelect.bSuchToDataTable(sql + " WHERE aoidnr = @idnr AND aomankey = @mankey AND aolager = @lager AND aolago1 = @lago1", "manbest_lago",
				new SqlParameter("@idnr", int.Parse(parameter[0])),
				new SqlParameter("@mankey", ExeStart.DDman.nAktiverMandant),
				new SqlParameter("@lager", parameter[1]),
				new SqlParameter("@lago1", parameter[2]));
		}

		/// <summary>
		/// "INSERT_LAGER": the first article's stock row in the first warehouse. "FIRST_ROW": the
		/// lookup row (articles and warehouses) for the save. "": the form's row of old and new
		/// figures is posted (Update_Manbest).
		/// </summary>
		public override DDretBool fSpeichern(string key, DataRow oRow)
		{
			switch (key)
			{
				case "INSERT_LAGER":
					return new BfSqlAelTran(false).Insert_Aellager(oRow.Field<int>("taridnrvon"), oRow.Field<string>("mllager"), 0);
				case "FIRST_ROW":
					_lookupRow = oRow;
					return new DDretBool(true);
				default:
					return Update_Manbest(oRow, _lookupRow, false, "");
			}
		}

		/// <summary>
		/// Books the difference of each new figure (tMan...) to its old one (tOld...) on the first
		/// article in the first warehouse and, for another warehouse or another article, the
		/// second side's (suffix "1") on that stock, in one transaction; the second side's
		/// additions take the first warehouse's mixed price. With the same article and warehouse
		/// the second side only mirrors the first. The form checks the storage places itself
		/// before it saves: lLVSLagerPruef and ccb_lager are not used.
		/// </summary>
		public DDretBool Update_Manbest(DataRow oRow, DataRow LookupRow, bool lLVSLagerPruef, string ccb_lager)
		{
			int idVon = LookupRow.Field<int>("taridnrvon");
			int idNach = LookupRow.Field<int>("taridnrnach") != 0 ? LookupRow.Field<int>("taridnrnach") : idVon;
			string lagerVon = LookupRow.Field<string>("mllager");
			string lagerNach = LookupRow.Field<string>("mllager1");

			var tran = new BfSqlAelTran(false, "manbest") { CallingFormName = "manbest" };
			DDretBool result = tran.Connect();
			if (result)
				result = tran.BeginnTransaction();
			if (!result)
				return result;

			result = Buchen(tran, oRow, "", idVon, lagerVon);
			if (result && (idNach != idVon || lagerNach.Trim() != lagerVon.Trim()))
			{
				tran.EkLager = tran.MischEk;
				result = Buchen(tran, oRow, "1", idNach, lagerNach);
			}

			if (result)
				result = tran.CommitTransaction(true);
			else
				tran.RollbackTransaction(true);
			return result;
		}

		private static DDretBool Buchen(BfSqlAelTran tran, DataRow oRow, string seite, int idNr, string lager)
		{
			decimal Aenderung(string feld) => oRow.Field<decimal>("tMan" + feld + seite) - oRow.Field<decimal>("tOld" + feld + seite);
			tran.Bestand = Aenderung("Best");
			tran.Best2 = Aenderung("Best2");
			tran.BestWe = Aenderung("Bestwe");
			tran.ResBest = Aenderung("MBV");
			tran.Fvorfakt = Aenderung("MBF");
			tran.Dirbest = Aenderung("MBD");
			tran.RepBest = Aenderung("MBR");
			tran.Fehl = Aenderung("MBE");
			tran.Onlres = Aenderung("MBA");
			tran.Bemerkung = oRow.Field<string>("bebem");
			tran.Kennzeichen_Kokomanb = oRow.Field<string>("kombkey");
			return tran.BestandBuchen(idNr, lager, "MBB");
		}
	}
}
