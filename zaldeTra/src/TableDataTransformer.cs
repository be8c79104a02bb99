/*
 * Turns the rows of a DataView into one export format, chosen by the extension of the target path:
 * delimited text, CSV with a caption header, an HTML table, an XDocument, a JSON string or an
 * Excel workbook. ConvertAsync runs the chosen branch on a worker thread. It walks the rows in
 * view order, reports progress and checks the cancellation token after each row, then stores the
 * output in Result. Each format has its own per-row writer, and all of them use GetObjectType to
 * decide how a value is rendered, with resource texts for booleans. Save is called after
 * ConvertAsync to write string or XDocument results to the same path.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;

using dnI18n;

using zaldeTra.Models;

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace zaldeTra
{
    /// <summary>
    /// Holds the export settings given to the constructor and the output of the latest conversion;
    /// ConversionData is set only here, so one instance always targets the same path.
    /// </summary>
    public class TableDataTransformer
    {
        /// <summary>
        /// Resource texts written for true and false values in every format.
        /// </summary>
        private static readonly string _i18nYes = dnI18n.Properties.Resources._tcbja;
        private static readonly string _i18nNo = mellaVio.Properties.Resources._tcbnein;
        /// <summary>
        /// Prefix of the ArgumentException message thrown for a cell value whose type GetObjectType
        /// does not map.
        /// </summary>
        private static readonly string _i18nTypeNotSupported = "Element-Typ wird nicht unterstützt: ";
        /// <summary>
        /// Replaces spaces in the title and in XML element names.
        /// </summary>
        private const char _spaceReplaceChar = '_';

        public TableDataExportModel ConversionData { get; private set; }
        /// <summary>
        /// Holds a string for the text, CSV, HTML and JSON formats, an XDocument for XML and the
        /// SpreadsheetDocument for .xlsx; it stays null for any other extension.
        /// </summary>
        public object Result { get; private set; }

        public TableDataTransformer(TableDataExportModel exportData) => ConversionData = exportData;

        /// <summary>
        /// Returns true whenever the chosen branch finishes, and also for an unknown extension,
        /// where Result stays null. Cancellation reaches the caller as an
        /// OperationCanceledException from the awaited task, not as false.
        /// </summary>
        public async Task<bool> ConvertAsync(CancellationToken token)
        {
            // Cleared first because every case assigns Result only after its row loop ends, so a
            // cancelled or failed run leaves null rather than an earlier result.
            Result = null;

            return await Task.Run(() =>
            {
                // The match is exact and case-sensitive on the extension including its dot, so
                // ".TXT" or ".Json" matches no branch.
                switch (Path.GetExtension(ConversionData.Path))
                {
                    // The three plain text variants differ only in the separator and have no
                    // header line.
                    case ".txt":
                        Result = GetText(',', token); break;

                    case ".txp":
                        Result = GetText('|', token); break;

                    case ".txs":
                        Result = GetText(';', token); break;

                    case ".csv":
                        // CSV starts with a header of the raw captions joined by semicolons,
                        // unquoted, followed by the same data lines that .txs produces.
                        char splitChar = ';';
                        StringBuilder stringBuilder = new StringBuilder();
                        string[] captions = GetCaptions();

                        for (int i = 0; i < captions.Length; i++)
                        {
                            stringBuilder.Append(captions[i]);

                            if (i < captions.Length - 1)
                                stringBuilder.Append(splitChar);
                            else
                                stringBuilder.AppendLine();
                        }
                        Result = stringBuilder?.ToString() + GetText(splitChar, token); break;

                    case ".htm":
                    case ".html":
                        StringBuilder stringBuilderHtml = new StringBuilder()
                        .AppendLine(@"<html>
    <head>
        <title>" + ConversionData.Title + @"</title>
        <style>
            body { background-color: white; color: black; }
            table { font-family: Verdana, Geneva, Arial, Helvetica, sans-serif;
                    font-size: 10px;
                    font-style: normal;
                    font-weight: normal;
                    text-decoration: none;
                    border-collapse: collapse; }
        </style>
    </head>
    <body>
        <table border=""1"" cellpadding=""1"" cellspacing=""1"">
            <caption>" + ConversionData.Title + "</caption>");

                        // Captions are inserted as they stand, with no HTML encoding. The same
                        // goes for the title.
                        stringBuilderHtml.Append("<tr>");
                        string[] htmlCaptions = GetCaptions();
                        
                        for (int i = 0; i < htmlCaptions.Length; i++)
                        {
                            string caption = htmlCaptions[i];
                            stringBuilderHtml.Append($"<th>{caption}</th>");
                        }

                        stringBuilderHtml.AppendLine("</tr>");

                        // One table row per DataView entry, in view order, so sorting or filtering
                        // on the view carries into the output; the progress value is the count of
                        // finished rows, e.g. 1 after the first.
                        for (int i = 0; i < ConversionData.DataView.Count; i++)
                        {
                            stringBuilderHtml.Append(GetHtmlLine(ConversionData.DataView[i].Row.ItemArray));
                            ConversionData.ProgressCounter?.Report(i + 1);
                            token.ThrowIfCancellationRequested();
                        }

                        Result = stringBuilderHtml.AppendLine("       </table>\r\n" +
                                                              "    </body>\r\n" +
                                                              "</html>").ToString(); break;

                    case ".xml":
                        // The root element is named by the title with spaces turned into
                        // underscores, and each row becomes a Record child whose elements are
                        // named by the column captions.
                        XElement xmlRootElement = new XElement(GetTitle());
                        string[] xmlRecordCaptions = GetCaptions();

                        for (int i = 0; i < ConversionData.DataView.Count; i++)
                        {
                            xmlRootElement.Add(GetXElement(xmlRecordCaptions, ConversionData.DataView[i].Row.ItemArray));
                            ConversionData.ProgressCounter?.Report(i + 1);
                            token.ThrowIfCancellationRequested();
                        }

                        XDocument xmlRoot = new XDocument();
                        xmlRoot.Add(xmlRootElement);

                        Result = xmlRoot; break;

                    case ".json":
                        // Example: two rows with one Id column give {"Orders": [{"Id": 1} then a
                        // newline, then ,{"Id": 2} then a newline, then ]} for the title Orders.
                        string[] jsonCaptions = GetCaptions();
                        // Every record written by GetJsonLine ends in "}" plus a newline, and a
                        // comma is put before every record but the first.
                        StringBuilder jsonLines = new StringBuilder("{\"" + GetTitle() + "\": [");

                        for (int i = 0; i < ConversionData.DataView.Count; i++)
                        {
                            jsonLines.Append(i > 0 ? "," : "").Append(GetJsonLine(jsonCaptions, ConversionData.DataView[i].Row.ItemArray));
                            ConversionData.ProgressCounter?.Report(i + 1);
                            token.ThrowIfCancellationRequested();
                        }

                        Result = jsonLines.Append("]}")?.ToString(); break;

                    case ".xlsx":
                        // The SDK creates the workbook directly at the target path, not through
                        // Save. It holds one sheet named by the raw title and has no header row.
                        using (SpreadsheetDocument xlsxDocument = SpreadsheetDocument.Create(ConversionData.Path, SpreadsheetDocumentType.Workbook))
                        {
                            WorkbookPart workbookpart = xlsxDocument.AddWorkbookPart();
                            // This relationship id must equal the Sheet's Id below, because that
                            // id links the sheet entry in the workbook to this worksheet part.
                            WorksheetPart worksheetPart = workbookpart.AddNewPart<WorksheetPart>("SHEETID");

                            Workbook workbook = new Workbook();
                            Sheets sheets = new Sheets();
                            Sheet sheet = new Sheet() { Name = ConversionData.Title, SheetId = 1, Id = "SHEETID" };
                            sheets.Append(sheet);
                            workbook.Append(sheets);
                            workbookpart.Workbook = workbook;

                            SheetData sheetData = new SheetData();

                            for (int i = 0; i < ConversionData.DataView.Count; i++)
                            {
                                // Row numbers are 1-based, as cell references require, so the
                                // first DataView row lands in spreadsheet row 1.
                                sheetData.Append(GetXlsxRow(ConversionData.DataView[i].Row.ItemArray, i + 1));
                                ConversionData.ProgressCounter?.Report(i + 1);
                                token.ThrowIfCancellationRequested();
                            }

                            Worksheet worksheet = new Worksheet();
                            worksheet.Append(sheetData);
                            worksheetPart.Worksheet = worksheet;

                            Result = xlsxDocument;
                        }
                        break;
                }
                return true;
            });
        }

        /// <summary>
        /// Returns "" for a null or blank title; otherwise each space is replaced, e.g. "Open
        /// orders" becomes "Open_orders".
        /// </summary>
        private string GetTitle()
        {
            if (string.IsNullOrWhiteSpace(ConversionData.Title))
                return "";

            return ConversionData.Title.Replace(' ', _spaceReplaceChar);
        }

        /// <summary>
        /// Builds one spreadsheet row, giving each value a cell reference from its 0-based position
        /// and the 1-based row number, e.g. the third value in row 4 gets "C4". Numbers become
        /// numeric cells and all other values become string cells.
        /// </summary>
        public Row GetXlsxRow(IEnumerable<object> data, int rowNumber)
        {
            int col = 0;
            Row row = new Row();
            Cell cell;

            foreach (var item in data)
            {
                cell = new Cell
                {
                    CellReference = $"{GetColumnName(col)}{rowNumber}"
                };

                switch (GetObjectType(item))
                {
                    case ObjectType.STRING:
                        cell.DataType = CellValues.String;
                        cell.CellValue = new CellValue((string)item);
                        break;

                    case ObjectType.INT:
                    case ObjectType.BYTE:
                    case ObjectType.DECIMAL:
                        cell.DataType = CellValues.Number;
                        // Numbers are printed with the current culture and any decimal comma is
                        // swapped for a dot, so 3,5 under a comma culture is stored as "3.5".
                        cell.CellValue = new CellValue(item.ToString().Replace(',', '.'));
                        break;

                    case ObjectType.BOOL:
                        cell.DataType = CellValues.String;
                        if ((bool)item)
                            cell.CellValue = new CellValue(_i18nYes);
                        else
                            cell.CellValue = new CellValue(_i18nNo);
                        break;

                    case ObjectType.DATETIME:
                        cell.DataType = CellValues.String;
                        // Dates are stored as text in the current culture's short date form, not
                        // as spreadsheet date serials.
                        cell.CellValue = new CellValue(((DateTime)item).ToShortDateString());
                        break;

                    // DataRow holds missing values as DBNull; they become empty string cells.
                    case ObjectType.DBNULL:
                        cell.DataType = CellValues.String;
                        cell.CellValue = new CellValue("");
                        break;

                    case ObjectType.BYTE_ARRAY:
                        cell.DataType = CellValues.String;
                        // Byte arrays become their decimal byte values joined by spaces, e.g. { 1,
                        // 255 } gives "1 255"; the text, HTML, XML and JSON writers use the same
                        // form.
                        cell.CellValue = new CellValue(String.Join(" ", (byte[])item));
                        break;

                    default:
                        throw new ArgumentException(_i18nTypeNotSupported + item.GetType()?.ToString());
                }

                col++;

                // The column index counts up from 0 and is turned into the letters A to Z, then
                // AA, AB and so on.

                row.Append(cell);
            }

            return row;
        }

        /// <summary>
        /// Produces one delimited line with a trailing newline. Strings are trimmed and, by
        /// default, wrapped in double quotes. Quotes inside a quoted string are doubled; separators
        /// inside a value are not escaped.
        /// </summary>
        private string GetTextLine(IEnumerable<object> data, char splitChar, bool putQuotations = true)
        {
            StringBuilder stringBuilder = new StringBuilder();

            foreach (var item in data)
            {
                switch (GetObjectType(item))
                {
                    case ObjectType.STRING:
                        if (putQuotations)
                            stringBuilder.Append("\"" + (item as string)?.Trim().Replace("\"", "\"\"") + "\"");
                        else
                            stringBuilder.Append((item as string)?.Trim());
                        break;

                    case ObjectType.INT:
                    case ObjectType.BYTE:
                    case ObjectType.DECIMAL:
                        // Numbers are appended unquoted, formatted by their own ToString under the
                        // current culture.
                        stringBuilder.Append(item);
                        break;

                    case ObjectType.BOOL:
                        string bStr = "";

                        // Booleans get the same optional quoting as strings, so both follow
                        // putQuotations.
                        if (putQuotations)
                            bStr += "\"";

                        if ((bool)item)
                            bStr += _i18nYes;
                        else
                            bStr += _i18nNo;

                        if (putQuotations)
                            bStr += "\"";

                        stringBuilder.Append(bStr);
                        break;

                    case ObjectType.DATETIME:
                        // Dates are written unquoted in the current culture's short date form.
                        stringBuilder.Append(((DateTime)item).ToShortDateString());
                        break;

                    case ObjectType.DBNULL:
                        stringBuilder.Append("");
                        break;

                    case ObjectType.BYTE_ARRAY:
                        stringBuilder.Append(String.Join(" ", (byte[])item));
                        break;

                    default:
                        throw new ArgumentException(_i18nTypeNotSupported + item.GetType()?.ToString());
                }

                stringBuilder.Append(splitChar);
            }

            // TrimEnd strips every trailing separator, not just the last one. So "a", DBNull,
            // DBNull with ',' first builds "a" quoted plus ",,,", and the line ends up as just the
            // quoted "a".
            return stringBuilder.ToString().TrimEnd(splitChar) + Environment.NewLine;
        }

        /// <summary>
        /// Produces one HTML table row with a td for each value. String values are HTML-encoded.
        /// </summary>
        private string GetHtmlLine(IEnumerable<object> data)
        {
            StringBuilder stringBuilder = new StringBuilder("<tr>");

            foreach (var item in data)
            {
                stringBuilder.Append("<td>");
                switch (GetObjectType(item))
                {
                    case ObjectType.STRING:
                        // Strings are trimmed before encoding, so a value such as  a<b  is written
                        // as a&lt;b.
                        stringBuilder.Append(WebUtility.HtmlEncode((item as string)?.Trim()));
                        break;

                    case ObjectType.INT:
                    case ObjectType.BYTE:
                    case ObjectType.DECIMAL:
                        stringBuilder.Append(item);
                        break;

                    case ObjectType.BOOL:
                        if ((bool)item)
                            stringBuilder.Append(_i18nYes);
                        else
                            stringBuilder.Append(_i18nNo);
                        break;

                    case ObjectType.DATETIME:
                        stringBuilder.Append(((DateTime)item).ToShortDateString());
                        break;

                    case ObjectType.DBNULL:
                        stringBuilder.Append("");
                        break;

                    case ObjectType.BYTE_ARRAY:
                        stringBuilder.Append(String.Join(" ", (byte[])item));
                        break;

                    default:
                        throw new ArgumentException(_i18nTypeNotSupported + item.GetType()?.ToString());
                }
                stringBuilder.Append("</td>");
            }

            return stringBuilder.AppendLine("</tr>").ToString();
        }

        /// <summary>
        /// Builds one Record element with a child per value, named by the caption at the same
        /// index; captions and values are paired by position, so the caption list must be at least
        /// as long as the row.
        /// </summary>
        private XElement GetXElement(IEnumerable<string> captions, IEnumerable<object> data)
        {
            XElement xRow = new XElement("Record");
            object[] dataArray = data.ToArray();

            for (int i = 0; i < dataArray.Length; i++)
            {
                string value = "";

                switch (GetObjectType(dataArray[i]))
                {
                    case ObjectType.INT:
                    case ObjectType.STRING:
                    case ObjectType.BYTE:
                    case ObjectType.DECIMAL:
                        // Numbers and strings share one path: Convert.ToString formats with the
                        // current culture and the result is trimmed.
                        value = Convert.ToString(dataArray[i]).Trim();
                        break;

                    case ObjectType.BOOL:
                        if ((bool)dataArray[i])
                            value = _i18nYes;
                        else
                            value = _i18nNo;
                        break;

                    case ObjectType.DATETIME:
                        value = ((DateTime)dataArray[i]).ToShortDateString();
                        break;

                    case ObjectType.DBNULL:
                        value = "";
                        break;

                    case ObjectType.BYTE_ARRAY:
                        value = String.Join(" ", (byte[])dataArray[i]);
                        break;

                    default:
                        throw new ArgumentException(_i18nTypeNotSupported + dataArray[i].GetType()?.ToString());
                }

                string caption = captions.ElementAt(i);

                // A value containing characters that XML does not allow is escaped by
                // XmlConvert.EncodeName into _xHHHH_ sequences; blank values skip the check and
                // are kept as they are.
                if (!string.IsNullOrWhiteSpace(value) && !IsValidXmlString(value))
                    value = XmlConvert.EncodeName(value);

                // Spaces become underscores before EncodeLocalName escapes whatever is still
                // invalid in a name, e.g. "Order date" gives "Order_date" and "1st" gives
                // "_x0031_st".
                if (!string.IsNullOrWhiteSpace(caption))
                    caption = XmlConvert.EncodeLocalName(caption.Replace(' ', _spaceReplaceChar));

                // A blank caption cannot become an element name, so the whole conversion stops
                // here with an ArgumentException.
                if (string.IsNullOrWhiteSpace(caption))
                    throw new ArgumentException("Die Überschrift darf nicht null oder leer sein.");

                // Spaces are replaced because XML names cannot contain spaces.
                xRow.Add(new XElement(caption.Replace(' ', _spaceReplaceChar), value));
            }
            return xRow;
        }

        /// <summary>
        /// Produces one JSON object followed by a newline. String values and captions are
        /// escaped, and byte arrays are written without quotes.
        /// </summary>
        private string GetJsonLine(IEnumerable<string> captions, IEnumerable<object> data)
        {
            StringBuilder stringBuilder = new StringBuilder("{");
            object[] dataArray = data.ToArray();

            for (int i = 0; i < dataArray.Length; i++)
            {
                // JsonConvert.ToString adds the quotes and escaping, so captions Name and Age with
                // values Ann and 30 give {"Name": "Ann","Age": 30}.
                stringBuilder.Append(JsonConvert.ToString(captions.ElementAt(i)) + ": ");

                switch (GetObjectType(dataArray[i]))
                {
                    case ObjectType.STRING:
                        stringBuilder.Append(JsonConvert.ToString(Convert.ToString(dataArray[i])));
                        break;

                    case ObjectType.INT:
                    case ObjectType.BYTE:
                    case ObjectType.DECIMAL:
                        stringBuilder.Append(dataArray[i]);
                        break;

                    case ObjectType.BOOL:
                        // Booleans, dates and DBNull all become JSON strings: the resource text,
                        // the short date text, or an empty string.
                        if ((bool)dataArray[i])
                            stringBuilder.Append("\"" + _i18nYes + "\"");
                        else
                            stringBuilder.Append("\"" + _i18nNo + "\"");
                        break;

                    case ObjectType.DATETIME:
                        stringBuilder.Append("\"" + ((DateTime)dataArray[i]).ToShortDateString() + "\"");
                        break;

                    case ObjectType.DBNULL:
                        stringBuilder.Append("\"\"");
                        break;

                    case ObjectType.BYTE_ARRAY:
                        stringBuilder.Append(String.Join(" ", (byte[])dataArray[i]));
                        break;

                    default:
                        throw new ArgumentException(_i18nTypeNotSupported + dataArray[i].GetType()?.ToString());
                }

                if (i < dataArray.Length - 1)
                    stringBuilder.Append(",");
            }

            return stringBuilder.AppendLine("}").ToString();
        }

        /// <summary>
        /// Matches the exact runtime type, so int and long both map to INT, while types such as
        /// double, float, short or Guid map to NOT_DEFINED and make every row writer throw. A null
        /// reference would fail in GetType; DataRow stores missing values as DBNull instead.
        /// </summary>
        private ObjectType GetObjectType(object obj)
        {
            Type type = obj.GetType();

            if (type == typeof(int) ||
                type == typeof(Int64))
                return ObjectType.INT;
            else if (type == typeof(string))
                return ObjectType.STRING;
            else if (type == typeof(bool))
                return ObjectType.BOOL;
            else if (type == typeof(byte))
                return ObjectType.BYTE;
            else if (type == typeof(decimal))
                return ObjectType.DECIMAL;
            else if (type == typeof(DateTime))
                return ObjectType.DATETIME;
            else if (type == typeof(DBNull))
                return ObjectType.DBNULL;
            else if (type == typeof(byte[]))
                return ObjectType.BYTE_ARRAY;
            else
                return ObjectType.NOT_DEFINED;
        }

        private enum ObjectType { NOT_DEFINED, INT, BOOL, STRING, BYTE, BYTE_ARRAY, DECIMAL, DBNULL, DATETIME }

        /// <summary>
        /// Turns a 0-based column index into letters in bijective base 26. 0 gives A and 25 gives
        /// Z. 26 is raised to 27, whose remainder 0 gives A and whose quotient 1 gives another A,
        /// so AA. 701 gives ZZ.
        /// </summary>
        private static string GetColumnName(int index)
        {
            string name = "";
            for (index++; index > 0; index = (index - 1) / 26)
                name = (char)('A' + (index - 1) % 26) + name;
            return name;
        }

        /// <summary>
        /// VerifyXmlChars throws when the string holds a character outside the XML character range,
        /// and any exception here counts as not valid.
        /// </summary>
        private bool IsValidXmlString(string stringToCheck)
        {
            try
            {
                XmlConvert.VerifyXmlChars(stringToCheck);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Joins one line per DataView row, reporting progress and checking cancellation after
        /// each; the last line also ends in a newline.
        /// </summary>
        private string GetText(char splitChar, CancellationToken token)
        {
            StringBuilder stringBuilder = new StringBuilder();

            for (int i = 0; i < ConversionData.DataView.Count; i++)
            {
                stringBuilder.Append(GetTextLine(ConversionData.DataView[i].Row.ItemArray, splitChar));
                ConversionData.ProgressCounter?.Report(i + 1);
                token.ThrowIfCancellationRequested();
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Reads captions from the table behind the view, in column order. That is also the order
        /// of each row's ItemArray, so captions and values line up by index. A column with no
        /// caption set yields its column name.
        /// </summary>
        private string[] GetCaptions()
        {
            DataColumnCollection dataColumnCollection = ConversionData.DataView.Table.Columns;
            string[] result = new string[dataColumnCollection.Count];

            for (int i = 0; i < dataColumnCollection.Count; i++)
                result[i] = dataColumnCollection[i].Caption;

            return result;
        }

        /// <summary>
        /// Writes only string and XDocument results to the target path. For .xlsx the file was
        /// already written during conversion, and a null Result writes nothing.
        /// </summary>
        public void Save()
        {
            if (Result is string)
                File.WriteAllText(ConversionData.Path, (string)Result);
            else if (Result is XDocument)
                (Result as XDocument).Save(ConversionData.Path);
        }
    }
}
