/*
 * Static shortcuts that each create a fresh BfSqlRead for a single query, so each call opens and
 * closes its own connection when none is open. SucheToList reads one column of a table into a
 * typed list. bSuchCount counts the rows that a free SELECT returns.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace pelveRel
{
	/// <summary>
	///     Quasi statische DD-Hilfsklasse
	/// </summary>
	internal static class DDRFreeSelect
	{
		internal static DDretBool bSuchVorhanden(string cTabName, string cWhere = "") {
			var oRet = new BfSqlRead().bSuchVorhanden(cTabName, cWhere);
			return oRet;
		}

		/// <summary>
		///     Values go in as the parameters the statement names (@name).
		/// </summary>
		internal static DDretDataTable bSuchToDataTable(string cSql, string cIntoName = "", params SqlParameter[] parameter) {
			var oRet = new BfSqlRead().bSuchToDataTable(cSql, cIntoName, parameter);
			return oRet;
		}

		internal static DDretList<T> SucheToList<T>(string tableName, string field, string where = null,
													string orderBy = null) {
			if (string.IsNullOrWhiteSpace(tableName)) {
				throw new System.ArgumentNullException(nameof(tableName));
			}

			if (string.IsNullOrWhiteSpace(field)) {
				throw new System.ArgumentNullException(nameof(field));
			}

			// field is both the selected expression and the column name read back, so it has to
			// name a single column exactly as it appears in the result.
			var cSql = $"SELECT {@field} FROM {tableName} WITH(NOLOCK) ";
			if (!string.IsNullOrWhiteSpace(where))
				cSql += $"WHERE {where} ";
			if (!string.IsNullOrWhiteSpace(orderBy))
				cSql += $"ORDER BY {orderBy}";

			// The result table is named after the source table.
			var oRetSucheAll = bSuchToDataTable(cSql, "LIST_" + tableName);
			DDretList<T> retList;
			if (oRetSucheAll.elOk) {
				var lList = new List<T>();
				foreach (DataRow row in oRetSucheAll.fGetDataTable().Rows) {
					// DataRow.Field<T> throws when the cell is DBNull and T is a non-nullable
					// value type, so columns that allow NULL need a nullable T.
					lList.Add(row.Field<T>(field));
				}

				retList = new DDretList<T>(lList);
			}
			else {
				retList = oRetSucheAll.fErrToRetList<T>();
			}

			return retList;
		}

		internal static DDretInt bSuchCount(string cSql) {
			var oRetErrSucheAnzahl = new DDretInt(0);
			var oRetPlain = new BfSqlRead().bSuchToDataTable(cSql, "tmpCount");
			// Counts the returned rows, not a COUNT value: a query returning 5 rows gives 5, while
			// SELECT COUNT(*) gives 1.
			if (oRetPlain >= 0)
				oRetErrSucheAnzahl = new DDretInt(oRetPlain.enCount);
			else
				oRetErrSucheAnzahl = oRetPlain.fErrToRetInt();
			return oRetErrSucheAnzahl;
		}
	} //class
} //namespace
