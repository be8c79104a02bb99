/*
 * Builds a report of cross-border sales (rows with bsustfernvk 12) from invoice headers joined
 * with their VAT lines for the active client and an optional date range. The client's country code
 * is looked up first, because each row's distance-sales XML may mark a country as INLAND and that
 * marker is replaced by this code. After the select, each row's blank q columns are filled from
 * its XML. SummenZeilen then appends total and subtotal rows to the same table, which is returned.
 */
using pelveRel.Linq;
using priteTor;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace pelveRel.DorteRex.DDRForView
{
	sealed class DDRVauswoss : DDRV000
	{
		/// <summary>
		/// Country code of the active client, put in place of the INLAND marker. It starts as "DE"
		/// and is set back to "DE" when the lookup returns an empty code.
		/// </summary>
		string Isocode_Man = "DE";

		public DDRVauswoss()
		{
			aSqlTabellen = new[] { "rechkk", "rechkkmwst", "fimand", "adressen", "kolandkz" };
		}

		protected override DDretDataTable fBuildAndSelect()
		{
			string SqlIso = " select lkzisocode\r\n" +
			  "from fimand with (nolock) \r\n" +
			  "left join adressen on adnummer = fmadnummer\r\n" +
			  "left join kolandkz\r\n" +
			  "on adressen.ADLANDKZ = kolandkz.LKZLANDKZ\r\n" +
			  "where fmmankey = " + ExeStart.DDman.cAktiverMandant;

			DDretDataTable retIso = DDRFreeSelect.bSuchToDataTable(SqlIso);
			// Only the first result row is used; with no row the field keeps whatever value it
			// already had.
			if (retIso.enCount > 0)
			{
				Isocode_Man = String.IsNullOrEmpty(retIso.fGetTopOne().Field<string>("lkzisocode")) ? "DE" : retIso.fGetTopOne().Field<string>("lkzisocode");
			}

			// Limits the base select to invoices whose bsustfernvk is 12; it is placed after the
			// date clause in the WHERE.
			string SqlWhereQP = " and bsustfernvk=12";

			//Datum
			string sWhereDSum = "";
			DateTime dVon;
			fGetLookUpValueIfValid("datumvon", out dVon);
			DateTime dBis;
			fGetLookUpValueIfValid("datumbis", out dBis);
			// The date clause on bsdatum is built from the two lookup values and goes into the
			// base select as placeholder {1}.
			sWhereDSum = SqlFuncString.SqlWhereDatum("bsdatum", dVon, dBis);

			//Grundselekt für alle Saldenanteile/Quelldaten
			string SqlBasis = string.Format(" select '0' as qctrl, bsbelid, bsbeltyp, bsbelnr, bskundennr, bsustfernvk, bszusatzxml, bsdatum, bsustid,\r\n" +
									"SPACE(4) as qLKZB, SPACE(4) as qlkzU, SPACE(30) as qUstidU, '0' as qSachverh,\r\n " +
									"bmmwstid, bmustproz,bmvkpreis+ bmversand as qNetto, bmmwst as qsteuer \r\n " +
									"from rechkk with(nolock)\r\n " +
									"inner join rechkkmwst with(nolock) on bsbelid = bmbelid \r\n " +
									"WHERE bsmankey = {0}\r\n" +
									"{1} {2} order by qLKZB, qSachverh, qlkzU, bmmwstid", ExeStart.DDman.cAktiverMandant, sWhereDSum, SqlWhereQP);

			// The select returns qLKZB, qlkzU and qUstidU as blanks, and qctrl and qSachverh as
			// '0'. Every fetched row therefore starts as a detail row (qctrl 0) whose q columns
			// are filled below.
			DDretDataTable rawData = DDRFreeSelect.bSuchToDataTable(SqlBasis);

			//OSS Zeilen generieren und Summen berechnen
			if (rawData.elOk)
			{
				foreach (DataRow row in rawData.DataTable.Rows)
				{
					// A row whose XML has no FFUstFernVk element keeps its blank placeholders, so
					// the totals later group it under a blank country.
					RowFernVerkaufXmlLesen(row.Field<string>("bszusatzxml"), row);
				}

				// This must run after the loop, because the totals group on the q columns the loop
				// fills in.
				SummenZeilen(rawData);
			}

			return rawData;
		}

		/// <summary>
		/// Uebernimmt vorhandene XML-OSS-Daten in die Zeile.
		/// </summary>
		/// <param name="textXML"></param>
		/// <param name="curRow"></param>
		void RowFernVerkaufXmlLesen(string textXML, DataRow curRow)
		{
			string FernVk_Array = FuncString.XmlGetElem(textXML, "FFUstFernVk").Result;
			int Sachverh = 0;

			// A missing or blank element leaves the row untouched.
			if (!string.IsNullOrWhiteSpace(FernVk_Array))
			{
				string LKZBACCD = FuncString.XmlGetElem(FernVk_Array, "FFUstFVk_LkzU").Result;
				string LKZU;
				// INLAND becomes the client's country and leaves Sachverh at 0; any other value is
				// copied as is and sets Sachverh to 1. For example, with client DE, LkzU INLAND
				// gives qlkzU DE with Sachverh 0, and LkzU AT gives qlkzU AT with Sachverh 1.
				if (LKZBACCD == "INLAND")
				{
					LKZU = Isocode_Man.TrimEnd();
				}
				else
				{
					LKZU = FuncString.XmlGetElem(FernVk_Array, "FFUstFVk_LkzU").Result;
					// Ausland ist per default OSS
					Sachverh = 1;
				}
				string lkzB = FuncString.XmlGetElem(FernVk_Array, "FFUstFVk_LkzB").Result;
				string LKZB_INLAND;
				// Unlike LkzU, the LkzB value is trimmed before it is compared with INLAND.
				if (lkzB.TrimEnd() == "INLAND")
				{
					LKZB_INLAND = Isocode_Man.TrimEnd();
				}
				else
				{
					LKZB_INLAND = FuncString.XmlGetElem(FernVk_Array, "FFUstFVk_LkzB").Result;
				}

				string UstIdUbestimm = FuncString.XmlGetElem(FernVk_Array, "FFUstFVk_OssMandUstId").Result;
				string UstIdUvalidiert = FuncString.XmlGetElem(FernVk_Array, "FFUstFVk_OssMandUstId").Result;
				if (string.IsNullOrWhiteSpace(UstIdUvalidiert))
				{
					UstIdUvalidiert = UstIdUbestimm;
				}

				//ausfuellen mit vorhandenen Werten
				curRow.SetField("qLKZB", LKZB_INLAND);
				curRow.SetField("qlkzU", LKZU);
				curRow.SetField("qUstidU", UstIdUvalidiert);
				curRow.SetField("qSachverh", Sachverh);
				// Replaces the row's whole bszusatzxml with only the FFUstFernVk fragment.
				curRow.SetField("bszusatzxml", FernVk_Array);
			}
		}

		// DataTable, The DataTable of sales
		void SummenZeilen(DDretDataTable curOSS)
		{
			// Adds summary rows to the table itself: one qctrl 3 row per qLKZB, then one qctrl 2
			// row per qLKZB, qSachverh, qlkzU and bmmwstid. Both groupings keep only qctrl 0 rows,
			// so the level 3 rows inserted first are not counted again at level 2.
			if (curOSS.elOk && curOSS.enCount > 0)
			{
				// LKW Summen
				var anteile3 = curOSS.DataTable.AsEnumerable()
									.Where(rows => rows.GetString("qctrl") == "0")
									.GroupBy(rows => rows.Field<string>("qLKZB"))
									.Select(groupRow => new
									{
										qLKZB = groupRow.Key,
										qNetto = groupRow.Sum(row => row.Field<decimal>("qNetto")),
										qsteuer = groupRow.Sum(row => row.Field<decimal>("qsteuer")),
									});

				if (anteile3.Count() > 0)
				{
					foreach (var a in anteile3)
					{
						// For example, detail rows DE 100/19 and DE 50/9.50 give one row with
						// qctrl 3, qLKZB DE, qNetto 150 and qsteuer 28.50. The other columns stay
						// unset.
						curOSS.DataTable.Insert("qctrl,qLKZB, qNetto, qsteuer",
											"3", a.qLKZB, a.qNetto,
											a.qsteuer);
					}
				}

				// zwischensummen gruppierung
				var anteile4 = curOSS.DataTable.AsEnumerable()
									.Where(rows => rows.GetString("qctrl") == "0")
									.GroupBy(rows => new
									{
										qLKZB = rows.Field<string>("qLKZB"),
										qSachverh = rows.Field<string>("qSachverh"),
										qlkzU = rows.Field<string>("qlkzU"),
										qbmustid = rows.Field<int>("bmmwstid")
									})
									.Select(groupRow => new
									{
										qLKZB = groupRow.Key.qLKZB,
										qSachverh = groupRow.Key.qSachverh,
										qlkzU = groupRow.Key.qlkzU,
										bmmwstid = groupRow.Key.qbmustid,
										qNetto = groupRow.Sum(row => row.Field<decimal>("qNetto")),
										qsteuer = groupRow.Sum(row => row.Field<decimal>("qsteuer")),
										bmustproz = groupRow.Max(row => row.Field<decimal>("bmustproz")),
									});

				if (anteile4.Count() > 0)
				{
					foreach (var a in anteile4)
					{
						// Each subtotal carries the largest bmustproz found in its group.
						curOSS.DataTable.Insert("qctrl,qLKZB, qSachverh, qlkzU, bmmwstid, qNetto, qsteuer,bmustproz",
										"2", a.qLKZB, a.qSachverh, a.qlkzU, a.bmmwstid, a.qNetto,
										a.qsteuer, a.bmustproz);
					}
				}
			}
		}
	}
}
