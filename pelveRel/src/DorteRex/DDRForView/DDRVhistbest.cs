/*
 * Builds a stock history per category, article and storage location for the active client from
 * prbest. The optional lookups for category list, article id, storage location and cut-off date
 * become extra WHERE conditions. SQL sums quantities and values by movement key. The rows are then
 * post-processed in memory: all-zero rows are dropped, total quantities and rounded values are
 * computed, rows are optionally merged per category, and a final sum row is appended. If only sums
 * are requested, the detail rows are removed at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.Linq;
using dnI18n;
using zaldeTra;
using ExeStart;

namespace pelveRel.DorteRex.DDRForView
{
	internal sealed class DDRVhistbest : DDRV000
	{
		public DDRVhistbest()
		{
			// Tables the query reads.
			aSqlTabellen = new []
						{
								"prbest", "aellager", "ael", "aelka", "aelek", "aelsprach", "kokatar", "koherst"
						};
		}

		protected override DDretDataTable fBuildAndSelect()
		{
			// Each collected condition is appended to the query's fixed WHERE clause through
			// JoinToAnd.
			var whereList = new List<string>();

			// Restricts the result to the categories listed in the lookup value.
			if (fGetLookUpValueIfValid("xkokatar", out string luKokatar)
				&& !string.IsNullOrWhiteSpace(luKokatar)
			)
			{
				whereList.Add(
								"kkkat IN(" + SqlFuncString.CharList(luKokatar, false) + ")"
				             );
			}

			// Restricts the result to a single article id.
			if (fGetLookUpValueIfValid("tAelId", out int luAelId))
			{
				whereList.Add("beidnr = " + SqlFuncString.CharExp(luAelId));
			}

			// The condition is added only when both lookups return valid values. It filters on the
			// storage value taken from "Lager".
			if (fGetLookUpValueIfValid("xcbLager", out bool luLager)
				&& fGetLookUpValueIfValid("Lager", out string luLagerSpecific)
			)
			{
				whereList.Add("belager = " + SqlFuncString.CharExp(luLagerSpecific, false));
			}

			// Counts only movements dated on or before the chosen date, giving the stock as of
			// that day.
			if (fGetLookUpValueIfValid("dDatum", out DateTime luDatum))
			{
				whereList.Add("bewsdatum <= " + SqlFuncString.CharExp((DateTime?)luDatum, false));
			}

			string mlekpreis;
			string sumFF_xWertB;
			// The setting picks the purchase price column and how ff_xWertB is summed. If set,
			// only key 'EYY' counts. Otherwise 'EKP' counts, along with keys whose second
			// character is 'B' or whose second and third characters are 'EK'.
			if (DDve._ve2031BestandshistorieMitEkRein)
			{
				mlekpreis    = "mlekrein";
				sumFF_xWertB = ", sum(case when bekey = 'EYY' then bewert else 0 end) as ff_xWertB";
			}
			else
			{
				mlekpreis    = "mlekpreis";
				sumFF_xWertB = @", sum(case when bekey = 'EKP' or substring(bekey, 2, 1) = 'B' or substring(bekey, 2, 2) = 'EK' then bewert else 0 end) as ff_xWertB";
			}

			// Quantities are split by the second character of bekey; for example a key whose
			// second character is 'V' adds to ff_xMengeV. ff_xMenge, ff_xMengeAll and the
			// ff_xGesWert columns are zero placeholders filled in memory below. xSumZeile and
			// xGrupZeile start as a space, which marks a detail row. The join condition kklfdnr =
			// 0 limits each article to one category row. Rows are grouped by category, article id
			// and storage location.
			var sqlStr = $@"
 SELECT ' ' as xSumZeile, ' ' as xGrupZeile
,{DDTabIsnull.Aelka_kkkat}
,{DDTabIsnull.Kokatar_MAX_katext}
, beidnr, belager
, cast(0 as decimal(15,3)) as ff_xMenge
, cast(0 as decimal(15,3)) as ff_xMengeAll
, sum(case when substring(bekey, 2, 1) = 'B' then bemenge else cast(0 as decimal(15,3)) end) as ff_xMengeB
, sum(case when substring(bekey, 2, 1) = 'V' then bemenge else cast(0 as decimal(15,3)) end) as ff_xMengeV
, sum(case when substring(bekey, 2, 1) = 'F' then bemenge else cast(0 as decimal(15,3)) end) as ff_xMengeF
, sum(case when substring(bekey, 2, 1) = '2' then bemenge else cast(0 as decimal(15,3)) end) as ff_xMenge2
, sum(case when substring(bekey, 2, 1) = 'W' then bemenge else cast(0 as decimal(15,3)) end) as ff_xMengeW
, sum(case when substring(bekey, 2, 1) = 'R' then bemenge else cast(0 as decimal(15,3)) end) as ff_xMengeR
, sum(case when substring(bekey, 2, 1) = 'I' then bemenge else cast(0 as decimal(15,3)) end) as ff_xMengeI
, sum(case when substring(bekey, 2, 1) = 'P' then bemenge else cast(0 as decimal(15,3)) end) as ff_xMengeP
, sum(case when substring(bekey, 2, 1) = 'Z' then bemenge else cast(0 as decimal(15,3)) end) as ff_xMengeZ
{sumFF_xWertB}
, sum(case when substring(bekey, 2, 2) = 'EI' then bewert else 0 end) as ff_xWertI
, sum(case when bekey = 'EKR' or substring(bekey, 2, 1) = 'R' or substring(bekey, 2, 2) = 'ER' then bewert else 0 end) as ff_xWertR
, sum(case when bekey = 'ZWW' then bewert else 0 end) as ff_xWertZ
, max(aranummer) as aranummer
, max(ISNULL(aspben, arben)) as arben, max(arherstnr) as arherstnr
, max(artyp) as artyp, max(ardez) as ardez
, max(ISNULL(aeekpreis, 00000000.00)) as aeekpreis
, max({mlekpreis}) as mlekpreis
, ISNULL(max(kohkenn), '') as kohkenn
, ISNULL(max(argesber), '') as argesber
, cast(0 as decimal(15, 2)) as ff_xGesWert
, cast(0 as decimal(15,2)) as ff_xGesWertR
, cast(0 as decimal(15,2)) as ff_xGesWertI
, cast(0 as decimal(15,2)) as ff_xGesWertAl
, cast(0 as decimal(15,2)) as ff_xGesWertZ
 FROM prbest WITH(NOLOCK)
{DDTabJoin.InnerJoin_Prbest_Ael}
{DDTabJoin.LeftJoin_Ael_Aelek}
{DDTabJoin.LeftJoin_Ael_Koherst}
{DDTabJoin.InnerJoin_Prbest_Aellager}
{DDTabJoin.LeftJoin_Ael_Aelsprach}
{DDTabJoin.LeftJoin_Ael_Aelka} and kklfdnr = 0
{DDTabJoin.LeftJoin_Aelka_Kokatar}
WHERE artyp in('A', 'E') AND argruppe = ' '
AND bemankey = {DDman.nAktiverMandant}
{whereList.JoinToAnd(true)}
GROUP by kkkat, beidnr, belager
ORDER BY aranummer";

			// The result is collected under the name "tmpPrbestResult". Post-processing runs only
			// when the cast to int is not negative.
			var resultTable = DDRFreeSelect.bSuchToDataTable(sqlStr, cIntoName: "tmpPrbestResult");

			//Leere Zeilen entfernen (ohne 0-Sätze wegen Protokollierung)
			if ((int)resultTable >= 0)
			{
				var dt = resultTable.fGetDataTable();

				// Deletes rows whose nine quantity sums are all zero. ff_xMenge and ff_xMengeAll
				// are still placeholders here and are not tested.
				dt.DeleteFor(row =>
							row.Field<decimal>("ff_xMengeB") == decimal.Zero
							&& row.Field<decimal>("ff_xMengeV") == decimal.Zero
							&& row.Field<decimal>("ff_xMengeF") == decimal.Zero
							&& row.Field<decimal>("ff_xMenge2") == decimal.Zero
							&& row.Field<decimal>("ff_xMengeW") == decimal.Zero
							&& row.Field<decimal>("ff_xMengeI") == decimal.Zero
							&& row.Field<decimal>("ff_xMengeP") == decimal.Zero
							&& row.Field<decimal>("ff_xMengeR") == decimal.Zero
							&& row.Field<decimal>("ff_xMengeZ") == decimal.Zero);

				fGetLookUpValueIfValid("xInAbwAusProt", out bool istAbwKEP);
				fGetLookUpValueIfValid("xWertRepAusProt", out bool istWertSerieReparatur);

				foreach (var row in dt.AsEnumerable())
				{
					row.SetField("ff_xMenge",   row.Field<decimal>("ff_xMengeB") + row.Field<decimal>("ff_xMengeV") + row.Field<decimal>("ff_xMengeF") + row.Field<decimal>("ff_xMenge2") + row.Field<decimal>("ff_xMengeW"));
					row.SetField("ff_xMengeAll", row.Field<decimal>("ff_xMenge") + row.Field<decimal>("ff_xMengeR") + row.Field<decimal>("ff_xMengeZ") + row.Field<decimal>("ff_xMengeI") + row.Field<decimal>("ff_xMengeP"));

					// Values are rounded to two places with midpoints away from zero. For example
					// 7 × 1.005 = 7.035 becomes 7.04.
					row.SetField("ff_xGesWert",  Math.Round(row.Field<decimal>("ff_xMenge")  * row.Field<decimal>("ff_xWertB"), 2, MidpointRounding.AwayFromZero));
					row.SetField("ff_xGesWertR", Math.Round(row.Field<decimal>("ff_xMengeR") * row.Field<decimal>("ff_xWertR"), 2, MidpointRounding.AwayFromZero));

					if (!istAbwKEP)
					{
						row.SetField("ff_xWertI", row.Field<decimal>("ff_xWertB"));
					}

					if (!istWertSerieReparatur)
					{
						row.SetField("ff_xWertZ", row.Field<decimal>("ff_xWertB"));
					}

					row.SetField("ff_xGesWertI",  Math.Round((row.Field<decimal>("ff_xMengeI") + row.Field<decimal>("ff_xMengeP")) * row.Field<decimal>("ff_xWertI"), 2, MidpointRounding.AwayFromZero));
					row.SetField("ff_xGesWertZ",  Math.Round(row.Field<decimal>("ff_xMengeZ") * row.Field<decimal>("ff_xWertZ"), 2, MidpointRounding.AwayFromZero));
					row.SetField("ff_xGesWertAl", row.Field<decimal>("ff_xGesWert") + row.Field<decimal>("ff_xGesWertR") + row.Field<decimal>("ff_xGesWertZ") + row.Field<decimal>("ff_xGesWertI"));
				}

				// Selection 1 merges rows per category. Each merged row is marked xGrupZeile '1',
				// takes the category text as its name, and gets summed quantities and values.
				fGetLookUpValueIfValid("xGrup", out int comboBoxIndex);
				if (comboBoxIndex == 1)
				{
					dt = dt.GroupByAndMergeSimple("kkkat",
												new []
												{
													"max(katext) as katext", "'1' AS xGrupZeile", "max(katext) as arben", "sum(ff_xMengeB) as ff_xMengeB",
													"sum(ff_xMengeV) as ff_xMengeV", "sum(ff_xMengeF) as ff_xMengeF", "sum(ff_xMenge2) as ff_xMenge2",
													"sum(ff_xMengeW) as ff_xMengeW", "sum(ff_xMengeI) as ff_xMengeI", "sum(ff_xMengeP) as ff_xMengeP",
													"sum(ff_xMengeR) as ff_xMengeR", "sum(ff_xMenge) as ff_xMenge", "sum(ff_xGesWert) as ff_xGesWert",
													"sum(ff_xGesWertR) as ff_xGesWertR", "sum(ff_xGesWertI) as ff_xGesWertI", "sum(ff_xGesWertZ) as ff_xGesWertZ",
													"sum(ff_xMengeZ) as ff_xMengeZ", "sum(ff_xMengeAll) as ff_xMengeAll", "sum(ff_xGesWertAl) as ff_xGesWertAl"
												});
				}

				// Zusammenfassung aller Sätze am Ende
				var newRowSum = dt.NewRow();
				// "S" in xSumZeile marks the appended total row. Its name comes from a localized
				// resource.
				newRowSum.SetField("xSumZeile", "S");
				newRowSum.SetField("arben",     dnI18n.Properties.Resources._tsg_312);
				foreach (var column in dt.Columns.Where(x =>                                                   x.ColumnName.ToLower()
																											.In
																											(
																												"ff_xmengeb", "ff_xmengev", "ff_xmengef", "ff_xmenge2", "ff_xmengew",
																												"ff_xmengei", "ff_xmengep", "ff_xmenger", "ff_xmenge",  "ff_xgeswert",
																												"ff_xgeswertr", "ff_xgeswerti", "ff_xgeswertz", "ff_xmengez",
																												"ff_xmengeall", "ff_xgeswertal"
																											)
				                                                      )
				        )
				{
					// Only rows with xGrupZeile ' ' enter the sums, so rows marked '1' by the
					// grouping step are left out and nothing is counted twice.
					newRowSum.SetField(column, dt.AsEnumerable().Where(row => row.Field<string>("xGrupZeile") == " ").Sum(row => row.Field<decimal>(column)));
				}

				dt.Rows.Add(newRowSum);

				// When this lookup is valid, rows marked with a space in both columns are deleted.
				// That leaves the sum row and any category rows.
				if (fGetLookUpValueIfValid("xNurSummen", out bool istAusgabenurSummen))
				{
					dt.DeleteFor(row => row.Field<string>("xSumZeile") == " " && row.Field<string>("xGrupZeile") == " ");
				}

				// Commits the pending deletions and field changes before the table is handed back.
				dt.AcceptChanges();

				resultTable.DataTable = dt;
			}

			// When the cast to int is negative, the selection result is returned as it came back.
			return resultTable;
		}
	}
}
