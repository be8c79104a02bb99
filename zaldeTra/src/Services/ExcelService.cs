/*
 * Reads one sheet of an .xlsx file into a DataTable of string columns, using the Open XML SDK.
 * Each cell is placed by the column letters of its reference, converted by GetColumnIndex. Empty
 * cells the file leaves out therefore make gaps instead of shifting later cells to the left. The
 * column count comes from the rightmost cell of any row. GetCellText resolves shared and inline
 * strings and otherwise returns the stored value text.
 */
namespace zaldeTra.Services
{
    using System.Data;
    using System.Linq;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Spreadsheet;

    /// <summary>
    /// Service zum Einlesen von Excel-Dateien (.xlsx).
    /// </summary>
    public static class ExcelService
    {
        /// <summary>
        /// Datatable aus einem Tabellenblatt erzeugen. Die Spalten heißen wie beim CSV-Import
        /// COL1..COLn, jede Zeile des Blattes wird eine Zeile der Tabelle.
        /// </summary>
        /// <param name="filePath">Pfad zur .xlsx Datei.</param>
        /// <param name="sheetName">Name des Tabellenblattes, leer für das erste Blatt.</param>
        public static DataTable GetDataTableFromExcelFile(string filePath, string sheetName = "")
        {
            var dataTable = new DataTable();

            using (var document = SpreadsheetDocument.Open(filePath, false))
            {
                var workbookPart = document.WorkbookPart;
                var sheets = workbookPart.Workbook.Sheets.Elements<Sheet>();
                // An empty name takes the first sheet. A name that matches no sheet makes First
                // throw an InvalidOperationException.
                var sheet = string.IsNullOrEmpty(sheetName) ? sheets.First() : sheets.First(s => s.Name == sheetName);
                var worksheetPart = (WorksheetPart)workbookPart.GetPartById(sheet.Id);
                // This is null when the workbook has no shared string part; GetCellText then
                // returns the raw value.
                var sharedStrings = workbookPart.SharedStringTablePart?.SharedStringTable;

                var rows = worksheetPart.Worksheet.Descendants<Row>()
                    .Select(row => row.Elements<Cell>().Select((cell, i) => new
                    {
                        Column = cell.CellReference == null ? i : GetColumnIndex(cell.CellReference.Value),
                        Text = GetCellText(cell, sharedStrings)
                    }).ToList())
                    .ToList();

                // For example, cells in columns A and D give a maximum index of 3 and so four
                // columns, COL1 to COL4. A sheet without cells gives no columns at all.
                var columnCount = rows.SelectMany(cells => cells).Select(cell => cell.Column + 1).DefaultIfEmpty(0).Max();
                for (int i = 1; i <= columnCount; i++)
                {
                    dataTable.Columns.Add(new DataColumn($"COL{i}", typeof(string)));
                }

                foreach (var cells in rows)
                {
                    var dataRow = dataTable.NewRow();
                    // Columns for which a row has no cell stay DBNull.
                    cells.ForEach(cell => dataRow[cell.Column] = cell.Text);
                    dataTable.Rows.Add(dataRow);
                }
            }

            return dataTable;
        }

        /// <summary>
        /// "A1" gives 0, "C7" gives 2, "AA3" gives 26.
        /// </summary>
        private static int GetColumnIndex(string cellReference)
        {
            int index = 0;
            foreach (var character in cellReference.TakeWhile(char.IsLetter))
            {
                // The letters are read as base-26 digits with A as 1. "AA" gives 1 * 26 + 1 = 27,
                // and the final minus one turns that into 26.
                index = index * 26 + (char.ToUpperInvariant(character) - 'A' + 1);
            }
            return index - 1;
        }

        private static string GetCellText(Cell cell, SharedStringTable sharedStrings)
        {
            if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString && sharedStrings != null)
            {
                // A shared-string cell stores the index of its entry in the shared string table.
                return sharedStrings.ElementAt(int.Parse(cell.CellValue.Text)).InnerText;
            }
            if (cell.DataType != null && cell.DataType.Value == CellValues.InlineString)
            {
                return cell.InlineString?.InnerText ?? string.Empty;
            }
            // Numbers, booleans and dates keep the text stored in the file, a date as its serial
            // number. A cell without a value gives an empty string.
            return cell.CellValue?.Text ?? string.Empty;
        }
    }
}
