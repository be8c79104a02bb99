using dnI18n.Properties;
using zaldeTra.Services;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace pelveRel
{
    public static partial class Extensions
    {
        #region IEnumerable
        public static bool In<T>(this T value, params T[] items)
        {
            return items.Contains(value);
        }

        public static bool IsBetween<T>(this T item, T start, T end) where T : IComparable
        {
            return Comparer<T>.Default.Compare(item, start) >= 0
                && Comparer<T>.Default.Compare(item, end) <= 0;
        }

        /// <summary>
        /// Contaenator für Ausgabe mit trichen -> gut für Messagequeus
        /// </summary>
        /// <param name="items"></param>
        /// <param name="trennzeichen"></param>
        /// <returns></returns>
        public static string TrimAndJoin(this IEnumerable<object> items, string trennzeichen = ", ")
        {
            return string.Join(trennzeichen, items.Select(x=> x.ToString().Trim()));
        }

        /// <summary>
        /// Erstellt aus einer Column eines Table einen Inlisten-String
        /// </summary>
        /// <param name="fieldName">Columnname der für die Selektion verwendet wird</param>
        /// <param name="filter">Lamda für den Filter</param>
        /// <example>
        /// var daten = gaeste.ToInList("GL_NR", row => row.GetString("FACH").IsNotEmpty("FIX"));
        /// </example>
        /// <returns></returns>
        public static string ToInList(this DataTable table, string fieldName, Func<DataRow, bool> filter = null)
        {
            // The result holds each distinct, already quoted value from the column, joined by
            // commas. Throws if the column is missing.
            var result = "";
            if (!table.Columns.Contains(fieldName))
            {
                throw new InvalidOperationException($"Tabelle {table.TableName} hat das Feld {fieldName} nicht !");
            }

            var views = table.AsEnumerable();
            if (filter != null)
            {
                views = views.Where(filter);
            }

            result = views
                        .Select(r => SqlFuncString.CharExp(r[fieldName]))
                        .Distinct()
                        .ToList()
                        .TrimAndJoin(",");

            return result;
        }

        /// <summary>
        /// Table Columnnamen in einer Liste ausgeben
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        private static IEnumerable<DataColumn> GetColumns(this DataTable table)
        {
            return from DataColumn column in table.Columns select column;
        }
        /// <summary>
        /// Erzeugt ein eingekapseltes Liste von Column-Namen ansonsten muss im Projekt Systen.Linq mit angegeben werden
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static List<string> GetColumnNames(this DataTable table)
        {
            return GetColumns(table).Select(column => column.ColumnName).ToList();
        }

        /// <summary>
        /// Anzeige der Anzahl der Zeilen
        /// </summary>
        /// <param name="table"></param>
        /// <returns>Anzahl</returns>
        public static int Count(this DataTable table)
		{
			return table.Rows.Count;
		}

		/// <summary>
		/// Gibt die erste Datenzeile zurück auf die die Prädikatsfunktion passt
		/// </summary>
		/// <param name="table"></param>
		/// <param name="predicate">die Funktion die aufgeführt wird</param>
		/// <example>
		/// if (table.GetRow(x => x.Field<string>("Etage") == "Erdgeschoss" && x.Field<bool>("Renoviert") == true) != null) 
		/// { 
		///     this.ShowProductsInSale.Visibility = Visibility.Visible; 
		/// }
		/// </example>
		/// <returns>Datenzeile oder null</returns>
		public static DataRow GetRow(this DataTable table, Predicate<DataRow> predicate)
		{
			foreach (DataRow row in table.Rows)
				if (predicate(row))
					return row;
			return null;
		}

        /// <summary>
        /// Null and any date on or before 1 January 1900 count as invalid.
        /// </summary>
        public static bool IsInvalidDateTime(this DateTime? dateTime) => !dateTime.HasValue || dateTime.Value <= new DateTime(1900, 1, 1);

        /// <summary>
        /// Gibt die aktuell vergangene Zeit seit einem beliebigen DateTime Wert an
        /// </summary>
        public static TimeSpan GetPassedTimeSpan(this DateTime begin) => DateTime.Now.Subtract(begin);
        #endregion

        #region DateTime
        public static string GetSmallTime(this DateTime dateTime, bool withColon = false)
        {
            var time = dateTime.ToString("HHmm");

            if (withColon) 
               time = AddColonToTime(time);

            return time;
        }

        public static string AddColonToTime(this string time)
        {
            return time.Length == 4
                      ? $"{time.Substring(0, 2)}:{time.Substring(2)}"
                      : throw new ArgumentException(@"time needs the following format: '9999'");
        }
        #endregion

        #region Collections

        public static void AddRangeWithOverride<TKey, TValue>(this IDictionary<TKey, TValue> dic, IDictionary<TKey, TValue> dicToAdd)
        {
            foreach (var element in dicToAdd)
            {
                if (dic.ContainsKey(element.Key))

                    dic[element.Key] = element.Value;
                else
                    dic.Add(element.Key, element.Value);
            }
        }

        public static void AddRangeNewOnly<TKey, TValue>(this IDictionary<TKey, TValue> dic, IDictionary<TKey, TValue> dicToAdd)
        {
            // Filters before adding, so existing keys are kept and never overwritten.
            dic.AddRange(dicToAdd.Where(x => !dic.ContainsKey(x.Key)).ToDictionary(x => x.Key, x => x.Value));
        }
      
        /// <summary>
        /// Throws on the first duplicate key; entries added before it remain.
        /// </summary>
        public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> dic, IDictionary<TKey, TValue> dicToAdd)
        {
            foreach (var element in dicToAdd)
                dic.Add(element.Key, element.Value);
        }
        #endregion

        #region DataRow
        public static int GetInt(this DataRow row, string feldName)
		{
			FelderPruefen(row, feldName);
            // DBNull turns into an empty string and so into 0, as does any value that is not an
            // integer string.
            _ = int.TryParse(row[feldName]?.ToString() ?? "0", out int ret);
            return ret;
		}

        public static string GetSmallTime(this DataRow row, string feldName)
        {
            FelderPruefen(row, feldName);

            // Only a four-character string gets a colon; anything else, including DBNull or
            // non-string values, gives an empty string.
            return row[feldName] is string time && !string.IsNullOrWhiteSpace(time) && time.Length == 4 ? AddColonToTime(time) : string.Empty;
        }

        public static string GetString(this DataRow row, string feldName)
		{
			FelderPruefen(row, feldName);
            return row[feldName]?.ToString() ?? string.Empty;
		}

		public static string GetStringEndTrimmed(this DataRow row, string feldName)
		{
			FelderPruefen(row, feldName);
			// DBNull.ToString gives an empty string, so a null value returns empty here too.
			return row[feldName].ToString().TrimEnd();
		}

		public static string GetStringTrimmed(this DataRow row, string feldName)
		{
			FelderPruefen(row, feldName);
			return row[feldName].ToString().Trim();
		}

        public static string GetStringAllTrimmed(this DataRow row, string feldName)
        {
            FelderPruefen(row, feldName);
            return GetString(row, feldName).TrimAll();
        }

        public static string GetStringTrimmedInUpperCase(this DataRow row, string feldName)
		{
			FelderPruefen(row, feldName);
			return row[feldName].ToString().Trim().ToUpper();
		}

		public static bool GetBool(this DataRow row, string feldName)
		{
			FelderPruefen(row, feldName);
			// True when the field holds a value that ValueService does not treat as empty, not
			// when it holds true.
			return !IsFieldEmpty(row, feldName);
		}

        public static decimal GetDec(this DataRow row, string feldName)
        {
            FelderPruefen(row, feldName);
            // Throws for DBNull or values that cannot convert to decimal.
            return Convert.ToDecimal(row[feldName]);
        }

        public static DateTime? GetDateTime(this DataRow row, string feldName)
		{
			FelderPruefen(row, feldName);
			// Field casts a DBNull to null, but a column of another type makes the cast throw.
			return row.Field<DateTime?>(feldName);
		}
	
		public static bool IsFieldEmpty(this DataRow row, params string[] fieldNames)
		{
			// At least one field name is required, otherwise the check would silently return
			// false.
			if (fieldNames.Length == 0)
				throw new ArgumentNullException("Kein Parameter uebergeben");
		
			FelderPruefen(row, fieldNames);
		
			foreach (string fieldName in fieldNames)
			{
                // Returns true as soon as any one of the fields is empty.
                if (ValueService.IsValueEmpty(row[fieldName]))
					return true;
			}
			return false;
		}
		
		public static bool IsFieldEmpty(this DataRow row, params DataColumn[] columns)
		{
			if (columns.Length == 0)
				throw new ArgumentNullException("Kein Parameter uebergeben");
			return IsFieldEmpty(row, columns.Select(x => x.ColumnName).ToArray());
		}	

		public static string JoinColumnsWithDelim(this DataRow row, string delimeter, params string[] fieldNames)
		{
			FelderPruefen(row, fieldNames);

			var builder = new StringBuilder();

			foreach (string fieldName in fieldNames)
			{
                // Empty fields still add a delimiter, so positions stay stable: "A", "", "C" with
                // "-" gives "A--C".
                if (builder.Length > 0)
					builder.Append(delimeter);
				builder.Append(GetStringTrimmed(row, fieldName));
			}

			return builder.ToString();
		}

		public static string JoinColumnsAsString(this DataRow row, params string[] fieldNames)
		{
			FelderPruefen(row, fieldNames);

			var builder = new StringBuilder();

			foreach (string fieldName in fieldNames)
				builder.Append(GetStringTrimmed(row, fieldName));

			return builder.ToString();
		}
		
		public static void FelderPruefen(this DataRow row, params string[] fieldNames)
		{
			foreach (var feldname in fieldNames)
            {
                // Every name is checked before any value is read, so a misspelled column fails
                // with an argument error instead of an index error.
                if (!row.Table.Columns.Contains(feldname))
                    throw new ArgumentException(Resources._t0736_zuordnungzumnichtexistierendenfeld, feldname);
			}
		}

        public static bool ContainsColumn(this DataRow row, string columnName)
        {
            if (row == null) throw new ArgumentNullException("DataRow ist Null!");
            return row.Table.Columns.Contains(columnName);
        }
        #endregion

        #region DataRowCollection
        public static IEnumerable<DataRow> AsEnumerable(this DataRowCollection collection)
        {
            foreach (DataRow row in collection)
            {
                yield return row;
            }
        }

        /// <summary>
        /// SingleOrDefault throws when more than one row matches; null means no match.
        /// </summary>
        public static DataRow Find(this DataRowCollection collection, Func<DataRow, bool> predicate) => AsEnumerable(collection).SingleOrDefault(predicate);
        
        #endregion

        #region Math
        public static decimal RoundAwayFromZero(this decimal value, int digits = 0)
        {
            // Midpoints round away from zero: 2.5 gives 3 and -2.5 gives -3, unlike the default
            // banker's rounding.
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }
        #endregion

        #region Decimal
        public static int BitSet(this int expression, int position)
        {
            // Sets the bit at the given position: position 7 sets 128, position 8 sets 256.
            return expression | (1 << position);
        }
        #endregion

        #region Strings

        /// <summary>
        /// Splits the formula on new lines and semicolons; each resulting piece must name exactly
        /// one variable and is evaluated as a DataTable expression after removing "VARIABLE=".
        /// Result keys are the upper-cased variable names. Example: "a=1+2;b=3*4" with names a, b
        /// gives { A: 3, B: 12 }.
        /// </summary>
        public static Dictionary<string, object> Compute(this string formel, params string[] variableNames)
        {
            var upperFormular = formel.ToUpper();
            var upperVariableNames = variableNames.Select(x => x.ToUpper());

            // Every variable name must appear somewhere in the formula, checked by plain
            // substring, so a name contained in a longer name counts as present.
            if (upperVariableNames.Any(x => !upperFormular.Contains(x)))
                throw new ArgumentException($"{formel}{Environment.NewLine}Beinhaltet eines der Felder nicht:{Environment.NewLine}{string.Join(", ", variableNames)}");
            
            var calcParts = upperFormular.Split(new[] { Environment.NewLine, ";" }, StringSplitOptions.RemoveEmptyEntries);
            var newParts = new Dictionary<string, object>();
            var combineNext = false;
            for (var n = 0; n < calcParts.Length; n++)
            {
                // A piece without a variable before any assignment is prefixed to the next piece;
                // pieces without a variable after an assignment are appended to it below.
                if (combineNext)
                {
                    calcParts[n] = calcParts[n - 1] + " " + calcParts[n];
                    combineNext = false;
                }
                var computeStr = calcParts[n];

                var containsVariable = upperVariableNames.Where(x => computeStr.Contains(x)).Count();
                // Matching is by substring, so variables where one name contains another are
                // reported here as more than one variable.
                if (containsVariable > 1)
                    throw new InvalidOperationException($"Der Compute {Environment.NewLine}{computeStr}{Environment.NewLine}hat mehr als 1 Variable");
                
                if(containsVariable == 0)
                {
                    combineNext = true;
                    continue;
                }

                while (n + 1 < calcParts.Length && !upperVariableNames.Any(x => calcParts[n + 1].Contains(x)))
                    computeStr += " " + calcParts[++n];

                var id = upperVariableNames.Single(x => computeStr.Contains(x));
                // All whitespace is removed first so that "A = 1" still matches "A=".
                computeStr = computeStr.TrimAll().Replace(id + "=", "");
                // Add throws on a duplicate key, so each variable may be assigned only once.
                newParts.Add(id, Compute(computeStr));
            }
          
            return newParts;
        }

        /// <summary>
        /// Evaluates with DataTable.Compute, which supports only its own expression syntax and
        /// throws on anything it cannot parse.
        /// </summary>
        public static object Compute(this string formel) => new DataTable().Compute(formel, null);
 
        /// <summary>
        /// Exponentiation by squaring: for exp 5 (binary 101) the result multiplies number and
        /// number^4. A zero or negative exp returns 1.
        /// </summary>
        public static decimal Pow(decimal number, int exp)
        {
            decimal result = 1.0M;
            while (exp > 0)
            {
                if (exp % 2 == 1)
                    result *= number;
                exp >>= 1;
                number *= number;
            }

            return result;
        }

        public static bool EqualsUpperTrimmed(this string value, string equalValue)
        {
            return value.ToUpper().Trim() == equalValue.ToUpper().Trim();
        }

        public static List<string> SplitAndTrim(this string value, char trennZeichen = ',')
        {
            return value.Split(trennZeichen).Select(x => x.Trim()).ToList();
        }

        /// <summary>
        /// Splitting on null chars with RemoveEmptyEntries drops every whitespace character,
        /// including inside the text: " a b " gives "ab".
        /// </summary>
        public static string TrimAll(this string value) => string.Join(string.Empty, value.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));


        public static bool IsContainedIn(this string searchValue, string fromValue)
        {
            return fromValue.ToUpper().Contains(searchValue.ToUpper());
        }

        /// <summary>
        /// gibt alle strings mit AND verodert ohne leere Felder wieder. Vereinfacht das dynamische erstellen von SQL-Inhalten
        /// </summary>
        /// <param name="items"></param>
        /// <param name="beginnMitAnd"></param>
        /// <returns></returns>
        public static string JoinToAnd(this IEnumerable<string> items, bool beginnMitAnd = false)
        {
            items = items.Where(x => !string.IsNullOrWhiteSpace(x));

            // The leading AND is added only when at least one non-empty item remains, so an empty
            // list gives an empty string.
            var startAnd = beginnMitAnd && items.Count() > 0 ? " AND " : string.Empty;
            return startAnd + string.Join(" AND ", items);
        }

        /// <summary>
        /// Baut aus einer Liste ein mit Kommas getrennte Liste die mit Klammern getrennt ist
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        /// <example>
        /// ToInList(["1","2"]) => "1,2"
        /// </example>
        public static string ToInList(this IEnumerable<string> items, bool includeBrackets = false)
        {
            var returnval = includeBrackets ? "(" : string.Empty;
            returnval += string.Join(",", items.Select(x => x.Trim()).Distinct());
            return includeBrackets ? returnval + ")" : returnval;
        }

        public static string GetBelTyp(this string belTypNr)
        {
            belTypNr = belTypNr.Trim();
            // Returns only the first character upper-cased, so "w-a" gives "W".
            return belTypNr.Length > 0 ? belTypNr.First().ToString().ToUpper() : string.Empty; //wert abschneiden ? WERT-A = W
        }

        public static int GetBelNr(this string belTypNr)
        {        
            var zahl = 0;
            if(!string.IsNullOrWhiteSpace(belTypNr))
                _ = int.TryParse(new string(belTypNr.Where(char.IsDigit).ToArray()), out zahl);
            return zahl;
        }

        public static bool IsInvalidInputMask(this string inputMask) => string.IsNullOrWhiteSpace(inputMask) || inputMask == "UPPER";

        /// <summary>
        /// Formats with N and the given decimal places, dropping one decimal at a time until the
        /// result fits totalLength; if even zero decimals do not fit, the result is totalLength
        /// asterisks. Example: 1234.5 with totalLength 6 and 2 decimals gives "1,234.50" (8 chars),
        /// then "1,234.5" (7), then "1,235" (5), padded to " 1,235" when decimalPlaces is 0.
        /// </summary>
        public static string FormatNumberToString<T>(this T value, int totalLength = 0, int decimalPlaces = 0) where T : IFormattable
        {
            var formattedString = string.Empty;

            var init = decimalPlaces;
            var stringLength = totalLength + 1;
            while (stringLength > totalLength)
            {
                formattedString = string.Format("{0:N" + decimalPlaces + "}", value);
                // A leading zero is dropped only when at most one place is left before the
                // decimals, so 0.5 with totalLength 3 and 2 decimals becomes ".50".
                if (formattedString.StartsWith("0") && formattedString.Length > 1 && totalLength - decimalPlaces <= 1)
                    formattedString = formattedString.Remove(0, 1);
                else if (formattedString.StartsWith("-0") && formattedString.Length > 2 && totalLength - decimalPlaces <= 2)
                    formattedString = formattedString.Remove(1, 1);

                // Padding happens only on the first pass or once decimals reach zero, so a
                // shortened intermediate result is not padded before the next retry decides its
                // length.
                if (totalLength > 0 && formattedString.Length < totalLength && (decimalPlaces == init || decimalPlaces == 0))
                    formattedString = formattedString.PadLeft(totalLength);

                stringLength = totalLength > 0 ? formattedString.Length : 0;

                if (stringLength > totalLength)
                {
                    // Running out of decimals means the integer part alone is wider than
                    // totalLength.
                    if (--decimalPlaces < 0)
                    {
                        formattedString = new string('*', totalLength);
                        break;
                    }
                }
            }

            // Periods are removed after the length check, so the returned string can be shorter
            // than totalLength when the current culture groups or separates with a period.
            return formattedString.Replace(".", string.Empty);
        }

        /// <summary>
        /// Retrieves index of n-th occurence of a given string in the string.
        /// </summary>
        /// <param name="str">The string, n-th occurrence of value is to be found.</param>
        /// <param name="value">The string to be searched for.</param>
        /// <param name="n">The number of occurrence to be found.</param>
        /// <param name="ignoreCase">If set to <c>false</c>, comparison is case sensitive (default behavior of a <c>string.NET</c> object).</param>
        /// <returns>Zero-based index of n-th occurrence of value in str, or -1 if not found.</returns>
        public static int IndexOfNth(this string str, char value, int n, bool ignoreCase = true)
        {
            //if string is set to be ignoring case, transform it and searched value to lower strings to make search case insensitive
            if (ignoreCase)
            {
                str = str.ToLower();
                value = char.ToLower(value);
            }

            //int i will be iterator, number of substring occurrences found
            int i = n;

            //iterate through string...
            for (int j = 0; j < str.Length; j++)
            {
                //..until found value is same as the searched one
                if (str[j] == value)
                {
                    //if we found n-th occurrence, return its index
                    if (--i == 0)
                        return j;
                }
            }

            //if n-th occurrence was not found, return -1
            return -1;
        }

        /// <summary>
        /// Retrieves index of n-th occurence of a given string in the string.
        /// </summary>
        /// <param name="str">The string, n-th occurrence of value is to be found.</param>
        /// <param name="value">The string to be searched for.</param>
        /// <param name="n">The number of occurrence to be found.</param>
        /// <param name="ignoreCase">If set to <c>false</c>, comparison is case sensitive (default behavior of a <c>string.NET</c> object).</param>
        /// <returns>Zero-based index of n-th occurrence of value in str, or -1 if not found.</returns>
        public static int IndexOfNth(this string str, string value, int n, bool ignoreCase = true)
        {
            //if string is set to be ignoring case, transform it and searched value to lower strings to make search case insensitive
            if (ignoreCase)
            {
                str = str.ToLower();
                value = value.ToLower();
            }

            //i will be iterator, number of substring occurrences found
            int i = 0;

            //this value will be returned as the final result
            int index = -1;

            //search through string until n-th occurrence found or there is no more occurrences
            do
            {
                //last found index
                int lastindex = index + 1;
                //get new found index
                index = str.Substring(lastindex).IndexOf(value);

                //if new index is -1, no occurrence was found, so do not shift values
                if (index != -1 && lastindex != -1)
                    index += lastindex;
            }
            while (++i != n && index > -1);

            return index;
        }

        /// <summary>
        /// Extracts strings from its occurrence-th occurrence of the first string to its first occurrence of the second string.
        /// </summary>
        /// <param name="str">String containing the substring to be extracted.</param>
        /// <param name="start">Starting string.</param>
        /// <param name="end">End string.</param>
        /// <param name="occurence">Order of substring (e.g. if there are multiple start substrings, which should be used).</param>
        /// <param name="ignoreCase">Matching is done with ignoring case if true.</param>
        /// <param name="throwOnError">Throw exception on error or return empty string.</param>
        /// <param name="fallbackValue">Value to be used when exception is not thrown.</param>
        /// <returns>Substring between start and end string.</returns>
        public static string Extract(this string str, string start, string end, int occurence = 1, bool ignoreCase = false, bool throwOnError = false, string fallbackValue = "")
        {
            //if set, strings are case insensitive hence lower strings is used
            if (ignoreCase)
            {
                start = start.ToLower();
                end = end.ToLower();
            }

            //if alternative string is created, original string is left intact
            string searchstr = ignoreCase ? str.ToLower() : str;

            //get index of start string using n-th occurrence function
            int s = searchstr.IndexOfNth(start, occurence);
            //get index of end string using n-th occurrence function, if start and end are the same, it must use the the next occurrence
            int e = searchstr.IndexOfNth(end, occurence + (start.Equals(end) ? 1 : 0));

            //if start string is placed after end string, there is some error
            if (s > e || s == -1 || e == -1)
            {
                //if throw is set, exception is thrown, otherwise a default value is returned
                if (throwOnError)
                    throw new IndexOutOfRangeException($"Der Index passt nicht! start: {searchstr.IndexOf(start)} end: {searchstr.IndexOf(end)}");
                else
                    return fallbackValue;
            }

            //start position is incremented with start string length to remove start string length
            s = s + start.Length;
            //length is calculated as start position - end
            var l = e - s;
            //execute string, strings are run from original base string
            return str.Substring(s, l);
        }

        /// <summary>
        /// Suchen und Ersetzen von Characters in einem Murks und das auch noch performant
        /// </summary>
        /// <param name="str"></param>
        /// <param name="searchChars"></param>
        /// <param name="replaceWith"></param>
        /// <returns></returns>
        public static string FindAndReplaceChars(this string str, string searchChars, string replaceWith)
        {
            for (int i = 0; i < searchChars.Length; i++)
            {
                // Search characters beyond the length of replaceWith are removed.
                str = replaceWith.Length <= i ? str.Replace(searchChars[i].ToString(), "") : str.Replace(searchChars[i], replaceWith[i]);
            }
            return str;
        }

        /// <summary>
        /// Counts the occurence of a given string in a string.
        /// </summary>
        /// <param name="str">String to be searched for in the given string.</param>
        /// <param name="expression">Given string to be searched in.</param>
        /// <param name="ignoreCase">If set to <c>false</c>, comparison is case sensitive (default behavior of a <c>string</c> object: e.g. <c>"abc" != "ABC"</c>).</param>
        /// <returns>Number of occurences of searched string in given string.</returns>
        public static int Occurence(this string str, string expression, bool ignoreCase = false)
        {
            //if set, strings are case insensitive hence lower strings is used
            if (ignoreCase)
            {
                str = str.ToLower();
                expression = expression.ToLower();
            }

            // Both counters start at -1 so that the first loop pass yields position 0 and a count
            // of 0 before any match.
            int i = -1;
            int ctr = -1;

            //search through string until there is no more occurence
            do
            {
                ctr += 1;
                i += 1;
                //start search on next found position
                i = expression.IndexOf(str, i);
            }
            while (i != -1);

            return ctr;
        }

        /// <summary>
        /// Returns a word from a string by its index.
        /// </summary>
        /// <param name="str">String, the word is retrieved from.</param>
        /// <param name="index">Zero-Based index of a word.</param>
        /// <returns>Word string given by its index.</returns>
        public static string GetWordByIndex(this string str, int index)
        {
            string[] words = str.Split(' ');

            // Consecutive spaces produce empty words, which still count for the index.
            return index >= 0 && words.Length > index ? words[index] : string.Empty;
        }

        /// <summary>
        /// Extracts from a string a substring with a given start and length of the sustring.
        /// </summary>
        /// <param name="str">String, from which substring is retrieved. If length of substring passes the length of a string, the maximal possible length is used (substring to the end of a string).</param>
        /// <param name="length">Length of a retrieved substring.</param>
        /// <returns>Substring string specified by its start and length.</returns>
        public static string Truncate(this string str, int length)
        {
            return str.Length <= length ? str : str.Substring(0, length);
        }

        /// <summary>
        /// Retrieves a part of a string from its start index and length and replaces it with given string.
        /// </summary>
        /// <param name="str">The string, which is going to be cut off.</param>
        /// <param name="start">The start of the cutting off process.</param>
        /// <param name="length">Length of cut-off string.</param>
        /// <param name="replacement">Replacement string.</param>
        /// <returns>Cut-off string.</returns>
        public static string Splice(this string str, int start, int length, string replacement)
        {
            // Start is treated as one-based for both removal and insert, so the replacement
            // lands where the removed range began.
            var sb = new StringBuilder(str);

            // Clamps length so the removal does not run past the end of the string.
            if (length + start >= str.Length)
                length = str.Length - start + 1;

            if (start < 1)
                start = 1;

            if (length != 0)
                sb.Remove(start - 1, length);

            sb.Insert(start - 1, replacement);

            return sb.ToString();
        }

        /// <summary>
        /// Returns a word from a string by its index. Words are separated by end-of-line characters (\r, \n, \r\n) and tabulator.
        /// </summary>
        /// <param name="str">String given.</param>
        /// <param name="lineIndex">Zero-Based Index of the line.</param>
        /// <returns>Line of a string given by its index.</returns>
        public static string GetLine(this string str, int lineIndex)
        {

            // "\r\n" is treated as a single line break.
            string[] lines = str.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);

            return lineIndex >= 0 && lines.Length > lineIndex ? lines[lineIndex] : string.Empty;
        }

        /// <summary>
        /// Removes all the apostrophes (') and quotation marks (") from a string.
        /// </summary>
        /// <param name="str">String, the quotes are going to be removed from.</param>
        /// <returns>String with all quotes removed.</returns>
        public static string StripQuotes(this string str)
        {
            return str.Replace("'", "").Replace("\"", "");
        }

        /// <summary>
        /// Transforms standard ANSI string to UTF8 encoded string.
        /// </summary>
        /// <param name="str">Basic ANSI-encoded string.</param>
        /// <returns>UTF8 encoded string.</returns>
        public static string ToUtf8(this string str)
        {
            // Re-reads the system code page bytes as UTF-8; characters that do not form valid
            // UTF-8 become replacement characters.
            var utf8Bytes = Encoding.Default.GetBytes(str);
            return Encoding.UTF8.GetString(utf8Bytes);
        }

        /// <summary>
        /// Encodes a string to base64 string (Base64 RFC 4648).
        /// </summary>
        /// <param name="str">The string, which is going to be encoded</param>
        /// <returns>Base64 encoded string</returns>
        public static string EncodeStringToBase64(this string str)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(str));
        }

        /// <summary>
        /// Decodes a base64 string to an UTF8 encoded string (Base64 RFC 4648).
        /// </summary>
        /// <param name="str">The string, which is going to be encoded</param>
        /// <returns>Base64 encoded string</returns>
        public static string DecodeStringFromBase64(string str)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(str));
        }

        /// <summary>
        /// Encodes a UTF8 encoded string to Base64 string (Base64 RFC 4648) by converting it firstly to hexadecimal string.
        /// </summary>
        /// <param name="str">UTF8-compatible input string</param>
        /// <returns>Character string encoded in Base64 encoding.</returns>
        public static string StringToHexStringToBase64(string str)
        {
            return HexStringToBase64String(StringToHexString(str));
        }

        /// <summary>
        /// Encodes a hexadecimal coded string to Base64 string (Base64 RFC 4648) by converting each two-byte substring into an ASCII character with the same Unicode value as the byte.
        /// </summary>
        /// <param name="str">The hexadecimal string</param>
        /// <returns>Base64 encoded string</returns>
        public static string HexStringToBase64String(string str)
        {
            return Convert.ToBase64String(HexStringToHex(str));
        }

        /// <summary>
        /// Transforms an UTF8 encoded string to a hexadecimal encoded string
        /// </summary>
        /// <param name="str">UTF8-compatible input string</param>
        /// <returns>Character string encoded in hexadecimal encoding.</returns>
        public static string StringToHexString(string str)
        {
            // Each UTF-8 byte becomes exactly two hex digits.
            return string.Join(string.Empty, Encoding.UTF8.GetBytes(str).Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// Transforms a hexadecimal coded string to a byte array.
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static byte[] HexStringToHex(string str)
        {
            // An odd-length input ignores its last digit; any non-hex pair makes Convert.ToByte
            // throw.
            var bytes = new byte[str.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(str.Substring(i * 2, 2), 16);
            return bytes;
        }
        #endregion
    }
}
