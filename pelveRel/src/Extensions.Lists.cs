/*
 * Extension helpers that turn DataTable contents into text. fTrimAndJoin converts each item with
 * ToString, trims it and joins the results. fToInList builds on it to render one column's distinct
 * values, each passed through SqlFuncString.CharExp, as a single comma-separated string.
 * fConsoleWrite prints a table to the console, using the column names that fGetColumnNames reads
 * through fGetColumns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace pelveRel
{
    public static partial class Extensions
	{
        /// <summary>
        /// Items [" a ", "b "] with separator "," give "a,b"; with the default empty separator the
        /// trimmed values simply run together.
        /// </summary>
        public static string fTrimAndJoin(this  IEnumerable<object> items, string cTrennZeichen = "")
        {
            items = items.Select(x => x.ToString().Trim()).ToList();
            return string.Join(cTrennZeichen, items);
        }

		public static string fToInList(this DataTable oTable, string cFeldName)
		{
			// A call with only the table and field name binds to this overload rather than the one
			// with the optional parameter, and the always-true filter keeps every row.
			return fToInList(oTable, cFeldName, (oRow) => true);
		}

		public static string fToInList(this  DataTable oTable, string cFeldName, Func<DataRow,bool> funcFilter = null)
        {

			string cResult = "";

			if(oTable.Columns.Contains(cFeldName) == false)
			{
				throw new Exception("Tabelle " + oTable.TableName+ " hat das Feld " + cFeldName + " nicht !");
			}

			// Distinct is applied to the converted values, so a value repeated across rows appears
			// once; a table or filter yielding no rows returns an empty string.
			cResult = oTable.AsEnumerable().Where(funcFilter)
				.Select(r => SqlFuncString.CharExp(r[cFeldName])).Distinct().ToList()
				.fTrimAndJoin(",");


			return cResult;
        }


		private static IEnumerable<DataColumn> fGetColumns(this DataTable oTable)
		{
			return oTable.Columns.Cast<DataColumn>();
		}
		public static List<string> fGetColumnNames(this DataTable oTable)
        {
			return oTable.fGetColumns().Select(oCol => oCol.ColumnName).ToList();
        }


		/// <summary>
		/// Schreibt die Tabelle natuerlich nicht auf den Bildschirm sondern in das Consolen Window.
		/// </summary>
		/// <param name="cColNames">Wenn als Array von Feldern angegeben, dann die Reihenfolge richtig gell !</param>
		private static void fConsoleWrite(this DataTable oTable, List<string> cColNames)
		{
			if (oTable == null || oTable.Rows == null)
			{
				Console.WriteLine("Tabelle ist null");
			}
			else if (oTable.Columns.Count == 0)
			{
				Console.WriteLine("Keine Spalten definiert");
			}
			else
			{
				var cColNamesData = fGetColumnNames(oTable); //Die Spaltenamen der Tabelle !
				// Intersect keeps the caller's order and drops duplicates and names the table
				// lacks; null prints all columns in table order.
				var cColNamesOut = cColNames == null ? cColNamesData : cColNames.Intersect(cColNamesData).ToList();

				var cColNamesOut2 = "ind, " + string.Join(", ", cColNamesOut);
				Console.WriteLine(cColNamesOut2);
				int n = 0;

				//Werte abliefern !
				foreach (var oRow in oTable.AsEnumerable())
				{
					var cOutValues = cColNamesOut.Select(cColName => oRow[cColName]).ToList();
					n++;
					cColNamesOut2 = n.ToString() + ", " + string.Join(", ", cOutValues);
					Console.WriteLine(cColNamesOut2);
				}
			}

			Console.WriteLine("");
		}
	}
}
