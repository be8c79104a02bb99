using System;
using System.Collections.Generic;

namespace pelveRel.DorteRex.DDRSu
{
    /// <summary>
    ///     Klasse für die Verwaltung von Werten nach Tabellen. F. den SQL-SELECT-String in DDRSu
    /// </summary>
    internal class TableQueryInfo
    {
        #region Constructors

        /// <summary>
        /// Describes one table taking part in a search query. A blank targetTableMarker falls back
        /// to "STD", so TargetTableMarker is never empty. join holds the complete JOIN clauses and
        /// may be empty when the table needs no join.
        /// </summary>
        public TableQueryInfo(string tableName, string targetTableMarker, string records, string joinTableNames = "", params string[] join)
        {
            TableName = tableName;
            Records = records;
            JoinTableNames = joinTableNames;
            Join = join;

            // Whitespace-only markers are treated the same as null or empty.
            if (string.IsNullOrWhiteSpace(targetTableMarker))
            {
                targetTableMarker = "STD";
            }

            TargetTableMarker = targetTableMarker;
        }
        #endregion
        #region Properties

        /// <summary>
        ///     Name der Datenbank-Tabelle
        /// </summary>
        internal string TableName { get; set; }

        /// <summary>
        ///     Um was für einen Tabellen-Typ es sich handelt. Pfad der eigentlichen Spalten tbfilldetail und tfcolumn
        /// </summary>
        public string TargetTableMarker { get; set; }
        /// <summary>
        ///     Anzufragendeund später zurückzugebende Felder/Spalten aus der Datenbank-Tabelle
        /// </summary>
        internal string Records { get; set; }

        /// <summary>
        ///     Join-Tabellen (Alias)
        /// </summary>
        internal string JoinTableNames { get; set; }

        /// <summary>
        ///     Join (JOIN Anweisung) Werte die bei Ermittlung von Werten in den select hinzugefügt werden
        /// </summary>
        internal IEnumerable<string> Join { get; set; }
        #endregion
    }
}
