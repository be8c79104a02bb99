using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace pelveRel
{
    /// <summary>
    /// Diese Klasse bietet Funktionen zur Konvertierung in CharExp-Werte für SQL-Statements
    /// </summary>
    static class SqlFuncString
    {
        /// <summary>
        /// Konvertiert der an den Parameter ‹<see langword="object"/>› übergebenen Wert in einen ‹<see langword="CharExp"/>›-fähigen Wert, also einen in Klammern gesetzten und als ‹<see langword="string"/>› interpretierten Wert.
        /// </summary>
        /// <param name="oWert">Der Originalwert</param>
        /// <returns>Ein ‹<see langword="string"/>› mit dem CharExp-Äquivalent des Originalwertes</returns>
        /// <remarks>
        /// Falls der Datentype nicht erkannt wird, wirft die Funktion eine Exception des Typs ‹<see langword="NotImplementedException"/>› aus.<br />
        /// Beachten Sie, dass die den meisten Funktionen in diesem Namespace zugrundeliegenden Funktionen Dateityp-/Format-abhängig sind.
        /// </remarks>
        /// <exception cref="System.NotImplementedException">
        /// Die Funktion hat einen Wert eines unbekannten Datentyps erhalten.
        /// </exception>
        public static string CharExp(this object oWert)
        {
            string cString = "";
            if ((oWert is Int32 || oWert is byte)) {
                cString = CharExp(Convert.ToInt32(oWert));
            } else if (oWert is decimal) {
                cString = CharExp(Convert.ToDecimal(oWert));
            } else if (oWert is bool) {
                cString = CharExp(Convert.ToBoolean(oWert));
            } else if (oWert is string) {
                cString = CharExp(Convert.ToString(oWert));
            } else if (oWert is byte[]) {
                cString = CharExp((byte[])oWert);
            } else if (oWert is DateTime) {
                cString = CharExp(Convert.ToDateTime(oWert));
            } else if (oWert is DBNull) {
                cString = " NULL ";
            } else if (oWert is long || oWert is double || oWert is ushort || oWert is uint) {
                cString = Convert.ToString(oWert, System.Globalization.CultureInfo.InvariantCulture);
            } else {
                throw new NotImplementedException(oWert?.GetType().Name);
            }
            return cString;
        }

        /// <summary>
        /// Konvertiert eine ‹Int32›-Wert in seine ‹CharExp›-Repräsentation.
        /// </summary>
        public static string CharExp(this int nWert)
        {
            string cString = Convert.ToString(nWert);
            return cString;
        }

        /// <summary>
        /// Konvertiert eine ‹Decimal›-Wert in seine ‹CharExp›-Repräsentation.
        /// </summary>
        public static string CharExp(this decimal nWert)
        {
            string cString = (Convert.ToString(nWert)).Replace(',', '.');
            return cString;
        }

        /// <summary>
        /// Konvertiert eine Zeichenkette in ein SQL-Statement enthaltene Zeichenkette
        /// </summary>
        /// <param name="cWert">Der zu konvertierende String-Wert</param>
        /// <param name="lBinary">Binär-Konvertierung anwenden, also HEX-Präfix! Konvertiert nur ASCII-Zeichen und ignoriert highchar</param>
        /// <returns>Die Zeichenkette, die das übergebene Argument darstellt</returns>
        public static string CharExp(this string cWert, bool lBinary = false)
        {
            string cResult = cWert?.TrimEnd() ?? string.Empty;
            if (lBinary) {
                cResult = "0x" + zaldeTra.Cryptography.StringToHexString(cWert);
            } else {
                if (cResult.Contains("'")) {
                    cResult = cResult.Replace("'", "''");
                }
                if (cResult.Contains("\0")) {
                    cResult = cResult.Replace("\0", "");
                }
                cResult = "'" + cResult + "'";
            }
            return cResult;
        }

        /// <summary>
        /// Konvertiert einen ‹char›-Wert in seine ‹CharExp›-Repräsentation. Redundant zu ‹CharExp(string)›.
        /// </summary>
        public static string CharExp(this char wert) => "'" + wert.ToString() + "'";

        /// <summary>
        /// Konvertiert ein ‹Array› in seine der Datenbank entsprechende Repräsentation.
        /// </summary>
        /// <param name="abWert">Das zu konvertierende ‹Array›</param>
        /// <returns>Der String im verwendeten Encoding mit den entsprechenden Steuerzeichen</returns>
        /// <remarks>
        /// Consider using ‹ByteArrayExp()›!
        /// </remarks>
        public static string CharExp(this byte[] abWert)
        {
            string cResult = "0x" + zaldeTra.Cryptography.ByteArrayToHexString(abWert);
            return cResult;
        }

        /// <summary>
        /// Konvertiert einen ‹DateTime?›-Wert in seine ‹CharExp›-Repräsentation.
        /// </summary>
        /// <param name="lTime">Gibt an, ob der Wert als ‹DateTime› oder als ‹Date› behandelt wird.</param>
        public static string CharExp(this DateTime? dWert, bool lTime = false)
        {
            string cResult = Convert.ToString(dWert);
            DateTime dFrom = new DateTime(1900, 1, 1);
            DateTime dTo = new DateTime(2079, 1, 1);
            if (! dWert.HasValue || dWert.GetType().Equals(typeof(DBNull))) {
                cResult = " NULL ";
            } else {
                if (dWert < dFrom) {
                    cResult = "'19000101'";
                } else if (dWert > dTo) {
                    cResult = "'20790101'";
                } else {
                    DateTime d = dWert.Value;
                    if (lTime) {
                        cResult = "'" + d.ToString("yyyyMMdd HH:mm:ss") + "'";
                    } else {
                        cResult = "'" + d.ToString("yyyyMMdd") + "'";
                    }
                }
            }
            return cResult;
        }

        public static string CharExp(this DateTime dWert, bool lTime = false) => CharExp((DateTime?)dWert, lTime);

        /// <summary>
        /// Konvertiert einen ‹bool›-Wert in seine ‹CharExp›-Repräsentation.
        /// </summary>
        public static string CharExp(this bool lWert)
        {
            string cResult = lWert ? "1" : "0";
            return cResult;
        }

        /// <summary>
        /// Konvertiert die Werte einer als ‹DataRow› übergebenen Datenquelle in ihre ‹CharExp›-Repräsentation.
        /// </summary>
        /// <param name="oRow">Die ‹DataRow›</param>
        /// <param name="cFeldName">Der Name der auszulesenden Datenspalte</param>
        /// <exception cref="System.ArgumentException">Laut Dokumentation ist diese Exception zu werfen, wenn der angegebene Spaltenname in der übergebenen <see cref="System.Data.DataRow"/> nicht gefunden wird</exception>
        internal static string CharExp(this DataRow oRow, string cFeldName)
        {
            if (!(oRow.Table.Columns.Contains(cFeldName))) {
                throw new ArgumentException(dnI18n.Properties.Resources._t0736_zuordnungzumnichtexistierendenfeld, cFeldName);
            }

            return CharExp(oRow[cFeldName]);
        }

        internal static string CharExp(this DataRow row, DataColumn column) => CharExp(row, column.ColumnName);

        /// <summary>
        /// Gibt eine Ist-In-Liste auf CharExp-Value-Basis zurück für die Verwendung in SELECT-Anweisungen
        /// </summary>
        /// <param name="cList">z.B. '88888, 889999, ...,'</param>
        /// <returns>('88888', '889999', ..,)</returns>
        public static string CharList(string cList, bool IsNumeric = false) => string.Join(", ", cList.Split(new string[] { ", ", ",", ";", "; " }, StringSplitOptions.RemoveEmptyEntries).Select(x => IsNumeric ? CharExp(int.Parse(x.Trim())) : CharExp(x.Trim())));

        public static string CharExpIn(IEnumerable<object> list) => " IN(" + String.Join(", ", list.Select(x => CharExp(x))) + ")";

        /// <summary>
        /// Gibt einen Ist-In-Bedingung
        /// 
        /// <br /><br />Anwendung: 
        /// <br /><code>'id' + CharExpIn(1,2,3); //z.B. id IN(1,2,3)</code>
        /// </summary>
        /// <param name="items"></param>
        public static string CharExpIn(params string[] items) => CharExpIn((IEnumerable<object>)items);

        /// <summary>
        /// Erstellt ein WHERE-Statement
        /// </summary>
        /// <param name="cFieldName">der Feldname</param>
        /// <param name="cSuchValue">der Suchstring "wert" "=wert" "*wert" "wert*"</param>
        /// <param name="lGleichVerwenden">istgleich</param>
        /// <param name="lMemoFeld">Feld ist ein Memofeld</param>
        /// <param name="lStattLeerReturn00">falls der Suchstring einen zwar einen Inhalt hat, dieser jedoch nicht gültig ist, bspw '**', dann wird return auf ' AND 0=0' gesetzt anstelle von ''</param>
        public static string SqlWhere(this string cSuchValue, string cFieldName = "", bool lGleichVerwenden = false, bool lStattLeerReturn00 = false, bool lVe1400Ignorieren = false, bool lMemoFeld = false, bool lctrim = false)
        {
            string cReturn = "";
            bool lverwendeescapezeichen = false;

            cSuchValue = cSuchValue.ToUpper().TrimEnd();

            string _cSuchValue_First = cSuchValue.Length >= 1 ? cSuchValue.Substring(0, 1) : string.Empty;

            if (_cSuchValue_First != ">") {
                if (cSuchValue.Contains("%")) {
                    lverwendeescapezeichen = true;
                }
                if (lverwendeescapezeichen) {
                    cSuchValue = cSuchValue.Replace("^", "_");
                    cSuchValue = cSuchValue.Replace("%", "^%");
                }
            }

            if (cSuchValue.Length >= 2 && cSuchValue.Substring(0, 2) == "**" || ExeStart.DDve._ve1400SuchenImmerNachAlleWoerter && (_cSuchValue_First.FirstOrDefault()).In('=', '*', '>', '<') == false && lVe1400Ignorieren == false) {
                //**
                if (cSuchValue == "**") {
                    cReturn = " AND 1=0";

                } else {
                    if (cSuchValue.Length >= 2 && cSuchValue.Substring(0, 2) == "**") {
                        cSuchValue = cSuchValue.Substring(2);
                    }
                    cSuchValue = " " + cSuchValue + " ";
                    int nNumber = Extensions.Occurence(" ", cSuchValue);
                    for (int n = 0, loopTo = nNumber - 2; n <= loopTo; n++) {
                        string cmp = cSuchValue.Extract(" ", " ", n + 1);
                        if (!string.IsNullOrWhiteSpace(cmp)) {
                            cReturn += " AND " + cFieldName + " LIKE " + CharExp("%" + cmp + "%") + (lverwendeescapezeichen ? "escape '^'" : "");
                        }
                    }
                }


            } else if ((_cSuchValue_First == "*")) {
                //BEGINNT MIT *

                if (!(cSuchValue == "*")) {
                    cSuchValue = cSuchValue.Substring(1);
                    cSuchValue = cSuchValue.Replace("*", "%");
                    cReturn = " AND " + cFieldName + " LIKE " + CharExp("%" + cSuchValue + "%") + (lverwendeescapezeichen ? "escape '^'" : "");
                }



            } else if ((_cSuchValue_First == ">") && lMemoFeld == false) {
                //BEGINNT MIT >
                if (cSuchValue != ">") {
                    cSuchValue = cSuchValue.Substring(1);
                    int nbis = cSuchValue.IndexOf("<");
                    if (nbis != -1) {
                        //Bereich >von<bis
                        cReturn = " AND " + cFieldName + " >= " + CharExp(cSuchValue.Substring(0, nbis)) + " AND " + cFieldName + " <= " + CharExp((cSuchValue.Trim() + "þ").Substring(nbis + 1));
                    } else {
                        cReturn = " AND " + cFieldName + " >= " + CharExp(cSuchValue);
                    }


                }

            } else if ((_cSuchValue_First == "<") && lMemoFeld == false) {
                //BEGINNT MIT <
                if (cSuchValue != "<") {
                    cSuchValue = cSuchValue.Substring(1);
                    cReturn = " AND " + cFieldName + " <= " + CharExp(cSuchValue.Trim() + "þ");
                }

            } else {
                //Gleich EXAKT
                if (_cSuchValue_First == "=" && ExeStart.DDve._ve1400SuchenImmerNachAlleWoerter) {
                    cSuchValue = cSuchValue.Substring(1);
                }
                if (lGleichVerwenden) {
                    cReturn = " AND " + cFieldName + " = " + CharExp(cSuchValue);
                } else {
                    cSuchValue = cSuchValue.Replace("*", "%");
                    cReturn = " AND " + cFieldName + " LIKE " + CharExp(cSuchValue + "%") + (lverwendeescapezeichen ? "escape '^'" : "");
                }
            }

            if (string.IsNullOrWhiteSpace(cReturn) & lStattLeerReturn00) {
                cReturn = " AND 0=0";
            }

            if (lctrim && cReturn.StartsWith(" AND ")) {
                cReturn = cReturn.Remove(0, 5);
            }

            return cReturn;
        }

        /// <summary>
        /// Crafts an SQLStatement in the form: \r\n ' AND ((BelDatum BETWEEN '18700101' AND '20461231') OR BelDatum IS NULL)'
        /// </summary>
        /// <param name="field"></param>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        /// <param name="includeNullCheck"></param>
        /// <param name="withoutAnd"></param>
        public static string SqlWhereDatum(string field, DateTime? dateFrom = null, DateTime? dateTo = null, bool includeNullCheck = false, bool withoutAnd = false)
        {
            string sqlWhere = null;

            if (!dateFrom.IsInvalidDateTime() && !dateTo.IsInvalidDateTime()) {
                sqlWhere = field + " BETWEEN " + CharExp(dateFrom) + " AND " + CharExp(dateTo);

                if (includeNullCheck) {
                    sqlWhere = "(" + sqlWhere + " OR " + field + " IS NULL)";
                }
            } else if (!dateFrom.IsInvalidDateTime()) {
                sqlWhere = field + " >= " + CharExp(dateFrom);

                if (includeNullCheck) {
                    sqlWhere = "(" + sqlWhere + " OR " + field + " IS NULL)";
                }
            } else if (!dateTo.IsInvalidDateTime()) {
                sqlWhere = field + " <= " + CharExp(dateTo);

                if (includeNullCheck) {
                    sqlWhere = "(" + sqlWhere + " OR " + field + " IS NULL)";
                }
            } else if (includeNullCheck) {
                sqlWhere = field + " IS NULL";
            }

            if (sqlWhere is null) sqlWhere = "1=1";

            if (!withoutAnd) {
                sqlWhere = sqlWhere.Insert(0, " AND ");
            }

            return sqlWhere;
        }

        public static bool SqlWhereHashTag(string hashMark, IEnumerable<string> tags, out string hashTagWhere)
        {
            hashTagWhere = null;

            int mandant = ExeStart.DDman.nAktiverMandant;
            string key = string.Empty;
            switch (hashMark?.ToUpper().Trim()) {
                case "KD":
                case "IN":
                    mandant = ExeStart.DDman.nKunden;
                    key = "CAST(kdnummer AS VARCHAR(10))";
                    break;
                case "LF":
                    mandant = ExeStart.DDman.nLief;
                    key = "CAST(lfnummer AS VARCHAR(10))";
                    break;
                case "AR":
                    mandant = ExeStart.DDman.nAel;
                    key = "artyp + aranummer";
                    break;
                case "VK":
                    key = "bsbeltyp + CAST(bsbelnr AS VARCHAR(10))";
                    break;
                case "EK":
                    key = "lbbeltyp + CAST(lbbelnr AS VARCHAR(10))";
                    break;
                default:
                    return false;
            }

            var tagWheres = new List<string>();
            foreach (string tag in tags?.Where(x => !string.IsNullOrWhiteSpace(x)) ?? new string[] { }) {
                tagWheres.Add(
                    $@"
EXISTS 
(
    SELECT * FROM hashtag WITH(NOLOCK)
    WHERE httab = {CharExp(hashMark)}
    AND htmankey = {mandant}
    AND htkey = {key}
    AND htwsname IN ('[ALLUSER]', {CharExp(ExeStart.DDdspath._dWorkStation)})
    AND hthashtag = {CharExp(Extensions.TrimAll(tag))}
)"
                );
            }
            hashTagWhere = string.Join(" AND ", tagWheres);
            return !string.IsNullOrWhiteSpace(hashTagWhere);
        }

        /// <summary>
        /// The statement on one line: line breaks and tabs become blanks.
        /// </summary>
        public static string DoBlank(string sql) => sql.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').Replace('\t', ' ');
    }
}
