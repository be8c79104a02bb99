/*
 * Builds the KOTBEZ lookup from term 1 as a type and term 2 as a number or text, joining the
 * collected filters with JoinToAnd.
 */
using System;
using System.Linq;
using pelveRel.DDFactory;
using System.Collections.Generic;

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVlitbez : DDRV000 {
        public DDRVlitbez() {
            aSqlTabellen = new[] { "KOTBEZ" };
        }

        /// <summary>
        /// Both fields are overwritten on every call.
        /// </summary>
        private bool _isDigit = true;
        private string _textValue = string.Empty;

        protected override string fBuildSqlSelect() {
            var bezeichnungstyp = fGetParameterValue<int>(1);
            _textValue = fGetParameterValue<string>(2);
            // A digits-only value other than "0" and below 999 filters kotnummer; for example,
            // "42" gives kotnummer = 42. A value like "1234" adds neither a number filter nor a
            // text filter.
            _isDigit = _textValue != string.Empty && _textValue != "0" && _textValue.All(char.IsDigit);
            var whereClauses = new List<string>();

            if (_isDigit) {
                double numericValue = Convert.ToInt32(_textValue);
                if (numericValue > -99 && numericValue < 999) {
                    whereClauses.Add($"kotnummer = {numericValue}");
                }
            } else if (!string.IsNullOrWhiteSpace(_textValue)) {
                whereClauses.Add(SqlFuncString.SqlWhere(_textValue, "kotext", lctrim: true));
            }

            // falls Typ vorhanden, abfrage mit beiden typen (Mussfeld Typ 1 und optional als Parameter vorhanden) 
            if (bezeichnungstyp > 1) {
                // Type 1 rows are always included next to the requested type; for example, type 3
                // gives kotyp in (3, 1). Types 0 and 1 add no type filter.
                whereClauses.Add($"kotyp in ({SqlFuncString.CharExp(bezeichnungstyp)}, 1)");
            }

            string whereClause = whereClauses.JoinToAnd();

            var cSqlSelect =  $@"
SELECT 
kotnummer,
kotext
FROM KOTBEZ WITH(NOLOCK)
WHERE {whereClause}
ORDER BY kotnummer";

            // Handle cases where whereClauses is empty
            if (whereClauses.Count == 0) {
                // With no filters the WHERE keyword is removed so the statement stays valid and
                // returns every row.
                cSqlSelect = cSqlSelect.Replace("WHERE", string.Empty);
            }

            return cSqlSelect;
        }
    }
}
