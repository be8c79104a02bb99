/*
 * Extension methods that give DataTable, DataRow and row sequences a chainable, SQL-like
 * vocabulary: update, delete, insert, append, field projection, inner and left joins, exists
 * filters, ordering, and grouping with aggregates. The mutating methods work on the given table
 * and end with AcceptChanges. Most query methods are deferred and yield detached result rows, each
 * owned by its own new single-row DataTable whose column types come from the runtime types of the
 * copied values. ToDataTable(IEnumerable<DataRow>) collects such rows back into one table.
 * Grouping takes text specs such as "Total = SUM(Amount)", which GroupStringInFunc turns into
 * DDGroupField aggregates applied per DDGroupNewMultKey key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.IO;
using static pelveRel.Extensions;
using Properties = dnI18n.Properties.Resources;

namespace pelveRel.Linq {
	/// <summary>
	/// Static extension methods for <b>DataTable</b> and <b>DataRow</b> to make them chainable and and structured wie LINQ-statemnents <br />
	/// Statische Erweiterungsmethoden für <b>DataTable</b> und <b>DataRow</b>, um sie verkettbar und Linq-ähnlich strukturiert zu machen
	/// </summary>
	public static class Extensions {
		#region Update

		/// <summary>
		/// Runs the sequence overload over every row, then commits the table so all edited rows go
		/// back to Unchanged. It returns how many rows were passed to the replacor, not how many
		/// values actually changed.
		/// </summary>
		internal static int ReplaceAll(
			this DataTable table,
			Action<DataRow> replacor,
			Predicate<DataRow> filter = null) {
			var intRowUpdCount = Extensions.ReplaceAll(
				rows: table.AsEnumerable(),
				replacor: replacor,
				filter: filter);
			table.AcceptChanges();
			return intRowUpdCount;
		}

		/// <summary>
		/// Counts rows handed to replacor: every row when filter is null, otherwise only matches.
		/// Example: 5 rows, a filter matching 2, result 2. Nothing is committed here, so RowState
		/// handling is left to the caller.
		/// </summary>
		internal static int ReplaceAll(
			this IEnumerable<DataRow> rows,
			Action<DataRow> replacor,
			Predicate<DataRow> filter = null) {
			var intRowUpdCount = 0;
			if (filter is null) {
				foreach (DataRow row in rows) {
					intRowUpdCount++;
					replacor(row);
				}
			} else {
				foreach (DataRow row in rows) {
					if (filter(row)) {
						intRowUpdCount++;
						replacor(row);
					}
				}
			}
			return intRowUpdCount;
		}

		/// <summary>
		/// Alias of the table ReplaceAll, including its AcceptChanges.
		/// </summary>
		internal static int Update(
			this DataTable table,
			Action<DataRow> replacor,
			Predicate<DataRow> filter = null) => table.ReplaceAll(replacor, filter);


		/// <summary>
		/// Alias of the sequence ReplaceAll; no AcceptChanges.
		/// </summary>
		internal static int Update(
			this IEnumerable<DataRow> rows,
			Action<DataRow> replacor,
			Predicate<DataRow> filter = null) => rows.ReplaceAll(replacor, filter);

		/// <summary>
		/// Writes up to ten name/value pairs into one row and commits that row. The first name is
		/// skipped when the table has no such column. Later names are skipped only when blank, and
		/// SetTableValue throws for any other unknown name.
		/// </summary>
		internal static void Replace(
			this DataRow row,
			string feldName,
			object value,
			string feldName2 = "",
			object value2 = null,
			string feldName3 = "",
			object value3 = null,
			string feldName4 = "",
			object value4 = null,
			string feldName5 = "",
			object value5 = null,
			string feldName6 = "",
			object value6 = null,
			string feldName7 = "",
			object value7 = null,
			string feldName8 = "",
			object value8 = null,
			string feldName9 = "",
			object value9 = null,
			string feldName10 = "",
			object value10 = null) {
			if (row.Table.Columns.Contains(feldName)) {
				SetTableValue(row, feldName, value);
			}
			if (!String.IsNullOrWhiteSpace(feldName2)) {
				SetTableValue(row, feldName2, value2);
			}
			if (!String.IsNullOrWhiteSpace(feldName3)) {
				SetTableValue(row, feldName3, value3);
			}
			if (!String.IsNullOrWhiteSpace(feldName4)) {
				SetTableValue(row, feldName4, value4);
			}
			if (!String.IsNullOrWhiteSpace(feldName5)) {
				SetTableValue(row, feldName5, value5);
			}
			if (!String.IsNullOrWhiteSpace(feldName6)) {
				SetTableValue(row, feldName6, value6);
			}
			if (!String.IsNullOrWhiteSpace(feldName7)) {
				SetTableValue(row, feldName7, value7);
			}
			if (!String.IsNullOrWhiteSpace(feldName8)) {
				SetTableValue(row, feldName8, value8);
			}
			if (!String.IsNullOrWhiteSpace(feldName9)) {
				SetTableValue(row, feldName9, value9);
			}
			if (!String.IsNullOrWhiteSpace(feldName10)) {
				SetTableValue(row, feldName10, value10);
			}
			// Commits only this row; other pending changes in the table stay pending.
			row.AcceptChanges();
		}

		#endregion

		#region Delete

		/// <summary>
		/// A null filter removes every row via Clear. Otherwise matching rows are marked deleted,
		/// and the closing AcceptChanges physically removes them.
		/// </summary>
		internal static void DeleteFor(this DataTable table, Predicate<DataRow> filter = null) {
			if (filter is null) {
				table.Clear();
			} else {
				// Matches are collected first because Delete removes an uncommitted Added row from
				// the collection at once, which would change Rows while the foreach is still
				// walking it.
				List<DataRow> lDelRows = new List<DataRow>();
				foreach (DataRow row in table.Rows) {
					if (filter(row)) {
						lDelRows.Add(row);
					}
				}
				lDelRows.ForEach(x => x.Delete());
			}
			table.AcceptChanges();
		}

		#endregion

		#region Insert

		/// <summary>
		/// Adds one row from a comma-separated column list and a matching value list, pairing them
		/// by position. Example: Insert("ID, NAME", 7, "x") sets ID=7 and NAME="x".
		/// </summary>
		internal static void Insert(this DataTable table, string colNamesMitKomma, params object[] values) {
			List<string> columnNames = colNamesMitKomma.SplitAndTrim(',');
			if (columnNames.Count != values.Count()) {
				throw new ArgumentException("W3002: Die Anzahl von Spalten und die Anzahl von Werten müssen übereinstimmen!");
			}
			DataRow newRow = table.NewRow();
			// The row joins the table before any value is set, so columns without a value keep
			// their DefaultValue.
			table.Rows.Add(newRow);
			for (int k = 0; k < columnNames.Count; k++) {
				string colName = columnNames[k];
				if (table.Columns.Contains(colName)) {
					var val = values[k];
					Type colType = table.Columns[colName].DataType;
					// The string cast throws for a non-string value. A null is accepted, and
					// SetField stores it as DBNull.
					if (colType == typeof(String) || colType == typeof(DBNull)) {
						newRow.SetField(colName, (String)val);
					} else if (colType == typeof(Int32) || colType == typeof(Decimal) || colType == typeof(Byte)) {
						newRow[colName] = val;
					} else if (colType == typeof(Boolean)) {
						// Unboxing cast: a null or non-boolean value throws here.
						newRow.SetField(colName, (Boolean)val);
					} else {
						// Other column types accept the value as is, with null turned into DBNull.
						newRow[colName] = val != null ? val : DBNull.Value;
					}
				} else {
					throw new ArgumentException(Properties._t0736_zuordnungzumnichtexistierendenfeld, colName);
				}
			}
			newRow.AcceptChanges();
		}

		/// <summary>
		/// Tuple form: names are joined with commas and values kept in the same order. Example:
		/// Insert(("ID", 1), ("NAME", "x")) calls Insert("ID,NAME", 1, "x"). A name that itself
		/// contains a comma would be split apart.
		/// </summary>
		internal static void Insert(this DataTable table, params (string col, object value)[] kvPairs) {
			table.Insert(
				colNamesMitKomma: String.Join(",", kvPairs.Select(x => x.col).ToArray()),
				values: kvPairs.Select(x => x.value).ToArray());
		}
		#endregion

		#region Append

		/// <summary>
		/// ImportRow copies each source row into the target, matching columns by name. The final
		/// AcceptChanges then marks every row in the target Unchanged.
		/// </summary>
		public static void AppendFrom(this DataTable toTable, DataTable fromTable) {
			foreach (DataRow row in fromTable.Rows) {
				toTable.ImportRow(row);
			}
			toTable.AcceptChanges();
		}

		/// <summary>
		/// The rows are first gathered into one table by ToDataTable, which also handles result
		/// rows that each live in their own table. An empty sequence gives a table with no rows, so
		/// nothing is imported.
		/// </summary>
		internal static void InsertIntoDataTable(this IEnumerable<DataRow> rows, DataTable table) {
			DataTable sourceTable = rows.ToDataTable();
			foreach (DataRow row in sourceTable.Rows) {
				table.ImportRow(row);
			}
			table.AcceptChanges();
		}
		#endregion

		#region Add Column

		/// <summary>
		/// Only DateTime columns allow DBNull. String, numeric, byte[] and bool columns get a
		/// default so rows that already exist and rows added later receive a value. Other types get
		/// no default.
		/// </summary>
		internal static void AddNewColumnWithDefault(this DataTable table, string columnName, Type columnType) {
			DataColumn newColumn = new DataColumn(columnName, columnType);
			newColumn.AllowDBNull = columnType == typeof(DateTime);
			switch (columnType) {
				case Type _ when columnType == typeof(String) || columnType == typeof(DBNull):
					newColumn.DefaultValue = String.Empty;
					break;
				case Type _ when columnType == typeof(Int32) || columnType == typeof(Decimal) || columnType == typeof(Byte):
					newColumn.DefaultValue = 0;
					break;
				case Type _ when columnType == typeof(Byte[]):
					newColumn.DefaultValue = new byte[] { 0x0 };
					break;
				case Type _ when columnType == typeof(Boolean):
					newColumn.DefaultValue = false;
					break;
			}
			table.Columns.Add(newColumn);
		}

		#endregion

		#region ToDataTable

		/// <summary>
		/// Writes the schema inline so XmlStringToDataTable can rebuild the column types. The
		/// stream is rewound before reading, because writing leaves the position at the end.
		/// </summary>
		public static string ToXmlString(this DataTable table) {
			MemoryStream ms = new MemoryStream();
			table.WriteXml(ms, XmlWriteMode.WriteSchema, true);
			ms.Seek(0, SeekOrigin.Begin);
			return new StreamReader(ms).ReadToEnd();
		}

		/// <summary>
		/// Reads an XML string such as the one ToXmlString produces; the inline schema defines the
		/// columns.
		/// </summary>
		public static DataTable XmlStringToDataTable(this string xmlString) {
			var table = new DataTable();
			table.ReadXml(new StringReader(xmlString));
			return table;
		}

		/// <summary>
		/// The column type is the runtime type of value, so a null value fails at GetType and a
		/// DBNull value gives a DBNull-typed column. A name already in the table makes Columns.Add
		/// throw. The defaults follow the same table as AddNewColumnWithDefault.
		/// </summary>
		private static void AddColumnFromValue(this DataTable table, string newColumnName, object value) {
			var t = value.GetType();
			var newColumn = new DataColumn(newColumnName, t);
			newColumn.AllowDBNull = t == typeof(DateTime);
			switch (t) {
				case Type _ when t == typeof(String) || t == typeof(DBNull):
					newColumn.DefaultValue = "";
					break;
				case Type _ when t == typeof(Int32) || t == typeof(Decimal) || t == typeof(Byte):
					newColumn.DefaultValue = 0;
					break;
				case Type _ when t == typeof(Byte[]):
					newColumn.DefaultValue = new byte[] { 0x0 };
					break;
				case Type _ when t == typeof(Boolean):
					newColumn.DefaultValue = false;
					break;
			}
			table.Columns.Add(newColumn);
		}

		/// <summary>
		/// Create a <b>DataTable</b> from an <b>IEnumerable</b> of any sourcetype <i>T</i><br />
		/// Erzeuge eine <b>DataTable</b> aus einer <b>IEnumerable</b> mit dem Quelltyp <i>T</i>
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="data"></param>
		/// <param name="tableName"></param>
		/// <returns><b>DataTable</b> with columnnames and column-datatypes as the public properties in <i>&lt;T&gt;</i>-Typ and values from the list.
		/// <br /> <b>DataTable</b> mit den Spalten und Datentypen von den öffentlichen Attrtibuten im Typ <i>&lt;T&gt;</i> und den Werten aus der Liste.</returns>
		public static DataTable ToDataTable<T>(
			this IEnumerable<T> data,
			string tableName = "") {
			// Columns come from the public properties of the static type T, not from the runtime
			// type of each item.
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(T));
			DataTable table = new DataTable(tableName);
			for (int i = 0; i < props.Count; i++) {
				PropertyDescriptor prop = props[i];
				// Nullable<X> is unwrapped because DataColumn cannot hold a Nullable type.
				// Example: an int? property becomes an Int32 column, and its nulls are stored as
				// DBNull.
				table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
			}
			foreach (T row in data) {
				DataRow r = table.NewRow();
				foreach (PropertyDescriptor p in props) {
					r[p.Name] = p.GetValue(row) ?? DBNull.Value;
				}
				table.Rows.Add(r);
			}
			return table;
		}
		#endregion

		#region SelectFields

		/// <summary>
		/// Deferred: each row becomes a new single-row table that holds only the listed columns, or
		/// every column for "*". A listed name missing from the source gives an empty-string
		/// column.
		/// </summary>
		internal static IEnumerable<DataRow> SelectFields(
			this IEnumerable<DataRow> rows,
			string columnNamesMitKomma = "*") => rows.Select(r => r.CopyDataRowWithColNames(columnNamesMitKomma));

		internal static IEnumerable<DataRow> SelectFields(
			this DataTable table,
			string columnNamesMitKomma = "*") => table.AsEnumerable().SelectFields(columnNamesMitKomma);


		#endregion

		#region Add Column

		/// <summary>
		/// Deferred: each output row sits in a full copy of its source table with one extra column,
		/// holding expression(row).
		/// </summary>
		internal static IEnumerable<DataRow> AddNewColumn(
			this IEnumerable<DataRow> rows,
			string newColumnName,
			Func<DataRow, object> expression) => rows.Select(r => r.AddNewColumnWithFunc(newColumnName, expression));

		internal static IEnumerable<DataRow> AddNewColumn(
			this DataTable table,
			string newColumnName,
			Func<DataRow, object> expression) => table.AsEnumerable().AddNewColumn(newColumnName, expression);


		/// <summary>
		/// Eager: returns a new list of the matching columns, in collection order.
		/// </summary>
		public static IEnumerable<DataColumn> Where(this DataColumnCollection columns, Predicate<DataColumn> predicate) {
			var oColList = new List<DataColumn>();
			foreach (DataColumn col in columns) {
				if (predicate(col)) {
					oColList.Add(col);
				}
			}
			return oColList;
		}

		/// <summary>
		/// Typed, lazy view of the column collection, so LINQ operators can work on DataColumn
		/// without a Cast.
		/// </summary>
		public static IEnumerable<DataColumn> AsEnumerable(this DataColumnCollection columns) {
			foreach (DataColumn column in columns) {
				yield return column;
			}
		}
		#endregion

		#region InnerJoin

		/// <summary>
		/// Hash join on keys compared by TKey equality; each matching pair gives one merged row.
		/// With "*", row1's columns come first, and a name present in both rows takes row1's value.
		/// </summary>
		internal static IEnumerable<DataRow> InnerJoin<TKey>(
			this IEnumerable<DataRow> rows,
			DataTable table2,
			Func<DataRow, TKey> outerKeySelector,
			Func<DataRow, TKey> innerKeySelector,
			string columnNamesMitKomma = "*") =>
			rows.Join(
				table2.AsEnumerable(),
				outerKeySelector,
				innerKeySelector,
				(oRow1, oRow2) => CopyDataRowWithColNamesFrom2Rows(oRow1, oRow2, columnNamesMitKomma));

		internal static IEnumerable<DataRow> InnerJoin<TKey>(
			this DataTable table1,
			DataTable table2,
			Func<DataRow, TKey> outerKeySelector,
			Func<DataRow, TKey> innerKeySelector,
			string columnNamesMitKomma = "*") =>
			table1.AsEnumerable().InnerJoin(table2: table2,
				outerKeySelector: outerKeySelector,
				innerKeySelector: innerKeySelector,
				columnNamesMitKomma: columnNamesMitKomma);

		#endregion

		#region where

		/// <summary>
		/// Runs immediately, so a deferred query passed in is enumerated here.
		/// </summary>
		internal static void ForEach<T>(this IEnumerable<T> rows, Action<T> func) {
			foreach (T row in rows) {
				func(row);
			}
		}

		/// <summary>
		/// Deferred filter over the table rows; the rows returned are the table's own rows, not
		/// copies.
		/// </summary>
		internal static IEnumerable<DataRow> Where(this DataTable table, Func<DataRow, bool> filter) => table.AsEnumerable().Where(filter);

		/// <summary>
		/// Clone copies only the schema. A null filter copies every row, and ImportRow keeps each
		/// row's RowState.
		/// </summary>
		internal static DataTable WhereToDataTable(
			this DataTable table,
			Func<DataRow, bool> filter) {
			DataTable outputTable = table.Clone();
			foreach (DataRow row in table.Rows) {
				if (filter is null || filter(row)) {
					outputTable.ImportRow(row);
				}
			}
			return outputTable;
		}

		internal static IEnumerable<DataRow> Where(
			this IEnumerable<DataRow> oEnumRows,
			Func<DataRow, bool> funcFilter) {
			// Enumerable.Where is called by name because rows.Where(funcFilter) inside this class
			// would bind to this same method and recurse without end.
			return Enumerable.Where(oEnumRows, funcFilter);
		}

		/// <summary>
		/// Chains the filters, so a row must pass all of them (AND). An empty list returns every
		/// row. The result is deferred.
		/// </summary>
		internal static IEnumerable<DataRow> Where(
			this DataTable table,
			List<Func<DataRow, bool>> filters) {
			IEnumerable<DataRow> rows = table.AsEnumerable();
			foreach (Func<DataRow, bool> filter in filters) {
				rows = rows.Where(filter);
			}
			return rows;
		}

		/// <summary>
		/// Same AND chaining as the table overload, applied to an existing sequence.
		/// </summary>
		internal static IEnumerable<DataRow> Where(
			this IEnumerable<DataRow> rows,
			List<Func<DataRow, bool>> filters) {
			foreach (Func<DataRow, bool> filter in filters) {
				rows = rows.Where(filter);
			}
			return rows;
		}

		/// <summary>
		/// Anti-join: keeps each row for which no row of table2 satisfies filter(r1, r2). It does a
		/// nested scan, so the cost grows with rows × table2 rows.
		/// </summary>
		internal static IEnumerable<DataRow> WhereNotExists(this IEnumerable<DataRow> rows, DataTable table2, Func<DataRow, DataRow, bool> filter) {
			var rows2 = table2.AsEnumerable();
			return rows.Where(r1 => !rows2.Where(r2 => filter(r1, r2)).Any());
		}

		/// <summary>
		/// Table form of the anti-join above.
		/// </summary>
		internal static IEnumerable<DataRow> WhereNotExists(this DataTable table, DataTable table2, Func<DataRow, DataRow, bool> filter) {
			var rows1 = table.AsEnumerable();
			var rows2 = table2.AsEnumerable();
			return rows1.Where(r1 => !rows2.Where(r2 => filter(r1, r2)).Any());
		}

		/// <summary>
		/// Semi-join: each row is yielded at most once, however many rows of table2 match.
		/// </summary>
		internal static IEnumerable<DataRow> WhereExists(this IEnumerable<DataRow> rows, DataTable table2, Func<DataRow, DataRow, bool> filter)
		{
			var rows2 = table2.AsEnumerable();
			return rows.Where(r1 => rows2.Where(r2 => filter(r1, r2)).Any());
		}

		/// <summary>
		/// Table form of the semi-join above.
		/// </summary>
		internal static IEnumerable<DataRow> WhereExists(this DataTable table, DataTable table2, Func<DataRow, DataRow, bool> filter) {
			var rows1 = table.AsEnumerable();
			var rows2 = table2.AsEnumerable();
			return rows1.Where(r1 => rows2.Where(r2 => filter(r1, r2)).Any());
		}

		#endregion

		#region LeftJoin

		/// <summary>
		/// GroupJoin with DefaultIfEmpty gives [left, right] for each match and [left, null] for a
		/// left row without a match. Keys are compared as objects, so the boxed values must be
		/// equal: an int 1 and a long 1 do not match.
		/// </summary>
		internal static IEnumerable<DataRow> LeftJoin(
			this IEnumerable<DataRow> rows1,
			DataTable table2,
			Func<DataRow, object> outerKeySelector,
			Func<DataRow, object> innerKeySelector,
			string columnNamesMitKomma = "*")
			=> rows1
				.GroupJoin(
					table2.AsEnumerable(),
					outerKeySelector,
					innerKeySelector, (oRowLeft, oRowRight) => new { oRowLeft, oRowRight }).SelectMany(
					oRowCollRight => oRowCollRight.oRowRight.DefaultIfEmpty(),
					(rowL, rowR) => new List<DataRow> { rowL.oRowLeft, rowR }).SelectFromSelectMany(
					table2,
					columnNamesMitKomma);

		internal static IEnumerable<DataRow> LeftJoin(
			this DataTable table1,
			DataTable table2,
			Func<DataRow, object> outerKeySelector,
			Func<DataRow, object> innerKeySelector,
			string columnNamesMitKomma = "*")
			=> table1
				.AsEnumerable()
				.LeftJoin(
					table2: table2,
					outerKeySelector: outerKeySelector,
					innerKeySelector: innerKeySelector,
					columnNamesMitKomma: columnNamesMitKomma);

		/// <summary>
		/// Each pair is a two-element list, so First is the left row and Last the right row, or
		/// null when unmatched. The left table is copied in full for each output row to get a row
		/// with the same layout.
		/// </summary>
		private static IEnumerable<DataRow> SelectFromSelectMany(
			this IEnumerable<List<DataRow>> rows,
			DataTable tableRechts,
			string columnNamesMitKomma = "*") {
			foreach (IEnumerable<DataRow> rowList in rows) {
				DataRow row1 = rowList.First(); //: "linke Tabelle"
				DataRow row2 = rowList.Last();  //: "rechte Tabelle"

				//-- Erstelle ein Row-Objekt vom Layout des Eingabe-Rows mit dem Ergebniswerten des rowZwei
				DataTable tmpTable = row1.Table.Copy();
				DataRow rowNeuVorlage = tmpTable.Rows[row1.Table.Rows.IndexOf(row1)];
				// tableRechts is passed so unmatched right columns can still be typed and given
				// defaults.
				DataRow rowNew = rowNeuVorlage.CopyDataRowWithColNamesFrom2Rows(row2, columnNamesMitKomma, tableRechts);
				yield return rowNew;
			}
		}

		#endregion

		#region Grouping and Aggregation

		/// <summary>
		/// The schema is cloned from the first row's table, and every row's values are copied by
		/// position, so all rows must share that column order. An empty sequence returns a table
		/// with no rows and a single column named COL_NULL.
		/// </summary>
		internal static DataTable ToDataTable(this IEnumerable<DataRow> rows) {
			DataTable tableOut = new DataTable();
			bool isEmpty = true;
			foreach (DataRow row in rows) {
				if (tableOut.Columns.Count == 0) {
					//-- Ergeugt die Spaltenkonfiguration
					tableOut = row.Table.Clone();
				}
				DataRow rowOut = tableOut.NewRow();
				rowOut.ItemArray = row.ItemArray;
				tableOut.Rows.Add(rowOut);
				isEmpty = false;
			}
			if (isEmpty) {
				tableOut.Columns.Add("COL_NULL");
			}
			tableOut.AcceptChanges();
			return tableOut;
		}

		#region __________ GroupBy ___________

		/// <summary>
		/// Table form of GroupBySimple.
		/// </summary>
		internal static IEnumerable<DataRow> GroupBySimple(
			this DataTable table,
			string keyFelder,
			params string[] newFields) => table.AsEnumerable().GroupBySimple(keyFelder, newFields);

		/// <summary>
		/// Example: GroupBySimple("Dept", "Total = SUM(Amount)", "N = COUNT(*)") gives one row per
		/// Dept with columns Dept, Total and N, sorted by Dept.
		/// </summary>
		internal static IEnumerable<DataRow> GroupBySimple(
			this IEnumerable<DataRow> rows,
			string keyFelder,
			params string[] cNewFields) {
			string[] felder = keyFelder.SplitAndTrim(',').ToArray();
			DDGroupNewMultKey keySelectors = new DDGroupNewMultKey(felder);
			var lNewFields = GroupStringInFunc(felder, cNewFields);
			return rows.GroupByFlex(keySelectors, lNewFields);
		}

		/// <summary>
		/// Accepts "alias = FUNC(arg)" or "FUNC(arg) AS alias". Specs with an empty alias or
		/// function, and functions it does not recognise, are dropped without an error.
		/// </summary>
		private static List<DDGroupField> GroupStringInFunc(string[] felder, params string[] newFields) {
			List<DDGroupField> lNewFields = new List<DDGroupField>();
			foreach (string field in newFields) {
				string sAliasKs1 = "";
				string sFunktionSchlüssel = "";
				IEnumerable<string> parts = field.SplitAndTrim('=');
				if (parts.Count() >= 2) {
					sAliasKs1 = parts.First();
					// Everything after the first part is joined again with spaces.
					sFunktionSchlüssel = String.Join(" ", parts.Skip(1).ToArray());
				} else {
					if (field.ToUpper().Contains(" AS ")) {
						sFunktionSchlüssel = ("#" + field).Extract("#", " AS ", 1, true, false, "");
						sAliasKs1 = (field + "#").Extract(" AS ", "#", 1, true, false, "");
					}
				}
				sAliasKs1 = sAliasKs1.Trim();
				// An alias equal to a key field, ignoring case, would collide with the key column
				// in the output row.
				if (sAliasKs1 != "" && felder.Any(x => x.ToUpper() == sAliasKs1.ToUpper())) {
					throw new ArgumentException("W3003: Die neue Spalte ist schon als eine gruppierte Spalte verwendet!", sAliasKs1);
				}
				if (sAliasKs1 != "" && sFunktionSchlüssel != "") {
					string sAggrFunc = ("#" + sFunktionSchlüssel).Extract("#", "(", 1, false, false, "");
					string sAggrFuncArg = sFunktionSchlüssel.Extract("(", ")", 1, false, false, "");
					if (sAggrFunc != "") {
						sAggrFunc = sAggrFunc.ToUpper().Trim();
						// The argument is upper-cased; column lookups by name still work because
						// DataRow lookups fall back to a case-insensitive match.
						sAggrFuncArg = sAggrFuncArg.ToUpper().Trim();
					}
					Func<IGrouping<Object, DataRow>, Object> aggFunc = null;
					if (sAggrFunc == "SUM") {
						aggFunc = grRows => grRows.Sum(oRow => oRow.GetDec(sAggrFuncArg));
					} else if (sAggrFunc == "COUNT" && (sAggrFuncArg == "" || sAggrFuncArg == "*")) {
						aggFunc = grRows => grRows.Count();
					} else if (sAggrFunc == "MIN") {
						// MIN and MAX compare the values as objects, so mixed types or DBNull in
						// the column can make the comparison throw.
						aggFunc = grRows => grRows.Min(oRow => oRow[sAggrFuncArg]);
					} else if (sAggrFunc == "MAX") {
						aggFunc = grRows => grRows.Max(oRow => oRow[sAggrFuncArg]);
					} else if (sAggrFunc == "AVG") {
						aggFunc = grRows => grRows.Average(oRow => oRow.GetDec(sAggrFuncArg));
					} else if (sAggrFunc == "FIRST") {
						aggFunc = grRows => grRows.FirstOrDefault()[sAggrFuncArg];
					} else if (sAggrFunc == "LAST") {
						aggFunc = grRows => grRows.LastOrDefault()[sAggrFuncArg];
					} else if (sAggrFunc == "") {
						string sLiteral = sFunktionSchlüssel.Trim();
						if (sLiteral.StartsWith("'") && sLiteral.EndsWith("'")) {
							sLiteral = sLiteral.Substring(1, sLiteral.Length - 2);
							aggFunc = (oGrRows => sLiteral);
						} else if (sLiteral.Contains(".")) {
							aggFunc = (oGrRows => {
								try {
									return Convert.ToDecimal(sLiteral, System.Globalization.CultureInfo.InvariantCulture);
								} catch (Exception) {
									return 0m;
								}
							});
						} else {
							aggFunc = (oGrRows => {
								try {
									return Convert.ToInt32(sLiteral);
								} catch (Exception) {
									return 0;
								}
							});
						}
					}
					if (aggFunc != null) {
						lNewFields.Add(new DDGroupField(sAliasKs1, aggFunc));
					}
				}
			}
			return lNewFields;
		}

		/// <summary>
		/// Builds the multi-key selector from a comma-separated list of key fields and groups with
		/// ready-made DDGroupField aggregates.
		/// </summary>
		internal static IEnumerable<DataRow> GroupByFlex(
			this IEnumerable<DataRow> rows,
			string keyFelder,
			params DDGroupField[] newFields) {
			string[] felder = keyFelder.SplitAndTrim(',').ToArray();
			DDGroupNewMultKey keySelectors = new DDGroupNewMultKey(felder);
			return rows.GroupByFlex(keySelectors, newFields);
		}

		internal static IEnumerable<DataRow> GroupByFlex(
			this DataTable table,
			string keyFelder,
			params DDGroupField[] newFields) => table.AsEnumerable().GroupByFlex(keyFelder, newFields);

		/// <summary>
		/// Deferred: the grouping and aggregates are computed again on each enumeration, building
		/// new rows every time. Each group becomes a one-row table: key values come from the
		/// group's first row, followed by one column per field Caption.
		/// </summary>
		private static IEnumerable<DataRow> GroupByFlex(
			this IEnumerable<DataRow> rows,
			DDGroupNewMultKey keySelectors,
			params DDGroupField[] newFields) {
			var keyExpr = keySelectors.GetKeyExpression();
			IEnumerable<IGrouping<String, DataRow>> grouped = rows.GroupBy(keyExpr);
			IEnumerable<DataRow> rowsOut = grouped.Select(
				gruppRows => {
					DataTable tableNew = new DataTable();
					DataRow rowNew = tableNew.NewRow();
					foreach (string keyFieldName in keySelectors.KeyFields) {
						if (!String.IsNullOrWhiteSpace(keyFieldName)) {
							DataRow oRow1 = gruppRows.First();
							tableNew.AddColumnFromValue(keyFieldName, oRow1[keyFieldName]);
							rowNew[keyFieldName] = oRow1[keyFieldName];
						}
					}
					foreach (DDGroupField function in newFields) {
						var result = function.GroupExpression(gruppRows);
						tableNew.AddColumnFromValue(function.Caption, result);
						rowNew[function.Caption] = result;
					}
					return rowNew;
				}
			);
			IOrderedEnumerable<DataRow> rowsSorted;
			// A blank first key has nothing to sort on. The constant key keeps the group order
			// because OrderBy is stable.
			if (String.IsNullOrWhiteSpace(keySelectors.KeyFields[0])) {
				rowsSorted = rowsOut.OrderBy(r => "xxx");
			} else {
				rowsSorted = rowsOut.OrderBy(r => r[keySelectors.KeyFields[0]]);
				foreach (string fieldName in keySelectors.KeyFields.Skip(1)) {
					// Each foreach iteration captures its own fieldName, so every ThenBy sorts on
					// its own column.
					rowsSorted = rowsSorted.ThenBy(r => r[fieldName]);
				}
			}
			return rowsSorted;
		}


		/// <summary>
		/// Mirrors the array overload step for step; a change to one needs the same change in the
		/// other.
		/// </summary>
		private static IEnumerable<DataRow> GroupByFlex(
			this IEnumerable<DataRow> rows,
			DDGroupNewMultKey keySelectors,
			List<DDGroupField> newFields) {
			var keyExpr = keySelectors.GetKeyExpression();
			IEnumerable<IGrouping<String, DataRow>> grouped = rows.GroupBy(keyExpr);
			IEnumerable<DataRow> rowsOut = grouped.Select(
				gruppRows => {
					DataTable tableNew = new DataTable();
					DataRow rowNew = tableNew.NewRow();
					foreach (string keyFieldName in keySelectors.KeyFields) {
						if (!String.IsNullOrWhiteSpace(keyFieldName)) {
							DataRow oRow1 = gruppRows.First();
							tableNew.AddColumnFromValue(keyFieldName, oRow1[keyFieldName]);
							rowNew[keyFieldName] = oRow1[keyFieldName];
						}
					}
					foreach (DDGroupField function in newFields) {
						var result = function.GroupExpression(gruppRows);
						tableNew.AddColumnFromValue(function.Caption, result);
						rowNew[function.Caption] = result;
					}
					return rowNew;
				}
			);
			IOrderedEnumerable<DataRow> rowsSorted;
			if (String.IsNullOrWhiteSpace(keySelectors.KeyFields[0])) {
				rowsSorted = rowsOut.OrderBy(r => "xxx");
			} else {
				rowsSorted = rowsOut.OrderBy(r => r[keySelectors.KeyFields[0]]);
				foreach (string fieldName in keySelectors.KeyFields.Skip(1)) {
					rowsSorted = rowsSorted.ThenBy(r => r[fieldName]);
				}
			}
			return rowsSorted;
		}

		#endregion __________ GroupBy __________

		#region __________ OrderBy ___________

		/// <summary>
		/// Sorts by each listed column in turn, comparing the values as objects. An empty list
		/// keeps the input order through a constant key.
		/// </summary>
		internal static IOrderedEnumerable<DataRow> OrderBy(
			this IEnumerable<DataRow> rows,
			string columnNamesMitKomma) {
			List<string> columnNames = columnNamesMitKomma.SplitAndTrim(',');
			IOrderedEnumerable<DataRow> rowsOut;
			if (columnNames.Count == 0) {
				rowsOut = rows.OrderBy(r => "xxx");
			} else {
				rowsOut = rows.OrderBy(r => r[columnNames[0]]);
				foreach (string columnName in columnNames.Skip(1)) {
					rowsOut = rowsOut.ThenBy(r => r[columnName]);
				}
			}
			return rowsOut;
		}

		internal static IOrderedEnumerable<DataRow> OrderBy(this DataTable table, string colNamesMitKomma) => table.AsEnumerable().OrderBy(colNamesMitKomma);

		#endregion __________ OrderBy __________

		#region GroupByAndMerge

		/// <summary>
		/// Array form of GroupByAndMergeFlex.
		/// </summary>
		internal static DataTable GroupByAndMergeFlex(
			this DataTable table,
			string keyFelder,
			params DDGroupField[] newFields) => table.GroupByAndMergeFlex(keyFelder, newFields.ToList());

		/// <summary>
		/// Builds a report table: the detail rows, one subtotal row per group marked _xRowTypGr =
		/// G, and one grand-total row marked _xRowTypGes = Z. All result column names are lower
		/// case.
		/// </summary>
		private static DataTable GroupByAndMergeFlex(
			this DataTable table,
			string keyFelder,
			List<DDGroupField> newFields) {
			//-- merge the Table on T(All) and GroupCollection: the Result is a Table with all combine Row-elements
			var tableMerged = table.Copy();
			//-- 1st part of Grouping: Get rows from every grouping
			DDGroupField[] newFieldsArray = newFields.Append(new DDGroupField("_xRowTypGr", g => "G")).ToArray();
			// The subtotal rows are the GroupByFlex result gathered into a table.
			DataTable tableGrouped = GroupByFlex(
				table,
				keyFelder,
				newFieldsArray).ToDataTable();
			// All three tables are lower-cased so Merge, which pairs columns by name, sees one
			// spelling. Columns missing on either side are added, and rows without them hold
			// DBNull.
			foreach (DataColumn oCol in tableMerged.Columns) oCol.ColumnName = oCol.ColumnName.ToLower();
			foreach (DataColumn oCol in tableGrouped.Columns) oCol.ColumnName = oCol.ColumnName.ToLower();
			tableMerged.Merge(tableGrouped);
			DDGroupField[] newFieldsArray2 = newFields.Append(new DDGroupField("_xRowTypGes", g => "Z")).ToArray();
			// Grouping on an empty key gives the single grand-total row.
			var tableTotalGroup = GroupByFlex(
				table,
				"",
				newFieldsArray2).ToDataTable();
			foreach (DataColumn oCol in tableTotalGroup.Columns) oCol.ColumnName = oCol.ColumnName.ToLower();
			tableMerged.Merge(tableTotalGroup);
			// Sort order: _xRowTypGes first, which puts details and subtotals before the Z total;
			// then the keys; then _xRowTypGr, which puts each group's details before its G
			// subtotal. Example with key Dept: A, A, A-subtotal, B, B-subtotal, total.
			List<string> sortCols = ("_xRowTypGes, " + keyFelder + ", _xRowTypGr").SplitAndTrim(',');
			// DBNull sorts before any value. The default comparer cannot handle it here, because
			// an Int32 compared with DBNull throws.
			var nullFirst = Comparer<object>.Create((a, b) => a is DBNull ? (b is DBNull ? 0 : -1) : (b is DBNull ? 1 : Comparer<object>.Default.Compare(a, b)));
			IOrderedEnumerable<DataRow> rowsSorted = tableMerged.Rows.Cast<DataRow>().OrderBy(r => r[sortCols[0]], nullFirst);
			foreach (string sortCol in sortCols.Skip(1)) {
				rowsSorted = rowsSorted.ThenBy(r => r[sortCol], nullFirst);
			}
			DataTable tableGrouped2 = rowsSorted.ToDataTable();
			return tableGrouped2;
		}

		/// <summary>
		/// Example: GroupByAndMergeSimple("dept", "sum = SUM(amount)") returns the detail rows with
		/// a sum subtotal after each dept and a total row at the end.
		/// </summary>
		internal static DataTable GroupByAndMergeSimple(
			this DataTable table,
			string keyFelder,
			params string[] newFields) {
			string[] keys2 = keyFelder.SplitAndTrim(',').ToArray();
			var lNewFields = GroupStringInFunc(keys2, newFields);
			return table.GroupByAndMergeFlex(keyFelder, lNewFields);
		}

		private static List<string> GetColumnNames(this DataTable table) =>
			table.Columns
				.Cast<DataColumn>()
				.Select(oCol => oCol.ColumnName)
				.ToList();

		/// <summary>
		/// Each call creates a new single-row table. A name listed twice makes Columns.Add throw,
		/// and a name missing from the source gives a column holding "".
		/// </summary>
		private static DataRow CopyDataRowWithColNames(this DataRow row, string columnNamesMitKomma = "*") {
			//-- 1. Table for withColumns with Schema only
			List<string> columnNames = new List<string>();
			if (columnNamesMitKomma.Trim() == "*") {
				columnNames = row.Table.GetColumnNames();
			} else {
				columnNames = columnNamesMitKomma.SplitAndTrim(',');
			}
			//-- Create Table-Scheme 
			DataTable withColumns = new DataTable();
			DataRow rowNew = withColumns.NewRow();
			// The row is added before the columns exist; each column added later fills it with
			// that column's default.
			withColumns.Rows.Add(rowNew);
			//Row withColumns
			foreach (string sColName1 in columnNames) {
				if (row.Table.Columns.Contains(sColName1)) {
					withColumns.AddColumnFromValue(sColName1, row[sColName1]);
					rowNew[sColName1] = row[sColName1];
				} else {
					withColumns.AddColumnFromValue(sColName1, "");
				}
			}
			return rowNew;
		}

		/// <summary>
		/// Each name is looked up in row1 first, then row2, then, for an unmatched left-join row,
		/// in tableRechts. A name found in none of these throws. Duplicates are skipped with
		/// Contains checks, so a shared name keeps row1's value.
		/// </summary>
		private static DataRow CopyDataRowWithColNamesFrom2Rows(this DataRow row1, DataRow row2, string columnNamesMitKomma = "*", DataTable tableRechts = null) {
			//-- 1. Table for withColumns with Schema only
			List<string> columnNames = new List<string>();
			if (columnNamesMitKomma.Trim() == "*") {
				columnNames = row1.Table.GetColumnNames();
				if (row2 == null) {
					if (tableRechts != null) {
						List<string> columnNames2 = tableRechts.GetColumnNames();
						columnNames.AddRange(columnNames2);
					}
				} else {
					List<string> columnNames2 = row2.Table.GetColumnNames();
					columnNames.AddRange(columnNames2);
				}
			} else {
				columnNames = columnNamesMitKomma.SplitAndTrim(',');
			}

			//-- Create Table-Scheme 
			DataTable withColumns = new DataTable();
			DataRow rowNew = withColumns.NewRow();
			withColumns.Rows.Add(rowNew);
			//Row withColumns
			foreach (string sColName1 in columnNames) {
				if (row1.Table.Columns.Contains(sColName1)) {
					if (!withColumns.Columns.Contains(sColName1)) {
						withColumns.AddColumnFromValue(sColName1, row1[sColName1]);
					}
					rowNew[sColName1] = row1[sColName1];
				} else if (row2 != null && row2.Table.Columns.Contains(sColName1)) {
					if (!withColumns.Columns.Contains(sColName1)) {
						withColumns.AddColumnFromValue(sColName1, row2[sColName1]);
					}
					rowNew[sColName1] = row2[sColName1];
				} else if (row2 == null && tableRechts != null && tableRechts.Columns.Contains(sColName1)) {
					//-- Fall LEFT JOIN: dann nimmt man den Type aus der Tabelle auf der rechten Seite
					var t0 = tableRechts.Columns[sColName1].DataType;
					object defVal = null;
					if (t0 == typeof(string)) {
						defVal = "";
					} else if (t0 == typeof(Int32) || t0 == typeof(Decimal) || t0 == typeof(Byte)) {
						defVal = 0;
					} else if (t0 == typeof(Byte[])) {
						defVal = new byte[] { 0x0 };
					} else if (t0 == typeof(Boolean)) {
						defVal = false;
					} else {
						defVal = DBNull.Value;
					}
					if (!withColumns.Columns.Contains(sColName1)) {
						if (defVal == DBNull.Value) {
							withColumns.Columns.Add(sColName1, t0);
						} else {
							withColumns.AddColumnFromValue(sColName1, defVal);
						}
					}
					rowNew[sColName1] = defVal;
				} else {
					throw new ArgumentException(Properties._t0736_zuordnungzumnichtexistierendenfeld, sColName1);
				}
			}
			return rowNew;
		}


		/// <summary>
		/// Copies the whole source table, then overwrites its first row with this row's values, so
		/// the copy needs at least one row. The expression reads the original row, not the copy.
		/// </summary>
		private static DataRow AddNewColumnWithFunc(this DataRow row, string newColumName, Func<DataRow, object> expression) {
			DataTable tableNew = row.Table.Copy();
			DataRow rowNew = tableNew.Rows[0];
			object[] newValues = row.ItemArray;
			rowNew.ItemArray = newValues;
			object result = expression(row);
			tableNew.AddColumnFromValue(newColumName, result);
			rowNew[newColumName] = result;
			return rowNew;
		}
		#endregion
		#endregion

		#region helper

		/// <summary>
		/// Returns the position of the first item equal to value, or -1 when none is equal.
		/// </summary>
		public static int IndexOf<T>(this IEnumerable<T> source, T value) {
			int index = 0;
			var comparer = EqualityComparer<T>.Default; // or pass in as a parameter
			foreach (T item in source) {
				if (comparer.Equals(item, value)) return index;
				index++;
			}
			return -1;
		}
		/// <summary>
		/// Set Value to DataRow conditionally to Datatype of the field in the target-DataRow 
		/// </summary>
		/// <param name="targetRow"></param>
		/// <param name="targetField"></param>
		/// <param name="targetValue"></param>
		private static void SetTableValue(
			DataRow targetRow,
			string targetField,
			object targetValue) {
			// Unknown column names always throw, including from the optional pairs of Replace.
			if (!targetRow.Table.Columns.Contains(targetField)) {
				throw new ArgumentException(Properties._t0736_zuordnungzumnichtexistierendenfeld, targetField);
			}
			// Only string, Int32, Decimal, Byte and Boolean columns are written; columns of any
			// other type keep their value. The string and Boolean casts throw on values of another
			// type.
			Type colType = targetRow.Table.Columns[targetField].DataType;
			if (colType == typeof(String) || colType == typeof(DBNull)) {
				// --> Wertzuweisung für Text-Spalten
				targetRow.SetField(targetField, (String)targetValue);
			} else if (colType == typeof(Int32) || colType == typeof(Decimal) || colType == typeof(Byte)) {
				// --> Wertzuweisung für numerische Spalten
				targetRow[targetField] = targetValue;
			} else if (colType == typeof(Boolean)) {
				// --> Wertzuweisung für Wahrheitswertwert-Spalten
				targetRow.SetField(targetField, (Boolean)targetValue);
			}
		}
		#endregion helper
	}
}
