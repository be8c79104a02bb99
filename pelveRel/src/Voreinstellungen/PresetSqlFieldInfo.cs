using System;
using System.Data;

namespace pelveRel.Voreinstellungen
{
    /// <summary>
    /// A preset column as the search selects it: the field expression and how it is shown.
    /// </summary>
    internal sealed class PresetSqlFieldInfo
    {
        public PresetSqlFieldInfo(string field, Func<DataRow, object> formatter)
        {
            Field = field;
            Formatter = formatter;
        }

        public string Field { get; }

        public Func<DataRow, object> Formatter { get; }
    }
}
