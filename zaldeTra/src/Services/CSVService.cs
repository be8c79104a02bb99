namespace zaldeTra.Services
{
    using System;
    using System.Data;
    using System.IO;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Service zum Einlesen von Csv-Dateien.
    /// </summary>
    public static class CSVService
    {
        /// <summary>
        /// Datatable aus CSV erzeugen.
        /// </summary>
        /// <param name="filePath">Pfad zur .csv Datei.</param>
        /// <param name="spiltType">Trennzeichen der Spalten in der Datei [',',';' ].</param>
        /// <returns>Datatable, die die Daten der csv Datei enthält.</returns>
        public static DataTable GetDataTableFromCSVFile(string filePath, char spiltType)
        {
            // The reader is disposed when the block ends, which releases the file.
            using (StreamReader streamReader = new StreamReader(filePath))
            {
            // The header sets the column count; an empty file throws here because ReadLine returns
            // null.
            var columnNames = streamReader.ReadLine().Split(spiltType);

            // Datatable erstellen und Spalten hinzufügen.
            var dataTable = new DataTable();
            for (int i = 1; i <= columnNames.Length; i++)
            {
                // Columns are named COL1..COLn, and the header text becomes a data row instead.
                dataTable.Columns.Add(new DataColumn($"COL{i}", typeof(string)));
            }

            // Daten reinkopieren
            bool skipColumnNames = false;
            while (!streamReader.EndOfStream)
            {
                // Splits only on separators followed by an even number of quotes, so separators
                // inside quoted fields are kept; the quotes stay in the values.
                string splitter = "(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)";
                // The separator goes into the pattern unescaped, so regex characters such as '|'
                // change its meaning.
                var parsedDataInColumn = Regex.Split(streamReader.ReadLine(), $@"{spiltType}{splitter}");
                DataRow row = dataTable.NewRow();
                for (int j = 0; j < columnNames.Length; j++)
                {
                    if (!skipColumnNames)
                    {
                        // The header row is added once, before the first data row; a file with
                        // only a header returns no rows at all.
                        dataTable.Rows.Add(columnNames);
                        skipColumnNames = true;
                    }

                    // A line with fewer fields than the header throws IndexOutOfRangeException;
                    // extra fields are dropped.
                    row[j] = parsedDataInColumn[j];
                }

                dataTable.Rows.Add(row);
            }

            return dataTable;
            }
        }
    }
}
