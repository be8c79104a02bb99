/*
 * Lists the characteristics of a set of article ids and adds one text column per id that holds
 * each article's value. The characteristic rows come either from the keys stored in aelmerk or
 * from the category-defined characteristic groups, depending on a setting. The stored values are
 * then read from aelmerk, with defaults, decimal separators and dates adjusted by characteristic
 * type. If the value query fails or finds nothing, its result replaces the returned table.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using pelveRel.Linq;
using zaldeTra;
using ExeStart;

namespace pelveRel.DorteRex.DDRForView
{
	/// <summary>
	/// DataTable für 'Anlagen-/Artikelmerkmale: ArtikelTab der wählbaren Sätze'
	/// VeTyp: i - M
	/// </summary>
	internal sealed class DDRVinaelmerk2 : DDRV000
	{
		public DDRVinaelmerk2()
		{
			aSqlTabellen = new[]
							{
							"AELKA, AELMERK, KOKATAR, KOMERK, KOMERKGR"
							};
		}

		protected override DDretDataTable fBuildAndSelect()
		{
			// Parameter 1 is a comma-separated id list. Only integer tokens reach the SQL IN list,
			// so "12, x,7" becomes "12,7".
			var ardata = fGetParameterValue<string>(1).TrimAll();
			var idListSql = string.Join(",", (ardata ?? string.Empty).Split(',')
																	.Select(s => s.Trim())
																	.Where(s => int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out _)));

			string                     sqlStr;

			// In free structure mode, every distinct key stored for the ids becomes a
			// characteristic of type 'C' with no group, label or default.
			if (DDve._ve820MerkmaleFreieStruktur)
			{
				sqlStr = $@"
SELECT ammkz AS kmmkz, '' AS kmgkz, '' AS kmmbez, 'C' AS kmmtyp, '' AS kmmdef
FROM aelmerk WITH(NOLOCK)
WHERE ammidnr IN ({idListSql})
GROUP BY ammkz
ORDER BY ammkz";
			}
			else
			{
				// SQL-Befehl erstellen:
				sqlStr = $@"
SELECT distinct kmgorder, kmgkz, kmmorder, kmmkz, kmmbez, kmmtyp, kmmme, kmmdef
FROM aelka WITH(NOLOCK)
{DDTabJoin.InnerJoin_Aelka_Kokatar}
{DDTabJoin.InnerJoin_Kokatar_Komerkgr}
{DDTabJoin.InnerJoin_Komerkgr_Komerk}
WHERE kkidnr IN ({idListSql})
ORDER BY kmgorder, kmgkz, kmmorder, kmmkz";
			}

			// mit diesem SQL-Statement werden die Felder zunächst in eine DataTable geholt
			var resultTable = DDRFreeSelect.bSuchToDataTable(sqlStr, cIntoName: "resultTable");

			// Values are read only when at least one characteristic row was found.
			if (resultTable.elOk && (int)resultTable > 0)
			{
				sqlStr   = $@"
SELECT *
FROM aelmerk WITH(NOLOCK)
WHERE ammidnr IN ({idListSql})
ORDER BY ammidnr, ammkz";
				var aelMerkResult = DDRFreeSelect.bSuchToDataTable(sqlStr, cIntoName: "tmpAelMerk");

				if (aelMerkResult.elOk && (int)aelMerkResult > 0)
				{
					// The columns follow the raw comma tokens of the parameter: the first token
					// gets xF1, the second xF2, and so on.
					var idnrs = ardata.Split(',');

					for (var i = 0; i < idnrs.Length; i++)
					{
						// Neue Spalte erstellen.
						var columnName = "xF" + (i + 1);
						resultTable.DataTable.Columns.Add(columnName, typeof(string));

						foreach (DataRow resultRow in resultTable.fGetDataTable().Rows)
						{
							// Matches by concatenating id text and key on both sides. For example
							// id 12 with key "AB" matches "12" followed by "AB".
							var aelRow = aelMerkResult.fGetDataTable().AsEnumerable()
													.FirstOrDefault(
																	merkRow => merkRow.GetInt("ammidnr")
																			                       .ToString() + merkRow.GetString("ammkz") ==
																				idnrs[i] + resultRow.GetString("kmmkz")
																);
							// Without a stored value the cell stays empty.
							if (aelRow == null)
							{
								continue;
							}

							var columnValue = aelRow.GetStringTrimmed("ammwert");

							// An empty stored value falls back to the characteristic's default.
							if (string.IsNullOrEmpty(columnValue) && !resultRow.IsFieldEmpty("kmmdef"))
							{
								columnValue = resultRow.GetString("kmmdef");
							}

							switch (resultRow.GetString("kmmtyp"))
							{
								// Numeric values get a comma as decimal separator; for example
								// "3.5" becomes "3,5".
								case "N":
									columnValue = columnValue.Replace('.', ',');
									break;
								case "D":
									// Dates are parsed with the current culture and shown as a
									// short date. Unparseable text becomes empty.
									columnValue = DateTime.TryParse(columnValue, out var v) ? v.ToShortDateString() : string.Empty;
									break;
							}

							resultRow[columnName] = columnValue;
						}
					}
				}
				else
				{
					// A failed or empty value query replaces the result and records its source in
					// the exception data.
					resultTable           = aelMerkResult;
					resultTable.eExeption.Data.Add("FEHLERSOURCE", "Fehler aus tmpAelMerk");
				}
			}

			return resultTable;
		}
	}
}
