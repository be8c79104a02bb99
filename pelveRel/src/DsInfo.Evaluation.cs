/*
 * Runs one information evaluation, identified by its number, from its stored definition to a
 * finished data table. Init loads the definition into the shared static DsInfo state: header,
 * fields, formulas and filters. It also takes the header description as ready SQL when that text
 * starts with SELECT. BuildSql then builds a SELECT from those parts, or uses that SQL as it is,
 * runs it through DDRFreeSelect and reworks the result in _infoShowSql. NurSummen and
 * GruppenFilterSetzenUndSortieren then add totals and group filters to that same table. Every step
 * reads what the earlier ones left, so Init must come before BuildSql, and BuildSql before the
 * total and group steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Security.Permissions;
using System.Data;
using System.Data.OleDb;
using System.Resources;
using System.Security.Permissions;
using System.Net.Security;
using System.Net.Mail;
using System.Text;
using System.Runtime.CompilerServices;
using garraTro.Models.Mention;
using zaldeTra;
using ExeStart;
using VFPlib;
using pelveRel.DDFactory;
using pelveRel.Linq;
using fenvoBex.Models;
using static fenvoBex.Models.EvaluationDataModel;


namespace pelveRel
{
    internal static partial class DsInfo
    {

        internal sealed partial class Evaluation : IDDEvaluation
        {
            #region IDDEvaluation Members
            /// <summary>
            /// Einlesen von Informationen aus der Variablen 
            /// </summary>
            /// <param name="auswNr"></param>
            /// <param name="ausXmlTable"></param>
            /// <param name="mode">0 make 1 Auswertung 2 Summe 3 Sortieren</param>
            /// <returns></returns>
            public DDretBool Init(int auswNr, bool ausXmlTable, int mode)
            {
                // The number is kept in DsInfo because later steps such as CheckSortExist use it
                // to pick matching detail rows.
                DsInfo._auswNr = auswNr;
                DsInfo.Mode = DsInfo.InitModus(mode);
                // InsDauer holds seconds since midnight as a start mark. Count -9 stays in place
                // until ExcuteSql writes the real row count.
                _logger = new EvaluationLogger() { InsDauer = DateTime.Now.TimeOfDay.TotalSeconds, Count = -9 };

                // Status follows one rule in this class: a null DDretBool means success so far,
                // and so does a true one. Each later step runs only while the status is null or
                // true, so the first failure skips everything after it.
                DDretBool ddRet = Create_Itab_ItabRela();

                // Details is cleared first. When ausXmlTable is true, the detail read below is
                // skipped and Details stays null.
                DsInfo.Details = null;
                if (ddRet is null || ddRet == true)
                {
                    if (!(ausXmlTable))
                    {// Abrufen der Invtabelle
                        ddRet = Create_IaDetail_IaHeader(auswNr);
                    }//Ende Prüfen auf ausXmlTable
                }

                // A description whose first non-blank text is SELECT, in any letter case, becomes
                // the user SQL, trimmed at both ends. This runs whatever the status is. Header may
                // be null here, and the ?. then gives an empty UserSql.
                DsInfo.UserSql = !string.IsNullOrWhiteSpace(DsInfo.Header?.Beschreibung)
                                            && DsInfo.Header.Beschreibung.ToUpper().TrimStart().StartsWith("SELECT")
                                              ? DsInfo.Header.Beschreibung.TrimStart().TrimEnd()
                                              : string.Empty;

                if (ddRet is null || ddRet == true)
                {
                    ddRet = ValidatIDs(auswNr);
                }

                // Fields is cleared so that a failed earlier step leaves no fields from an earlier
                // run behind.
                DsInfo.Fields = null;
                if (ddRet is null || ddRet == true)
                {
                    // IaGrafDet, InfoHeader, DSObjFlis
                    Initfields(auswNr);
                }

                // A run needs either user SQL or at least one selected field. When both are
                // missing, the status turns false and all later steps are skipped.
                if (ddRet is null || ddRet == true)
                    if (string.IsNullOrWhiteSpace(DsInfo.UserSql) &&
                        (DsInfo.Fields is null || !DsInfo.Fields.Any())
                    )
                    {
                        ddRet = new DDretBool(false,
                            "keine Felder selektiert in dnData.Auswertungen.Evaluation.GetEvaluationResult");
                    }

                if (ddRet is null || ddRet == true)
                {
                    Dsgvo_prot_notwendig_Ermitteln(auswNr, DsInfo.UserSql, DsInfo.Details);
                }

                // Formula fields only matter for generated SQL. With user SQL the query text is
                // used as it stands.
                if ((ddRet is null || ddRet == true) && string.IsNullOrWhiteSpace(DsInfo.UserSql)) FormelIDlesen();

                // Filters always ends up as a list, empty on failure, so OpenInfoFilt and GetWhere
                // never meet a null list after Init.
                DsInfo.Filters = new List<FilterModel>();
                if (ddRet is null || ddRet == true)
                {
                    FilterIDlesen(auswNr);
                }

                if ((ddRet is null || ddRet == true) && string.IsNullOrWhiteSpace(DsInfo.UserSql))
                {
                    // Each '|' in _fieldAdd is changed to a comma only when Readitab returned
                    // null. A true DDretBool leaves the pipes in place. _fieldAdd is later pasted
                    // straight after the control columns in ExcuteSql.
                    ddRet = Readitab();
                    // Fremdauswertungen liefern FieldAdd mit '|' statt Komma
                    if ((ddRet is null) && !string.IsNullOrWhiteSpace(DsInfo._fieldAdd))
                        DsInfo._fieldAdd = DsInfo._fieldAdd.Replace("|", ",");
                }

                if (ddRet is null || ddRet == true)
                {
                    AutomatischeFilterAusFeldern();
                }

                // A null status becomes an explicit success that also carries UserSql, so callers
                // can tell whether the evaluation runs on user SQL.
                if (ddRet is null) ddRet = new DDretBool(true, "", DsInfo.UserSql);

                return ddRet;
            }

            /// <summary>
            /// Liefert nach der Initialisierung die Caption/Name der ausgewaehlten InfoAuswertung
            /// </summary>
            /// <returns>Caption/Name der InfoAuswertung</returns>
            public string GetCaption()
            {
                // Valid only after Init has loaded a header, because Header is read without a null
                // check.
                return DsInfo.Header.Name;
            }

            public bool OpenInfoFilt()
            {
                _headerBeschreibung = "";
                // The filter form is skipped when no filter has Konst other than 1 and no internal
                // filter value is set. So a list made only of Konst 1 filters counts as having no
                // filters.
                if (
                    (DsInfo.Filters is null || !DsInfo.Filters.Any(x => x.Konst != 1)) &&
                    fenvoBex.Global.InternFilter.Value is null
                )
                {   // es gibt keine Filter => keine Filtermaske entwickeln!!
                    return false;
                }
                else
                {
                    // The description is shown with the filter form only when it is prose. A
                    // SELECT text is user SQL and is not shown.
                    if (!string.IsNullOrWhiteSpace(DsInfo.Header.Beschreibung) &&
                        !DsInfo.Header.Beschreibung.TrimStart().ToLower().StartsWith("select"))
                    {
                        _headerBeschreibung = DsInfo.Header.Beschreibung;
                    }

                    return true;
                }
            }

            /// <summary>
            /// Liefert anhand der initialierten Daten, Header-Informationen zur Erstellung der Infoauswertung und die
            /// darin enthaltene Filter-Informationen 
            /// </summary>
            /// <returns>Header-Informationen & Filter-Informationen</returns>
            public (string, string, string) GetFilterParameters()
            {
                // _headerBeschreibung is set by OpenInfoFilt, so OpenInfoFilt should run before
                // this method or an old description goes out. The two XML strings are the input
                // that CheckInternFilterWerte reads back.
                string fieldXml = XmlDeSerializer.Serialize(DsInfo.Fields);
                string filterXml = XmlDeSerializer.Serialize(DsInfo.Filters);

                return (_headerBeschreibung, fieldXml, filterXml);
            }


            /// <summary>
            /// Prueft einen eventuell übergebenen Infofilter und passt die Filter an
            /// </summary>
            /// <param name="filters">XML String einer FilterModel Liste</param>
            /// <param name="fields">XML String einer FieldModel Liste</param>
            public void CheckInternFilterWerte(string filters, string fields)
            {
                // The lists are replaced entirely by the deserialized ones. If the XML does not
                // hold the expected list type, the as cast leaves null.
                DsInfo.Filters = XmlDeSerializer.Deserialize(filters, typeof(List<FilterModel>)) as List
                                     <FilterModel>;
                DsInfo.Fields = XmlDeSerializer.Deserialize(fields, typeof(List<FieldModel>)) as List<FieldModel>;



                string exp;
                // Each internal filter value points by Index to a field. The code expects that
                // index to exist in Fields, or ElementAt throws.
                foreach (var filter in fenvoBex.Global.InternFilterWerte.Value.Values)
                {
                    // Braces are stripped from the field expression.
                    exp = DsInfo.Fields.ElementAt(filter.Index).Expression;
                    exp = exp.FindAndReplaceChars("{}", "");
                    DsInfo.Fields[filter.Index].Expression = exp;


                    exp = DsInfo.Fields[filter.Index].Name;
                    // With start 1 and count 1, StrTran replaces only the first occurrence of
                    // filter.Text in the field name with filter.Name. The braces are then stripped
                    // as well.
                    exp = VFPToolkit.Strings.StrTran(exp, filter.Text, filter.Name, 1, 1);
                    exp = exp.FindAndReplaceChars("{}", "");
                    DsInfo.Fields[filter.Index].Name = exp;
                }
            }

            /// <summary>
            /// Sql-Abfrage erstellen und Ausführen
            /// </summary>
            /// <returns></returns>
            public DDretBool BuildSql()
            {

                // Same status rule as Init: null or true lets the next step run.
                DDretBool ddRet = ReadPrimaryTable();
                if (ddRet is null || ddRet == true)
                {
                    ddRet = SelectRightTable();
                }

                string join = "";

                // Joins are built only for generated SQL with at least one relation. User SQL
                // brings its own joins.
                if ((ddRet is null || ddRet == true) &&
                    string.IsNullOrWhiteSpace(DsInfo.UserSql) &&
                    !(DsInfo.Relations is null) && DsInfo.Relations.Any()
                )
                {
                    ddRet = GetJoin(ref join);
                }

                string select = "";
                if ((ddRet is null || ddRet == true) &&
                    string.IsNullOrWhiteSpace(DsInfo.UserSql)
                )
                {
                    DsInfo.GetSelect(ref select);
                }

                string where = "";
                string joinFoxPro = "";
                string create = "";
                string message = "";
                if ((ddRet is null || ddRet == true) &&
                    string.IsNullOrWhiteSpace(DsInfo.UserSql)
                )
                {
                    // GetWhere can add filter joins to join, set the FoxPro filter join and the
                    // create prefix, and collect messages for the caller.
                    GetWhere(ref join, ref where, ref joinFoxPro, ref create, ref message);
                }

                if ((ddRet is null || ddRet == true) &&
                    string.IsNullOrWhiteSpace(DsInfo.UserSql)
                )
                {
                    DsInfo.GetFilterFromItabRela(ref where);
                }

                // The result holder is reset before the query. If an earlier step failed, callers
                // find an empty DDretDataTable and not the last run's data.
                _infoShowSql = new DDretDataTable();
                if ((ddRet is null || ddRet == true))
                {
                    ddRet = ExcuteSql(select, join, where, create);
                }
                if ((ddRet is null || ddRet == true))
                {
                    // The steps after the query work on the fetched table in place. Null
                    // replacement and field replacement come first, then formula columns, then
                    // memo copies. Formulas can therefore read the replaced values.
                    NullWerteErsetzen();
                }

                if (((ddRet is null || ddRet == true) &&
                    string.IsNullOrWhiteSpace(DsInfo.UserSql))
                )
                {
                    CalculateFormel();
                }
                if (((ddRet is null || ddRet == true) &&
                    string.IsNullOrWhiteSpace(DsInfo.UserSql))
                )
                {
                    SetMemoFields();
                }

                // Sort state is reset for each run. In sort mode CheckSortExist leaves _iaSort
                // null, so no sort columns are collected.
                _iaSort = null;
                _colSort = new List<string>();
                if ((ddRet is null || ddRet == true) &&
                    string.IsNullOrWhiteSpace(DsInfo.UserSql)
                )
                {
                    CheckSortExist();
                }

                List<string> thisFormelFilter = null;
                if ((ddRet is null || ddRet == true) &&
                    string.IsNullOrWhiteSpace(DsInfo.UserSql)
                )
                {
                    DsInfo.SetFormelDataRowFilter(ref thisFormelFilter);
                }

                // The header's row limit applies only when there are sort columns, so a limit
                // without a sort order is ignored.
                int top = 0;
                if ((ddRet is null || ddRet == true) &&
                    (string.IsNullOrWhiteSpace(DsInfo.UserSql)) &&
                     !(_colSort is null) && _colSort.Any()
                )
                {
                    top = DsInfo.Header.Top;
                }

                // The table is filtered and sorted in memory when there are sort columns, or
                // formula filters on a generated query, or a FoxPro filter join together with
                // InfoFi. Otherwise the query result is left as it is.
                if (!(((!(ddRet is null) && ddRet != true) ||
                       !string.IsNullOrWhiteSpace(DsInfo.UserSql) ||
                       thisFormelFilter is null || !thisFormelFilter.Any())
                      &&
                      (_colSort is null || !_colSort.Any())
                      &&
                      (string.IsNullOrWhiteSpace(joinFoxPro) || DsInfo.InfoFi is null))
                )
                {
                    FilterAndSortTable(thisFormelFilter, joinFoxPro, _colSort, top);
                }

                // Messages collected by GetWhere go back to the caller inside the success result.
                if (ddRet is null) ddRet = new DDretBool(true, message, DsInfo.UserSql);
                return ddRet;
            }
            private void GetWhere(ref string join, ref string where, ref string joinFoxPro, ref string create, ref string message)
            {
                string thisWhere = "";
                // MandVe 2, together with the right to see all clients, skips the client filter
                // further down.
                bool mandVe = DsInfo.Header.MandVe == 2;


                if (!(DsInfo.Filters is null) && DsInfo.Filters.Any())
                {
                    // These three flags are cleared before the filters are read, so values from an
                    // earlier run cannot reach ReadFilter.
                    DsInfo.FirstEquId = false;
                    DsInfo.NextEquId = false;
                    DsInfo.LastEquId = false;

                    foreach (FilterModel filter in DsInfo.Filters)
                    {
                        // ReadFilter gets the where text built so far and returns it extended. The
                        // conditions therefore pile up in the order of Filters.
                        thisWhere = DsInfo.ReadFilter(filter, thisWhere, ref message);

                        // V10 Filter nur für "SelDataSet"
                        if (!(string.IsNullOrWhiteSpace(DsInfo.FilterJoin) && string.IsNullOrWhiteSpace(DsInfo.InsertSql)))
                        {
                            // When a filter brings insert SQL, that SQL becomes the prefix run
                            // before the SELECT, and the filter join goes onto the SQL join.
                            // Without insert SQL, the join is kept as a FoxPro join, but only when
                            // InfoFi exists.
                            if (!(string.IsNullOrWhiteSpace(DsInfo.InsertSql)))
                            {
                                create = DsInfo.InsertSql;
                                if (!(string.IsNullOrWhiteSpace(DsInfo.FilterJoin)))
                                {
                                    join += DsInfo.FilterJoin;
                                }
                            }
                            else
                            {
                                if (!(DsInfo.InfoFi is null))
                                {
                                    joinFoxPro = DsInfo.FilterJoin;
                                }
                            }


                        }


                    }

                }

                where = thisWhere + (!string.IsNullOrWhiteSpace(DsInfo.WhereIn) ? DsInfo.WhereIn + ")" : "");



                // Mandanteneinschränkung einbauen, auch wenn es ein Fremdfilter ist
                if (((ExeStart.DDdspath._ds_Projekt == "DSINFO" && ExeStart.DDman.nAktiverMandant > 0) ||
                 (ExeStart.DDdspath._ds_Projekt == "DSMAIN" && ExeStart.DDman.nAktiverMandant > 0 &&
                  ExeStart.DDve._ve570InfoAuswertungProMandant)
                  || (ExeStart.DDdspath._ds_Projekt == "DSAUTOMAIL" &&
                  ExeStart.DDman.nAktiverMandant > 0)
                  ))
                {
                    // The client condition is added only in the DSINFO, DSMAIN and DSAUTOMAIL
                    // projects and only with an active client above 0. DSMAIN also needs setting
                    // ve570.
                    if (mandVe && ExeStart.DDvbkenn._vb_dsinfoAlleMandanten)
                    {
                        // Bei MandVe darf der Mandant nie abgefragt werden
                    }
                    else
                    {
                        // The client column comes from the table entry of the header's main file.
                        // With no such entry, no client condition is added.
                        InfoTable itab =
                            (from x in DsInfo.Itab
                             where x.ID == DsInfo.Header.FileId
                             select x).FirstOrDefault();

                        if (!(itab is null))
                        {
                            string mandantParameter = itab.Mandant.Trim();
                            string mandantDB = itab.MandantValue.Trim();

                            if (!string.IsNullOrWhiteSpace(mandantParameter))
                            {
                                // The condition is added only when the stored value starts with
                                // _gn or _dsfina. The client number is then read out of that
                                // value. Any other value adds nothing.
                                if (mandantDB.StartsWith("_gn") || mandantDB.StartsWith("_dsfina"))
                                {
                                    int thisMik = ExeStart.DDman.ExtractMandantFromDBField(mandantDB); ;
                                    // Workaround *.gmp.kurzname und *.vk.mandant
                                    if (mandantParameter.ToUpper() == "VRMANKEY")
                                    {
                                        // For the column VRMANKEY, nAvk is used in place of the
                                        // number read from the value.
                                        thisMik = ExeStart.DDman.nAvk;
                                    }
                                    where +=
                                        $" and {itab.Dbf.Trim()}.{mandantParameter} = {thisMik} ";
                                }
                            }//Ende itab.MANDANT.Trim() <> "" Then
                        }//Ende If itab Is Nothing Then
                    }
                }
            }

            /// <summary>
            /// Erstellt die Sql-Abfrage und führt sie aus
            /// </summary>
            /// <param name="select"></param>
            /// <param name="join"></param>
            /// <param name="where"></param>
            /// <param name="create"></param>
            private static DDretBool ExcuteSql(
                string select,
                string join,
                string where,
                string create)
            {
                // This extra column is only fetched here. NullWerteErsetzen reads it back later
                // through Replace_aus_xml.
                if (_feldProvMod7)
                {
                    select += ", bpzusatzxml as zusatzxml ";
                }

                string strSql;
                if (!string.IsNullOrWhiteSpace(DsInfo.UserSql))
                {// Sqlbefehl 
                    // User SQL runs as written. None of the control columns, joins or filters
                    // below are added to it.
                    strSql = DsInfo.UserSql;
                }
                else
                {// erstellten Befehl
                 // abschneiden am 100. Insert
                    string cr = create;
                    if (!string.IsNullOrWhiteSpace(cr))
                    {
                        string crtmp = cr.ToUpper();
                        if (crtmp.Occurence("INSERT") > 100)
                        {
                            const string Suchbegriff = "INSERT";
                            int a = Suchbegriff.IndexOfNth(crtmp, 101);

                            if (a >= 0)
                            {
                                cr = ((a - 1) > crtmp.Length)
                                    ? crtmp.Substring(0)
                                    : crtmp.Substring(0, a - 1);
                            }
                        }
                    }

                    where = DsInfo.PublicVar_Eval(where);

                    // A non-blank where is extended with AND, so it must already start with its
                    // WHERE keyword. A blank where gets its own WHERE.
                    if (_feldInternetFilter)
                    {
                        if (!string.IsNullOrWhiteSpace(where))
                        {
                            where += " AND MLLAGER = (select top 1 mllager from AELLAGER with(nolock) where MLIDNR = aridnr AND mlmankey = armankey)";

                        }
                        else
                        {
                            where += " WHERE MLLAGER = (select top 1 mllager from AELLAGER with(nolock) where MLIDNR = aridnr AND mlmankey = armankey)";
                        }
                    }

                    // The four control columns are added to every generated row. _rc_ctrl '1'
                    // marks a detail row, and NurSummen deletes rows with that mark when Protect
                    // is 1. _fieldAdd follows directly with no comma of its own, so it must start
                    // with one.
                    strSql = $"{create} SELECT {select} , CAST(0 as numeric(12,0)) AS _gw_ctrl, '1' AS _rc_ctrl , CAST(0 as numeric(12,0)) AS _gr_nr, cast(0 as int) as _gr_zz{DsInfo._fieldAdd} FROM {fenvoBex.Global.PrimaryTable.Value} WITH(NOLOCK) {join} {where}";
                    if (!string.IsNullOrWhiteSpace(create))
                    {
                        // With an insert prefix, the statement ends with a select from the
                        // temporary table #tmpInfoFi.
                        strSql += " select * from #tmpInfoFi with (nolock)";
                    }
                }

                // SqlDauer first holds the start time in seconds since midnight. After the query
                // it is replaced by the elapsed seconds.
                _logger.Sql = strSql;
                _logger.SqlDauer = DateTime.Now.TimeOfDay.TotalSeconds;


                // All three branches make the same call. They differ only in the conditions that
                // lead to them.
                if (DsInfo.Header.HistDb > 0 && !string.IsNullOrWhiteSpace(ExeStart.DDve._ve845HistorieSqlString) && ExeStart.DDve._ve849Historie_Infomodul)
                {//Historie-Suche
                    _infoShowSql = DDRFreeSelect.bSuchToDataTable(strSql);
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(DsInfo.UserSql) || _userSqlVorhanden)
                    {//UserSql, bei master Sql ExtendedProperty zusätzlich überprüfen
                        _infoShowSql = DDRFreeSelect.bSuchToDataTable(strSql);
                    }
                    else
                    {// normale/ generierte Sql
                        _infoShowSql = DDRFreeSelect.bSuchToDataTable(strSql);
                    }
                }


                _logger.Count = _infoShowSql.enCount;
                _logger.SqlDauer = DateTime.Now.TimeOfDay.TotalSeconds - _logger.SqlDauer;

                // A failed query is turned into a false DDretBool. A successful one returns null,
                // which fits the status rule in BuildSql.
                if (!(_infoShowSql.elOk))
                {
                    return _infoShowSql.fErrToRetBool();
                }

                return null;
            }

            private void NullWerteErsetzen()
            {
                foreach (DataColumn column in _infoShowSql.DataTable.Columns)
                {
                    foreach (DataRow row in _infoShowSql.DataTable.AsEnumerable())
                    {
                        if (row[column.ColumnName] is null)
                        { row[column.ColumnName] = null; }
                    }
                }

                // Field replacements apply only to generated SQL and only to columns in the
                // result. Each row is worked out again by ReadExpression, using the column's own
                // data type.
                if (string.IsNullOrWhiteSpace(DsInfo.UserSql) && _fieldReplace.Any())
                {

                    foreach ((string name, string exp) tuple in _fieldReplace)
                    {
                        string col = tuple.name;
                        string exp = tuple.exp;
                        if (_infoShowSql.DataTable.Columns.Contains(col))
                        {
                            foreach (DataRow row in _infoShowSql.DataTable.AsEnumerable())
                            {
                                row[col] = DsInfo.ReadExpression(exp, row,
                                    _infoShowSql.DataTable.Columns[col].DataType);
                            }
                        }
                    }

                }

                // This runs last, so values from the XML column override earlier replacements on
                // the same columns.
                if (_feldProvMod7)
                {
                    DsInfo.Replace_aus_xml(ref _infoShowSql);
                }

            }

            /// <summary>
            /// Berechnet die Formelfelder der Auswertung
            /// </summary>
            private static void CalculateFormel()
            {
                FieldModel fieldFound = DsInfo.Fields.Last();
                // Only fields with IaId below 1000 are treated as formula fields. Their text in
                // IaKon3 refers to other fields by '#' or '&' followed by a number.
                foreach (FieldModel field in DsInfo.Fields.Where(x => x.IaId < 1000))
                {
                    string iaKon3 = field.IaKon3.TrimEnd().TrimStart();
                    int n, n1, n2;
                    int nr;
                    string formel1 = iaKon3.TrimEnd().TrimStart();

                    n1 = formel1.IndexOfNth("#", 1);
                    n2 = formel1.IndexOfNth("&", 1);
                    // n is the first marker of either kind. It is -1 when there is none. Example:
                    // "#5+&abc7" gives n = 0.
                    n = n1 >= 0 && n2 >= 0 ? Math.Min(n1, n2) : n1 >= 0 ? n1 : n2;
                    if (n < 0 && !string.IsNullOrWhiteSpace(formel1))
                    {
                        // Text without markers is kept as it is. Below, it becomes either a
                        // computed expression or the name of a column to copy.
                        formel1 = iaKon3.TrimEnd().TrimStart();
                    }
                    else
                    {
                        // The formula is rebuilt from the markers. Each referenced number is
                        // swapped for that field's column name, and the text between markers is
                        // kept.
                        formel1 = "";
                        while (n >= 0)
                        {
                            string sonZei = "";
                            string h;

                            h = iaKon3.Substring(n, 1);
                            // A '#' takes up one character before the number, and '&' takes up
                            // three. The number starts at n + e.
                            int e = (h == "#") ? 1 : 3;
                            int format = 0;
                            // The length is capped at the remaining text so Substring cannot run
                            // past the end. If the number cannot be parsed, nr becomes 0.
                            int zlfm = Math.Min(DsInfo.StellenAnzahl(iaKon3, n + e), iaKon3.Length - (n + e));
                            //Hier String lesen und in Id konvertieren
                            Int32.TryParse(iaKon3.Substring(n + e, zlfm), out nr);
                            // An unknown number falls back to the last field and not to an error,
                            // so a wrong reference quietly points at that column.
                            fieldFound = DsInfo.Fields.FirstOrDefault(x => x.IaId == nr);
                            if (fieldFound is null)
                            {
                                fieldFound = DsInfo.Fields.Last();
                            }
                            string komm = "";
                            // sonZei is the text from the start of the current rest up to the
                            // marker, for example an operator between two references.
                            if (n > 0) { sonZei = iaKon3.Substring(0, n); }
                            // Example "#12*#13", with StellenAnzahl giving 2 both times. First
                            // pass: rest "*#13" still holds a marker, so it becomes iaKon3 with n
                            // = 1. Second pass: 1 < 4 - 3 fails, the loop ends, and the result is
                            // "A* B" for fields A and B.
                            if (n < iaKon3.Length - (e + zlfm))
                            {
                                string restZeile = iaKon3.Substring(n + e + zlfm);
                                if (restZeile.IndexOf("#") < 0 &&
                                    restZeile.IndexOf("&") < 0)
                                {
                                    // Text after the last reference is stored as komm and appended
                                    // after that field's name.
                                    komm = restZeile;
                                    n = -1;

                                }
                                else
                                {
                                    iaKon3 = restZeile;
                                    n1 = iaKon3.IndexOfNth("#", 1);
                                    n2 = iaKon3.IndexOfNth("&", 1);
                                    n = n1 >= 0 && n2 >= 0 ? Math.Min(n1, n2) : n1 >= 0 ? n1 : n2;
                                }
                            }
                            else
                            {
                                n = -1;
                            }


                            Type typ = null;
                            //Format
                            switch (format)
                            {
                                case 0:
                                    if (_infoShowSql.DataTable.Columns.Contains(fieldFound.Feldname))
                                    {
                                        typ = _infoShowSql.DataTable.Columns[fieldFound.Feldname].DataType;
                                    }
                                    break;
                                case 6:
                                    continue;
                            }

                            switch (format)
                            {
                                case 0:
                                    // Every piece starts with a space. The whole string is trimmed
                                    // once the loop is done.
                                    formel1 += sonZei + " " + fieldFound.Feldname + komm;
                                    break;
                                case 6:
                                    continue;
                            }
                        }

                        formel1 = formel1.TrimStart().TrimEnd();
                        if (!string.IsNullOrWhiteSpace(formel1))
                        {
                            // Text with an arithmetic operation becomes a DataColumn expression,
                            // so ADO.NET works out that column from the other columns.
                            if (DsInfo.HasMathOperation(formel1))
                            {

                                _infoShowSql.DataTable.Columns[field.Feldname].Expression = formel1;
                            }
                            else

                            {
                                // A plain reference without an operation copies the named column's
                                // value into the formula field row by row. Unknown names are
                                // ignored.
                                if (_infoShowSql.DataTable.Columns.Contains(formel1))
                                {
                                    _infoShowSql.DataTable.ReplaceAll(x => x[field.Feldname] = x[formel1], null);
                                }
                            }
                        }
                    }
                }
            }

            private static void SetMemoFields()
            {
                (string, string) tup;
                tup = new ValueTuple<string, string>();
                foreach (FieldModel colItem1 in DsInfo.Fields)
                {
                    // Memo fields read from a source column named "memo" plus either the trimmed
                    // field name, when the IaId is in k_PfadListe, or the IaId.
                    if (colItem1.IaCalcTyp.Equals('M'))
                    {
                        tup = new ValueTuple<string, string>(
                            colItem1.Feldname,
                            "memo" + ((fameh.k_PfadListe).Contains((colItem1.IaId))
                                ? colItem1.Feldname.TrimStart()
                                : colItem1.IaId.ToString())
                        );
                    }
                    (string colName1, string colName2) = tup;
                    // The pair stays at its default nulls until the first memo field, so fields
                    // before that copy nothing. Later fields reuse the last memo pair.
                    if (!(colName1 is null && colName2 is null))
                    {
                        if (_infoShowSql.DataTable.Columns.Contains(tup.Item1) &&
                        _infoShowSql.DataTable.Columns.Contains(tup.Item2))
                        {
                            foreach (DataRow row in _infoShowSql.DataTable.AsEnumerable())
                            {
                                // The copy happens only when both the target and the source column
                                // exist in the result.
                                row[tup.Item1] = row[tup.Item2];
                            }
                        }
                    }
                }//Ende FOr 
            }

            /// <summary>
            /// Ermittelt die Sortierfelder der Auswertung
            /// </summary>
            private static void CheckSortExist()
            {


                if (DsInfo.Mode != Modus.Sortieren)

                {
                    // Sort entries are detail rows of this evaluation with Type 1 and a positive
                    // Sort, taken in ascending Sort order. Sort mode skips this, so no in-memory
                    // sort happens then.
                    _iaSort = DsInfo.Details.AsEnumerable()
                        .Where(detail => detail.Nummer == DsInfo._auswNr && detail.Type == 1 &&
                                         detail.Sort > 0)
                        .OrderBy(detail => detail.Sort)
                        .Select(detail => new SortModel()
                        {
                            IaId = detail.ID,
                            IaIdDbf = detail.IdDbf,
                            Desc = detail.Desc,
                            Feldname = "",
                            NoZ = detail.SortNoz,
                            GesVonZ = detail.GesVonZ
                        }).ToList();
                }
                if (_iaSort != null && _iaSort.Any())
                {
                    foreach (SortModel sort in _iaSort)
                    {
                        // Only the first field that matches both IaId and IaIdDbf is used. Its
                        // column name goes into _colSort and back into the sort entry for
                        // Get_Summen.
                        foreach (FieldModel field in DsInfo.Fields.Where(
                            x => x.IaId == sort.IaId && x.IaIdDbf == sort.IaIdDbf)
                        )
                        {
                            _colSort.Add(field.Feldname);
                            sort.Feldname = field.Feldname;
                            break;
                        }
                        // DESC is added to the last entry in _colSort, which the match above has
                        // just added.
                        if (sort.Desc)
                        {
                            _colSort[_colSort.Count - 1] += " DESC ";
                        }
                    }
                }
            }

            /// <summary>
            /// Filtert und sortiert eine DataTable anhand der angegebenen Kriterien
            /// </summary>
            /// <param name="formelFilter">Filter für das Filtern der DataTable per Formel (return old WhereCond)</param>
            /// <param name="joinFoxPro">Ein String, der spezielle Filterbedingungen enthält</param>
            /// <param name="colSort">Eine Liste, die die Spaltennamen enthält, nach denen sortiert werden soll</param>
            /// <param name="top"></param>
            private static void FilterAndSortTable(
                                                List<string> formelFilter,
                                                string joinFoxPro,
                                                List<string> colSort,
                                                int top)
            {
                DataTable thisData = _infoShowSql.DataTable;
                DataView view = new DataView(thisData);

                if (!(colSort is null) && colSort.Count > 0)
                {
                    // The entries become a DataView sort string, for example "A DESC , B".
                    view.Sort = string.Join(", ", colSort);
                }

                if (!(formelFilter is null) && formelFilter.Count > 0)
                {
                    // Formula filters must all hold, so they are joined with AND into one
                    // RowFilter.
                    view.RowFilter = string.Join(" AND ", formelFilter);
                }

                // ToTable turns the sorted, filtered view into a new table. The limit below then
                // takes the first rows in that order.
                thisData = view.ToTable();
                // The cut applies only when the table has at least top rows. Example: top 10 on 25
                // rows keeps 10, while 5 rows stay unchanged.
                if (top > 0 && !(thisData is null) && !(thisData.Rows.Count < top))
                {
                    thisData = thisData.AsEnumerable().Take(top).CopyToDataTable();
                }

                _infoShowSql.DataTable = thisData;
                // Only tables that pass through here carry the USERSQL property.
                _infoShowSql.DataTable.ExtendedProperties.Add("USERSQL", DsInfo.UserSql);
            }



            /// <summary>
            /// Ermittelt Gruppen- und Gesamtsummen
            /// </summary>
            /// <param name="gesammt"></param>
            /// <param name="checkboxNurSummenVorhanden"></param>
            /// <returns></returns>
            public bool NurSummen(bool gesammt, bool checkboxNurSummenVorhanden = false)
            {
                bool createGrupFunc;
                // In the overall-total case this method returns false. Its only work is to delete
                // detail rows when the header is protected.
                if (gesammt)
                {
                    createGrupFunc = false;

                    if (string.IsNullOrWhiteSpace(DsInfo.UserSql))
                    {
                        if (DsInfo.Mode != Modus.NurSumme && DsInfo.Mode != Modus.Sortieren &&
                            createGrupFunc)
                        {
                            createGrupFunc = true;
                        }

                        if (DsInfo.Header.Protect == 1 && !checkboxNurSummenVorhanden)
                        {
                            // This deletes the rows that ExcuteSql marked with _rc_ctrl '1' and
                            // leaves only summary rows. It runs only for generated SQL and only
                            // when the sums-only checkbox is not shown.
                            _infoShowSql.DataTable.DeleteFor(oRow => oRow.Field<string>("_rc_ctrl") == "1");
                        }
                    }

                    return createGrupFunc;
                }
                else
                {
                    // An empty or missing result needs no totals.
                    if (_infoShowSql.DataTable is null || _infoShowSql.DataTable.Rows.Count <= 0)
                    {
                        return false;
                    }

                    // Both lists are rebuilt on each call, so totals from an earlier run cannot
                    // remain.
                    DsInfo.Summen = new List<SummeModel>();
                    DsInfo.GesSummen = new List<GesammtSummeModel>();

                    foreach (FieldModel field in DsInfo.Fields)
                    {
                        // A positive FunkGrup asks for a group total. The column must exist in the
                        // result, because its data type is read for the model.
                        if (field.FunkGrup > 0)
                        {
                            DsInfo.Summen.Add(new SummeModel()
                            {
                                Feld = field.Feldname,
                                Funktion = field.FunkGrup,
                                Ausdruck = field.AusdrGr,
                                MemoFeld = field.IaCalcTyp.Equals('M')
                                            ? "MEMO" + field.IaId.ToString()
                                            : "",
                                ColTyp = _infoShowSql.DataTable.Columns[field.Feldname].DataType
                            });
                        }
                        // Overall totals start at sum 0 and count 0, ready to be added up.
                        if (field.FunkGes > 0)
                        {
                            DsInfo.GesSummen.Add(new GesammtSummeModel()
                            {
                                Feld = field.Feldname,
                                Summe = 0.00m,
                                Funktion = field.FunkGes,
                                Count = 0,
                                Ausdruck = field.AusdrGes,
                                GesammtAusZ = field.GesVonZ,
                                MemoFeld = field.IaCalcTyp.Equals('M')
                                        ? "MEMO" + field.IaId.ToString()
                                        : "",
                                ColTyp = _infoShowSql.DataTable.Columns[field.Feldname].DataType
                            });
                        }
                    } //Ende for each field


                    // Group totals are made only when at least one field asks for them. Overall
                    // totals alone do not trigger Get_Summen.
                    createGrupFunc = DsInfo.Summen.Any();

                    if (createGrupFunc)
                    {
                        // _iaSort comes from CheckSortExist during BuildSql, so BuildSql must run
                        // first for the groups to follow the sort fields.
                        DsInfo.Get_Summen(ref _infoShowSql, true, _iaSort);
                    }//Ende Summen.Any
                }

                return createGrupFunc;
            }

            public void GruppenFilterSetzenUndSortieren()
            {
                List<string> foundSortSet = null;
                //Filter setzen für Summensätze
                if (string.IsNullOrWhiteSpace(DsInfo.UserSql))
                {
                    // The group row filter and its sort set are built only for generated SQL,
                    // because user SQL results carry no group structure.
                    DsInfo.SetGroupDataRowFilter(ref foundSortSet);
                }

                if (string.IsNullOrWhiteSpace(DsInfo.UserSql))
                {
                    // Receives the sort set from the step above. It stays null if that step did
                    // not fill it.
                    SetGroupFilter(foundSortSet);
                }
            }
            #endregion

        }

    }//Ende Class

}//Ende Namespace
