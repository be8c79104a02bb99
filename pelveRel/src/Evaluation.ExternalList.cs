/*
 * Rewrites query text by resolving placeholder tokens against the current session settings, and
 * turns an external list file (xls, txt or xml) into a join or EXISTS clause.
 * Get_join_externe_liste checks and loads the file into a DataTable and narrows it with
 * Get_join_externe_pruefen. It then maps the type code to an SQL type and a .NET type and feeds
 * every cell through InsertValues. In .NET mode the values fill the shared InfoFi table. Otherwise
 * they become an INSERT script for #tmpInfoFi, stored in InsertSelect, which must run before the
 * returned clause that reads #tmpInfoFi.
 */
using pelveRel.Linq;
using dnData.Properties;
using fenvoBex;
using fenvoBex.Models;
using dnI18n.Properties;
using zaldeTra.DotExtensions;
using zaldeTra.Services;
using dnVfp.Strings;
using ExtendedData.Framework;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace pelveRel
{
    internal static partial class Evaluation
    {
        /// <summary>
        /// Only one ~[..] pair is unwrapped per call: its inner text replaces the whole bracket,
        /// padded by spaces. The fixed tokens are then swapped for session values. For "a~[x]b"
        /// with the marker found at 1, ']' is at 4, left is "a", right is "b", len is 4-(1+2)=1,
        /// and the result is "a x b".
        /// </summary>
        public static string PublicVar_Eval(string text)
        {
            #region replace text within ~[..]

            if (text.Contains("~["))
            {
                int idxBeg = text.IndexOfNth("~[", 1);
                int idxEnd = text.IndexOf(']', idxBeg);
                string left = text.Substring(0, idxBeg);
                string right = text.Substring(idxEnd + 1);
                if (idxBeg > idxEnd || (idxBeg == -1 && idxEnd == -1))
                {
                    return "";
                }

                // Width of the "~[" marker, skipped so that only the text between the marker and
                // ']' is copied.
                int lenStringKlammern = 2;
                int len = idxEnd - (idxBeg + lenStringKlammern);
                string index = text.Substring(idxBeg + lenStringKlammern, len);

                // The spaces keep the unwrapped text from fusing with the words on either side.
                text = left + " " + index + " " + right;
            }
            #endregion 

            // _ve(319) is wrapped in single quotes so it lands in the query as a string literal,
            // while _ve(1) below is inserted as a bare number.
            text = new StringBuilder(text).Replace("_ve(319)", "'" + ExeStart.DDve._ve319WaehrungInfoSystem + "'").ToString();
            text = new StringBuilder(text).Replace("_ve(1)", ExeStart.DDve._ve001Standardsprache.ToString()).ToString();
            // Derived from the aapid of the first sales price row minus one, so aapid 3 gives 2.
            // It stays 0 when no sales price table is set.
            int iVKPRid = 0;  // 0 falls kein vk-preisblick eingestellt ist, dann dein Standardwert
            DataRow rowVKPrei = null;
            if (Global.VerkaufsPreise.Value != null)
            {
                // Expects the table to hold at least one row whenever Value is set.
                rowVKPrei = Global.VerkaufsPreise.Value.Rows[0];
            }
            if (rowVKPrei != null)
            {
                iVKPRid = rowVKPrei.Field<int>("aapid") - 1;
            }
            text = new StringBuilder(text).Replace("VKPREISEANPIDMAND", iVKPRid.ToString()).ToString();
            // A null from CharExp becomes an empty string, so the token is removed rather than
            // left in place.
            text = new StringBuilder(text).Replace("DDDDDDDD", SqlFuncString.CharExp(DateTime.Now.Date, false) ?? "").ToString();

            // Freischaltung auf Mandant: habe einen neuen Code - 10 x M - gewählt, der sonst zz. nicht in Jatis vorkommt.
            text = new StringBuilder(text).Replace("MMMMMMMMMM", $"{ExeStart.DDman.nAktiverMandant}").ToString();
            // When the all-mandant flag is set, the token becomes 0; otherwise it becomes the
            // active mandant number, the same value used for the ten-M token above.
            text = new StringBuilder(text).Replace("_ve(334)", $"{(ExeStart.DDve._ve334AlleMandantenBearbeiter ? 0 : ExeStart.DDman.nAktiverMandant)}").ToString();

            // VkDez muss zu den Preisen passen
            if (Global.VkDez.Value == 4 && Extensions.Occurence("dbo.m_VK_Preise", text, false) > 0)
            {
                // With four price decimals, every reference to the price table is switched to its
                // four-decimal counterpart.
                text = new StringBuilder(text).Replace("dbo.m_VK_Preise", "dbo.m_VK_4Dez_Preise").ToString();
            }

            return text;
        }

        /// <summary>
        /// Splits fieldsToAdd on commas and appends each piece with ", " when it is not already
        /// found. For "a, b" plus "c,b" the result is "a, b, c". The check is a plain substring
        /// test, so a piece contained in a longer existing name counts as present, and pieces keep
        /// any surrounding spaces.
        /// </summary>
        public static string AddField(string fieldExists, string fieldsToAdd)
        {
            string[] list = fieldsToAdd.Split(',');
            foreach (string str in list)
            {
                if (!fieldExists.Contains(str))
                {
                    fieldExists += ", " + str;
                }
            }
            return fieldExists;
        }

        /// <summary>
        /// Returns "" for the table's last row, whatever its field_type holds, and for a blank
        /// field_type. Otherwise it returns field_type run through FindAndReplaceChars with
        /// "\&lt;." and an empty replacement.
        /// </summary>
        private static string Get_FeldDescript(DataTable Itab, DataRow itabRow)
        {
            if (Itab.Rows.IndexOf(itabRow) == Itab.Rows.Count - 1)
            {
                return "";
            }

            if (string.IsNullOrWhiteSpace(itabRow.Field<string>("field_type")))
            {
                return "";
            }

            return itabRow.Field<string>("field_type").FindAndReplaceChars("\\<.", System.String.Empty);
        }

        /// <summary>
        /// Analysiere den inFormula 
        /// </summary>
        /// <param name="formelIds">anzuannalysierende Formel</param>
        /// <param name="posA">Stelle in der Formel loslegen</param>
        private static int StellenAnzahl(string formelIds, int posA)
        {
            //> make a substring of the string from the specified position
            formelIds = formelIds.Substring(posA);
            int index = 0;
            //posA je nach Anzahl der zu kirzenden Stellen 4 oder 6
            int pos = -1;
            // Records the position of the last digit in the first run of digits and stops at the
            // first non-digit after it. A digit only at position 0 leaves index 0, so scanning
            // goes on past later non-digits.
            foreach (char item in formelIds)
            {
                pos++;
                if (char.IsNumber(item))
                {
                    index = pos;
                }
                else
                {
                    if (index != 0)
                    {
                        break;
                    }
                }
            }
            // The result is always 4 or 6. For "12345a" the last digit is at 4, giving 4. For
            // "1234567x" it is at 6, giving 6.
            if (index > 4)
            {
                index = 6;
            }
            else
            {
                index = 4;
            }

            return index;
        }

        /// <summary>
        /// Splits a thisform expression at '.' and looks for Betrag_umrechnen calls, whose argument
        /// text is cut out and split at commas. Expressions starting with round, and the
        /// get_eancode and nc_code_pz parts, are passed over.
        /// </summary>
        private static void ReadExpression(string expression, ref List<Action> funktions, ref DataTable infoShowSql)
        {
            expression = expression.Trim();
            if (!string.IsNullOrWhiteSpace(expression))
            {
                if (expression.ToLower().StartsWith("thisform"))
                {
                    string[] expressions = expression.Split('.');

                    foreach (var expressione in expressions)
                    {
                        if (expressione.StartsWith("Betrag_umrechnen"))
                        {
                            // a is one past the first '(' and b is the distance to the first ')'.
                            // For "Betrag_umrechnen(a,b)", a is 17, b is 20-17=3 and str is "a,b".
                            // a > 0 holds only when a '(' exists.
                            int a = expressione.IndexOf('(') + 1;
                            int b = expressione.IndexOf(')') - a;
                            if (a > 0)
                            {
                                string str = expressione.Substring(a, b);
                                string[] _params = str.Split(',');

                                if (infoShowSql != null)
                                {
                                    foreach (DataRow row in infoShowSql.AsEnumerable())
                                    {
                                        foreach (string _param in _params)
                                        {
                                            if (_param.Contains("+") || _param.Contains("-") || _param.Contains("*") || _param.Contains("/"))
                                            { }

                                            //>  Gets the index of an element in a collection
                                            switch (_params.IndexOf(_param))
                                            {
                                                case 0:
                                                    break;

                                                case 1:
                                                    break;

                                                case 2:
                                                    break;

                                                case 3:
                                                    break;

                                                case 4:
                                                    break;

                                                case 5:
                                                    break;

                                                case 6:
                                                    break;
                                            }//switch
                                        }//foreach
                                    }//foreach
                                }//if (infoShowSql...
                            }//if (a > 0)
                        }//if (expressione...
                        else if (expressione.StartsWith("get_eancode"))
                        {
                            continue;
                        }
                        else if (expressione.StartsWith("nc_code_pz"))
                        {
                            continue;
                        }
                    }//foreach
                }
                else if (expression.ToLower().StartsWith("round"))
                {
                    // Do nothing here
                }
            }
        }

        /// <summary>
        /// Maps 1, 2 and 3 to silent, print and status. Every other value, including 0 and
        /// negatives, falls back to normal.
        /// </summary>
        private static EvaluationModel.Modus InitModus(int mode)
        {
            var modus = mode switch
            {
                1 => EvaluationModel.Modus.Silent,// silent
                2 => EvaluationModel.Modus.Print, // print
                3 => EvaluationModel.Modus.Status,// status
                _ => EvaluationModel.Modus.Normal,// default: normal
            };

            return modus;
        }

        /// <summary>
        /// Builds the clause that limits a query to the values of an external list file. It returns
        /// "" when the name is blank, the extension is not accepted, the file is missing, or the
        /// loader yields no table. oper 15 negates the test.
        /// </summary>
        public static string Get_join_externe_liste(int oper, string datei, string feldname, string typ, int len, int dec, bool dotNet)
        {
            string strJoin = "";
            
            bool Nfi = oper == 15;
            
            if (!string.IsNullOrWhiteSpace(datei))
            {
                // Only the last three characters are compared, so "liste.xls" passes while
                // "liste.xlsx" yields "lsx" and clears the name.
                if (!"xls;dbf;txt;mdb;xml;".Contains(datei.Substring(datei.Length - 3).ToLower() + ";"))
                {
                    if (Mode != EvaluationModel.Modus.Print)
                    {

                    }                    
                    datei = "";
                }
            }

            // Clearing the name skips all later steps, so the method returns an empty clause.
            if (!string.IsNullOrWhiteSpace(datei) && !File.Exists(datei))
            {
                if (Mode != EvaluationModel.Modus.Print)
                {
                    string message = dnI18n.Properties.Resources._t0503_datei_nicht_vorhanden + "(" + datei.TrimAll() + ")";
                }
                datei = "";
            }

            string strCollate = "";
            bool bAddPercent = false;
            string strJoinOpen = "";
            DataTable resultF = null;
            DDretBool infoSourceFromFile = new DDretBool(false, "", "", 0);

            if (!string.IsNullOrWhiteSpace(datei))
            {
                // dbf and mdb pass the earlier check, but no loader runs for them, so resultF
                // stays null and the clause stays empty.
                string ext = Path.GetExtension(datei).TrimStart('.');
                switch (ext.ToLower())
                {
                    case "dbf":
                        break;

                    case "xls":
                        resultF = ExcelService.GetDataTableFromExcelFile(datei, "");
                        break;

                    case "txt":
                        resultF = CSVService.GetDataTableFromCSVFile(datei, ',');
                        break;

                    case "xml":
                        resultF = XmlService.GetDataTableFromXmlFile(datei);
                        break;

                    case "mdb":
                        break;
                }
                if (resultF != null)
                {
                    // Passed by ref because the check may replace the table with a one-column
                    // copy.
                    Get_join_externe_pruefen(ref resultF);
                    string jatisType;
                    Type netType;
                    switch (typ)
                    {
                        case "I":
                            jatisType = (typ == "I" || typ == "N") && dec == 0 ? "INT" : string.Format("Decimal({0}, {1})", len, dec);
                            netType = (typ == "I" || typ == "N") && dec == 0 ? typeof(int) : typeof(decimal);
                            break;
                        case "N":
                        case "Y":
                            jatisType = (typ == "I" || typ == "N") && dec == 0 ? "INT" : string.Format("Decimal({0}, {1})", len, dec);
                            netType = (typ == "I" || typ == "N") && dec == 0 ? typeof(int) : typeof(decimal);
                            break;
                        case "C":
                        case "M":
                        default:
                            string lenStr = typ == "M" ? "200" : len.ToString();
                            jatisType = "varchar(" + lenStr + ")";
                            netType = typeof(string);
                            strCollate = "collate database_default";
                            break;

                        case "D":
                        case "T":
                            jatisType = "datetime";
                            netType = typeof(DateTime);
                            break;

                        case "L":
                            jatisType = "INT";
                            netType = typeof(bool);
                            break;
                    }

                    // A fresh InfoFi is created on each .NET-mode call, replacing any earlier
                    // list.
                    if (dotNet)
                    {
                        if (netType != null)
                        {
                            InfoFi = new DataTable();
                            InfoFi.Columns.Add(new DataColumn("qxxx") { DataType = netType });
                        }
                    }
                    else
                    {
                        // The script first drops any existing #tmpInfoFi, so repeated calls in one
                        // session recreate the table.
                        strJoin = $@"
 if object_id('tempdb..#tmpInfoFi') IS NOT NULL drop table #tmpInfoFi
 CREATE TABLE #tmpInfoFi
 (qxxx {jatisType}{(!string.IsNullOrWhiteSpace(strCollate) ? " " + strCollate : "")})";
                    }

                    List<object> inlist = new List<object>();
                    // Every column and every row contributes values, so a file that was not
                    // narrowed to the expected column feeds all its columns into the list.
                    foreach (DataColumn feldnameF in resultF.Columns)
                    {
                        foreach (DataRow rowDataTable in resultF.AsEnumerable())
                        {
                            if (netType == typeof(string))
                            {
                                string value = rowDataTable.Field<string>(feldnameF.ColumnName) ?? "";
                                // Strings are cut to the declared length. '*' becomes the SQL
                                // wildcard '%', and a '%' is appended unless the value starts with
                                // one. "AB*" becomes "AB%%", while "*X" becomes "%X" and stays so.
                                value = VFPToolkit.Strings.Left(value, len);
                                if (value.Contains("*"))
                                {
                                    value = value.FindAndReplaceChars("*", "%");
                                    if (!value.StartsWith("%"))
                                    {
                                        value += "%";
                                    }
                                }

                                // Set for every string value, not only wildcard ones, so string
                                // lists are always matched with LIKE in the SQL clause.
                                bAddPercent = true;
                                InsertValues(value, dotNet, ref strJoin, ref inlist);
                            
                            }
                            else if (netType == typeof(int))
                            {
                                int number = rowDataTable.GetInt(feldnameF.ColumnName);
                                InsertValues(number, dotNet, ref strJoin, ref inlist);
                            }
                            else if (netType == typeof(decimal))
                            {
                                decimal numberDec = rowDataTable.GetDec(feldnameF.ColumnName);
                                InsertValues(numberDec, dotNet, ref strJoin, ref inlist);
                            }
                            else if (netType == typeof(DateTime))
                            {
                                DateTime? date = rowDataTable.GetDateTime(feldnameF.ColumnName);
                                InsertValues(date, dotNet, ref strJoin, ref inlist);
                            }
                            else if (netType == typeof(bool))
                            {
                                bool boolean = rowDataTable.GetBool(feldnameF.ColumnName);
                                InsertValues(boolean, dotNet, ref strJoin, ref inlist);
                            }
                            else
                            {
                                if (netType == typeof(long) && rowDataTable[feldnameF.ColumnName].GetType() == typeof(long))
                                {
                                    long lValue = (long)rowDataTable[feldnameF.ColumnName];
                                    InsertValues(lValue, dotNet, ref strJoin, ref inlist);
                                }
                            }
                        }//foreach
                    }//foreach

                    // The field name goes into the SQL text as given, apart from trimming.
                    feldname = feldname.TrimAll();
                    if (!dotNet)
                    {
                        if (Nfi)
                        {
                            // oper 15 yields NOT EXISTS against the temp table. Any other value
                            // yields an INNER JOIN, which keeps only rows whose field matches a
                            // list value.
                            strJoinOpen = bAddPercent ? " NOT EXISTS(SELECT * FROM #tmpInfoFi with (nolock) WHERE " + feldname + " like qxxx )" : " NOT EXISTS(SELECT * FROM #tmpInfoFi with (nolock) WHERE " + feldname + " = qxxx )";
                        }
                        else
                        {
                            strJoinOpen = bAddPercent ? " INNER JOIN #tmpInfoFi WITH(NOLOCK) on " + feldname + " like qxxx " : " INNER JOIN #tmpInfoFi WITH(NOLOCK) on " + feldname + " = qxxx ";
                        }

                        // InsertSelect carries the create-and-fill script that the returned clause
                        // depends on.
                        InsertSelect = strJoin;
                    }
                    else
                    {
                        if (InfoFi != null)
                        {
                            // The .NET clause always compares with '=', without LIKE, and reads
                            // from InfoFi under the name tmpInfoFi. InsertSelect is cleared
                            // because no script is needed.
                            strJoinOpen = Nfi ? " !EXISTS (select * from tmpInfoFi  where qxxx = " + feldname + ")" : " EXISTS (select * from tmpInfoFi  where qxxx = " + feldname + ")";
                        }

                        InsertSelect = "";
                    }
                }//if (resultF != null)
            }//if (!string.IsNullOrWhiteSpace(datei))

            return strJoinOpen;
        }

        /// <summary>
        /// When the file has a column named after the two resource texts joined by " - ", the table
        /// is reduced to that column alone and duplicate rows are kept. Otherwise it is left as it
        /// is.
        /// </summary>
        internal static void Get_join_externe_pruefen(ref DataTable tableFromFile)
        {
            string colName = dnI18n.Properties.Resources._tsg_2839 + " - " + dnI18n.Properties.Resources._tsg_169;
            if (tableFromFile.Columns.Contains(colName))
            {
                tableFromFile = tableFromFile.DefaultView.ToTable(false, colName);
            }
        }

        /// <summary>
        /// In .NET mode every value, duplicates included, is added as a row of InfoFi, which must
        /// already exist. In SQL mode inlist collects the values already inserted, so each distinct
        /// value, compared by Equals, adds one INSERT statement.
        /// </summary>
        private static void InsertValues(object val, bool dotnet, ref string sqlInsert, ref List<object> inlist)
        {
            if (dotnet)
            {
                DataRow row = InfoFi.NewRow();
                row["qxxx"] = val;
                InfoFi.Rows.Add(row);
            }
            else
            {
                if (!inlist.Contains(val))
                {
                    sqlInsert = sqlInsert + " INSERT into #tmpInfoFi(qxxx) VALUES(" + SqlFuncString.CharExp(val) + ")";
                    inlist.Add(val);
                }
            }
        }

        public static string FileName3 { get; set; }
    }//eom
}
