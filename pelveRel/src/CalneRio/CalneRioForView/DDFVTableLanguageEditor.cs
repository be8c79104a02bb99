/*
 * Edits the per-language texts of one record in one of four language tables (komerksp, kokatsp1 to
 * kokatsp3) as a grid with one row per text column and one column per language. fSelect parses the
 * table name and record marker from the key. It queries a STANDARD row plus one row per language
 * from kosprach joined to the language table, then pivots the result. fSpeichern turns the edited
 * grid back into one row per language and writes each with an update-or-insert statement. Table
 * name and marker live in fields, so fSelect must run on the same instance before fSpeichern or
 * any helper.
 */
namespace pelveRel.CalneRio.CalneRioForView
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    using pelveRel.DorteRex;
    using pelveRel.Linq;
    using dnI18n;
    using zaldeTra;

    /// <summary>
    /// TableLanguageEditor
    /// </summary>
    internal sealed class DDFVTableLanguageEditor : DDRFV000
    {
        /// <summary>
        /// Alias of the language column in the query; the pivot reads each language code from it,
        /// and fSpeichern uses it as the key column of the reversed table.
        /// </summary>
        private const string _xSprachName = "xSprach";
        /// <summary>
        /// Record key taken from the third part of the select key; it filters the read and is
        /// written as the record column on save.
        /// </summary>
        private string _marker;
        /// <summary>
        /// Lower-cased table name from the second key part; every switch below throws
        /// ArgumentException for any value other than the four listed tables.
        /// </summary>
        private string _languageTableName;

        // Schlüssel                            Wert
        // Tabellenname type ArtID[Rückgabe]    string(Feldname in Sprachtabelle) type ArtID[Sprache TabelleFeld(Stabelle)]
        // ___________________________________  ____________________________________________________________________________
        // "komerksp"                           "ksmmerk"
        //                                      ksmsprach                           =================(p_s) == []
        //                                      ksmlang                  ====================(p_v) == [ksmsprach]
        //                                      ksmstdbez                     =============(l_s) == [ksmsprach]

        // "kokatsp1"                           "ks1kat"
        //                                      ks1sprach                           =================(p_s) == []
        //                                      ks1lang                  ====================(p_v) == [ks1sprach]
        //                                      ks1stdbez                     =============(l_s) == [ks1sprach]

        // "kokatsp2"                           "ks2kat"
        //                                      ks2sprach                           =================(p_s) == []
        //                                      ks2lang                  ====================(p_v) == [ks2sprach]
        //                                      ks2stdbez                     =============(l_s) == [ks2sprach]

        // "kokatsp3"                           "ks3kat"
        //                                      ks3sprach                           =================(p_s) == []
        //                                      ks3lang                  ====================(p_v) == [ks3sprach]
        //                                      ks3stdbez                     =============(l_s) == [ks3sprach]

        /// <summary>
        /// TableLanguageEditor
        /// </summary>
        public DDFVTableLanguageEditor() => aSqlTabellen = new[] { "KOSPRACH" };

        /// <summary>
        /// Message for those ArgumentExceptions, built on each access so it shows the current table
        /// name.
        /// </summary>
        private string UnknownErrorTableText => $"Keine oder nicht implementierte Sprachtabelle angegeben: '{_languageTableName}'";

        /// <summary>
        /// Chooses which of the two key columns GetRecordName returns for the current table.
        /// </summary>
        private enum LanguageTableRecordName
        {
            MarkName,
            LanguageName
        }

        private Dictionary<string, string> _valueNames = new();

        /// <summary>
        /// DDretDataTable
        /// </summary>
        /// <param name="key">Sql Key</param>
        /// <param name="parameter">Sql Param</param>
        /// <returns>DDretDataTable</returns>
        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            // Any other key returns null. The key needs at least three '_'-separated parts, e.g.
            // "X_KOMERKSP_A1" gives table "komerksp" and marker "A1".
            if (key.Contains("LANG"))
            {
                var splited = key.Split('_');
                _languageTableName = splited[1].ToLower();
                _marker = splited[2];

                var unionFirst = "SELECT 'STANDARD' AS xSprach";
                var unionSecd = "SELECT RTRIM(kospkz) AS xSprach";
                // Each parameter is "column◘value": the column is read from the language table for
                // every language, while the value becomes a literal in the STANDARD row, e.g.
                // "ksmlang◘Text" adds 'Text' AS ksmlang to the first part and ISNULL(ksmlang, '')
                // to the second.
                foreach (var pair in parameter.Select(x => x.Split('◘')))
                {
                    var unionColName = pair[0];
                    var unionTabName = pair[1];
                    unionFirst += ", " + SqlFuncString.CharExp(unionTabName, false) + $" AS {unionColName}";
                    unionSecd += $", ISNULL({unionColName}, '') AS {unionColName}";
                }

                // UNION ALL puts the STANDARD row before the kosprach rows, and the join added
                // next decides which language table supplies each language's values.
                var sqlex = unionFirst + " UNION ALL " + unionSecd + " FROM kosprach WITH(NOLOCK) ";

                // An unknown table name throws here, before any query runs.
                string sqlJoin = _languageTableName switch
                {
                    "komerksp" => DDTabJoin.LeftJoin_Kosprach_komerksp + " AND " + GetMarkWhere(),
                    "kokatsp1" => DDTabJoin.LeftJoin_Kosprach_kokatsp1 + " AND " + GetMarkWhere(),
                    "kokatsp2" => DDTabJoin.LeftJoin_Kosprach_kokatsp2 + " AND " + GetMarkWhere(),
                    "kokatsp3" => DDTabJoin.LeftJoin_Kosprach_kokatsp3 + " AND " + GetMarkWhere(),
                    _ => throw new ArgumentException(UnknownErrorTableText),
                };

                sqlex += sqlJoin;

                //  1. "xSprach" ; "tableCol1" ; "tableCol2" ; ...
                //
                // Sprache X  ;  tableCol1Wert  ;  tableCol2Wert  ...
                //
                //  4. "Feld" ; "Standard" ; "Deutsch"

                var dtRet = DDRFreeSelect.bSuchToDataTable(sqlex, "");
                // A failed query result is returned unchanged.
                if (dtRet.elOk)
                {
                    var data = dtRet.fGetDataTable();

                    var tableNew = new DataTable("LANG");
                    //  1.    Die Überschriftstabelle hat immer alle Spalten.
                    //  2.  + "MIT" FeldCaption, welcher in der Abfrage von JobDescribe gefüllt wird.
                    tableNew.Columns.Add(new DataColumn("FIELD", typeof(string)) { Caption = dnI18n.Properties.Resources._tsg_681 });
                    // Hidden column holding the database column name of each grid row; fSpeichern
                    // reads it to map rows back to columns.
                    tableNew.Columns.Add(new DataColumn("XORGFIELDX", typeof(string)));

                    foreach (var row in data.AsEnumerable())
                    {
                        var langName = row.Field<string>(_xSprachName);
                        if (langName == "STANDARD")
                        {
                            langName = dnI18n.Properties.Resources._tsg_354;
                        }
                        // The column name is the raw language code so fSpeichern can write it
                        // back; only the caption is localized. Language codes must be distinct,
                        // since Columns.Add rejects a duplicate name.
                        tableNew.Columns.Add(new DataColumn(row.Field<string>(_xSprachName)) { Caption = langName });
                    }

                    // Column:                 SprachKürzel, Wert 1, Wert 2, Wert ...
                    //                        TableX.xSprach, Xxx1 , Xxx2 , Xxx3...
                    //----------------------------- -> Row
                    // TsgFeldname1(Field)     Xxx1[Wert]    TsgXxx2      TsgXxx3
                    // TsgFeldname2(Field)     Xxx1         Xxx2          Xxx3
                    // Feldname2(XORGFIELDX)  xOrgFieldX

                    foreach (var column in data.Columns.Where(x => x.ColumnName.ToLower() != _xSprachName.ToLower()))
                    {
                        // Every selected column except the language column becomes one grid row,
                        // with one cell per language filled from that language's value.
                        var newTableRow = tableNew.NewRow();
                        newTableRow.SetField("FIELD", DDCap.fTsg(column.ColumnName));
                        newTableRow.SetField("XORGFIELDX", column.ColumnName);
                        foreach (var row in data.AsEnumerable())
                        {
                            newTableRow.SetField(row.Field<string>(_xSprachName), row.Field<string>(column.ColumnName));
                        }
                        tableNew.Rows.Add(newTableRow);
                    }

                    // Extended Props speichern in der die Displaystats.
                    var ret = new DDretDataTable(tableNew.Rows.Count, tableNew);
                    // The returned count is the number of grid rows, that is of selected text
                    // columns, not of languages.
                    SetExtendedProp(ret);
                    return ret;
                }

                return dtRet;
            }
            // Reached only for keys without "LANG".
            return null;
        }
        /// <summary>
        /// bSpeichern
        /// </summary>
        /// <param name="key">Sql Key</param>
        /// <param name="oTable">Sql oTable</param>
        /// <returns>DDretBool</returns>
        public override DDretBool fSpeichern(string key, DataTable oTable)
        {
            // Zeile für Zeile einzeln auswerten.
            // Überschriftszeile(Row) ist kleiner als die Col(s)
            // verarbeitung der Row's in ein extra DataTable mit dynamischer Anzahl von Spalten

            var tableUmKehren = new DataTable("Lang_Reverse");
            // Reversal table: the language column first, then one column per grid row named by its
            // XORGFIELDX value.
            tableUmKehren.Columns.Add(_xSprachName);

            foreach (var row in oTable.AsEnumerable())
            {
                tableUmKehren.Columns.Add(row.Field<string>("XORGFIELDX"));
            }

            // Every language column except STANDARD becomes a row; STANDARD holds only the
            // literals from fSelect and is never written. The check is upper-cased, so "field" is
            // skipped too. The code is upper-cased and padded to three characters, e.g. "de"
            // becomes "DE ".
            foreach (var column in oTable.Columns.Where(x => !x.ColumnName.ToUpper().In("FIELD", "STANDARD", "XORGFIELDX")))
            {
                var newTableRow = tableUmKehren.NewRow();
                newTableRow.SetField(_xSprachName, column.ColumnName.ToUpper().PadRight(3));
                foreach (var row in oTable.AsEnumerable())
                {
                    newTableRow.SetField(row.Field<string>("XORGFIELDX"), row.Field<string>(column.ColumnName));
                }
                tableUmKehren.Rows.Add(newTableRow);
            }

            // Starts true, so a grid with no language columns saves nothing and reports success.
            DDretBool ret = new(true);

            foreach (var inRow in tableUmKehren.AsEnumerable())
            {
                // Erst in die Spalten überführen
                //
                // Sprache X  ;  TableX.tableCol1Wert  ;  TableX.tableCol2Wert  ...

                var insert = new List<string>();
                var values = new List<string>();
                // Despite its name, this holds the "column = value" assignments used as the UPDATE
                // SET clause.
                var where = new List<string>();

                // Record and language key columns come first, resolved for the current table by
                // GetRecordName.
                insert.Add(GetRecordName(LanguageTableRecordName.MarkName));
                values.Add(SqlFuncString.CharExp(_marker, false));

                insert.Add(GetRecordName(LanguageTableRecordName.LanguageName));
                values.Add(SqlFuncString.CharExp(inRow.Field<string>(_xSprachName).PadRight(3), false));

                // The kokatsp tables also carry the article category client key.
                if (_languageTableName.StartsWith("kokatsp"))
                {
                    // For "kokatsp2", Substring(7) is "2", giving column ks2mankey filled with
                    // ExeStart.DDman.cKatAel, the same value GetMarkWhere filters on.
                    insert.Add("ks" + _languageTableName.Substring(7) + "mankey");
                    values.Add($"{ExeStart.DDman.cKatAel}");
                }

                // Stays true only if every text value is the empty literal ''; such a language is
                // then updated if its row exists but never inserted.
                var isEmpty = true;
                foreach (var column in tableUmKehren.Columns.Where(x => x.ColumnName != _xSprachName))
                {
                    var data = SqlFuncString.CharExp(inRow.Field<string>(column.ColumnName), false);
                    insert.Add(column.ColumnName);
                    values.Add(data);
                    where.Add(column.ColumnName + " = " + data);
                    // Im ersten durchgeht prüfen ob ein Wert gesetzt wurde.
                    if (isEmpty && data != "''")
                        isEmpty = false;
                }

                // Identifies the existing row by marker and language, plus the client key for the
                // kokatsp tables.
                var whereMarkLang = GetMarkWhere(true, inRow);

                // One statement per language: update all text columns of the existing row,
                // prefixed by an updtime reset when that column exists.
                var sqlTab = $"IF EXISTS (SELECT * FROM {_languageTableName} WHERE {whereMarkLang}) UPDATE {_languageTableName} SET {GetUpdTimeWhenValid()}" + string.Join(", ", where) + " WHERE " + whereMarkLang;
                if (!isEmpty)
                    sqlTab += $" ELSE INSERT INTO {_languageTableName}({string.Join(", ", insert)}) VALUES({string.Join(", ", values)})";

                // Each language is executed and committed on its own; the loop stops at the first
                // failure, so earlier languages stay saved and the failed result is returned.
                ret = oTran.bTranConnExecCommit(sqlTab, "ANONYMOUS");
                if (!(bool)ret)
                    break;
            }

            return ret;
        }

        private string GetUpdTimeWhenValid()
        {
            string setTime;
            // COL_LENGTH yields NULL for a missing column and COUNT ignores NULL, so exist is 1
            // only if the table has an updtime column. This query runs once per saved language.
            var hasCol = DDRFreeSelect.bSuchToDataTable($"SELECT COUNT(COL_LENGTH('{_languageTableName}', 'updtime')) AS exist", "TmpExistContainer");
            if (hasCol.elOk)
            {
                var col = hasCol.fGetTopOne();
                // Any other outcome, including a failed query or no row, gives an empty prefix so
                // the UPDATE leaves updtime alone.
                if (col != null && col.Field<int>("exist") == 1)
                    setTime = "updtime = default, ";
                else
                    setTime = string.Empty;
            }
            else
            {
                setTime = string.Empty;
            }
            return setTime;
        }

        private string GetMarkWhere(bool withLanguageRecord = false, DataRow row = null)
        {
            // With withLanguageRecord the row must be non-null. For komerksp the language is
            // padded to three characters; for the kokatsp tables it is used as read, and those
            // tables also filter on the client key.
            var ret = _languageTableName switch
            {
                "komerksp" => "ksmmerk = " + SqlFuncString.CharExp(_marker, false) + (withLanguageRecord ? " AND ksmsprach = " + SqlFuncString.CharExp(row.Field<string>(_xSprachName).PadRight(3), false) : string.Empty),
                "kokatsp1" => "ks1kat = " + SqlFuncString.CharExp(_marker, false) + " AND ks1mankey = " + ExeStart.DDman.cKatAel + (withLanguageRecord ? " AND ks1sprach = " + SqlFuncString.CharExp(row.Field<string>(_xSprachName), false) : string.Empty),
                "kokatsp2" => "ks2kat = " + SqlFuncString.CharExp(_marker, false) + " AND ks2mankey = " + ExeStart.DDman.cKatAel + (withLanguageRecord ? " AND ks2sprach = " + SqlFuncString.CharExp(row.Field<string>(_xSprachName), false) : string.Empty),
                "kokatsp3" => "ks3kat = " + SqlFuncString.CharExp(_marker, false) + " AND ks3mankey = " + ExeStart.DDman.cKatAel + (withLanguageRecord ? " AND ks3sprach = " + SqlFuncString.CharExp(row.Field<string>(_xSprachName), false) : string.Empty),
                _ => throw new ArgumentException(UnknownErrorTableText),
            };
            return ret;
        }

        /// <summary>
        /// Returns the record-key column for MarkName and the language column for LanguageName,
        /// e.g. ks1kat and ks1sprach for kokatsp1.
        /// </summary>
        private string GetRecordName(LanguageTableRecordName name) =>
            _languageTableName switch
            {
                "komerksp" => name == LanguageTableRecordName.LanguageName ? "ksmsprach" : "ksmmerk",
                "kokatsp1" => name == LanguageTableRecordName.LanguageName ? "ks1sprach" : "ks1kat",
                "kokatsp2" => name == LanguageTableRecordName.LanguageName ? "ks2sprach" : "ks2kat",
                "kokatsp3" => name == LanguageTableRecordName.LanguageName ? "ks3sprach" : "ks3kat",
                _ => throw new ArgumentException(UnknownErrorTableText),
            };

    }
}
