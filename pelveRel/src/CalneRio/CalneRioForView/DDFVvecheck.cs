/*
 * Builds the list of import fields shown for one master-data table and saves which of them are
 * listed in STCHECK for the active Mandant. fSelect maps the cb_sa code to a table name and reads
 * that table's import field definitions. It then filters and reshapes them into rows carrying a
 * page, a sort group and a display key (tifieldXX), sorts them, and hands them to GetTabelForView,
 * which marks each field found in STCHECK in xPflichtFeld. For AEL article tables,
 * Artikel_Preisen_Anpassen first rewrites tifofield and captions on the two price pages, which
 * must happen before the filtering. fSpeichern replaces the STCHECK entries of the table in one
 * transaction with the rows whose xPflichtFeld is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.Linq;
using dnI18n.Properties;

namespace pelveRel.CalneRio.CalneRioForView
{
    internal sealed class DDFVvecheck : DDRFV000
    {
        public DDFVvecheck()
        {
            aSqlTabellen = new []{ "FFFELDER" };
        }

        /// <summary>
        /// Returns the display rows for the table chosen by cb_sa; if reading the import fields
        /// fails, that failed result is returned as is. SetExtendedProp runs on both the success
        /// and the failure result.
        /// </summary>
        public override DDretDataTable fSelect(string key, DataRow oRow)
        {
            DDretDataTable ret = null;
            // Unknown or missing codes fall back to KUNDEN, so a table name is always obtained.
            string tabelle = this.GetStammdatenTable(oRow.Field<string>("cb_sa"));
            DDretDataTable impFields= BfBasis.Import_Impfields_lesen(tabelle, true);
            if(impFields.elOk)
            {
                bool ispackmitto = false;
                // The LizLeft("Exone") result picks one of two pipelines. When true, only rows
                // with a nonzero tifiidnr and a filled tifofield survive, and no price-page
                // rewriting happens. When false, the AEL price handling and the broader filter
                // further down run instead.
                if (ExeStart.DDdspath.LizLeft("Exone"))
                {
                    ispackmitto = true;
                    IEnumerable<DataRow> ifrows = impFields.DataTable.Where(row => row.GetInt("tifiidnr") != 0 && 
                                                                                   !row.IsFieldEmpty("tifofield"));
                    // Only a table named exactly AEL gets a page suffix on tifieldXX in this
                    // branch, and only when tifipage and xsatzid both test empty.
                    if (tabelle == "AEL")
                    {
                        // pagesort orders rows within a page: an empty tifield gives 0, a
                        // RECCOUNT: entry gives 1 and any other field gives 2. longname holds the
                        // caption resolved by ExtractCaption.
                        impFields.DataTable = ifrows.Select(row => new
                                                                   {
                                                                       FieldName = row.GetString("tifield"),
                                                                       tifiwidth = row.GetInt("tifiwidth"),
                                                                       tifipage = row.GetInt("tifipage"),
                                                                       tifiidnr = row.GetInt("tifiidnr"),
                                                                       caption = row.GetString("tifitsg"),
                                                                       longname = ExtractCaption(row.GetString("tifitsg")),
                                                                       pagesort = row.IsFieldEmpty("tifield") ? 0 : 
                                                                                  row.GetString("tifield").Trim().ToUpper().StartsWith("RECCOUNT:") ? 1 : 2,
                                                                       tifieldXX = (row.IsFieldEmpty("tifipage") && row.IsFieldEmpty("xsatzid")) ? string.Format("{0}[{1}]", row.GetString("tifield").Trim(), row.GetInt("tifipage")) : row.GetString("tifield")
                                                                   }).ToDataTable("");
                    }
                    else
                    {
                        impFields.DataTable = ifrows.Select(row => new
                                                                   {
                                                                       FieldName = row.GetString("tifield"),
                                                                       tifiwidth = row.GetInt("tifiwidth"),
                                                                       tifipage = row.GetInt("tifipage"),
                                                                       tifiidnr = row.GetInt("tifiidnr"),
                                                                       caption = row.GetString("tifitsg"),
                                                                       longname = ExtractCaption(row.GetString("tifitsg")),
                                                                       pagesort = row.IsFieldEmpty("tifield") ? 0 : 
                                                                                  row.GetString("tifield").Trim().ToUpper().StartsWith("RECCOUNT:") ? 1 : 2,
                                                                       tifieldXX = row.GetString("tifield")
                                                                   }).ToDataTable("");
                    }

                    // Sorting by page, then pagesort, then field name keeps each page's heading
                    // row ahead of its fields, which GetTabelForView relies on when it inspects
                    // the following row.
                    impFields.DataTable = impFields.DataTable.AsEnumerable()
                                        .OrderBy(first => first["tifipage"])
                                        .ThenBy(second => second["pagesort"])
                                        .ThenBy(last => last["fieldname"]).ToDataTable();
                }

                int nrPagePreis = 0, nrPagePreisWaeh = 0;
                // Price pages are only looked for in tables whose name starts with AEL; for all
                // other tables both page numbers stay 0 and no row is rewritten.
                if (!ispackmitto && tabelle.StartsWith("AEL"))
                {
                    // A P_WDATEN2 row with tifiidnr 0 fixes the first price page, and the page
                    // after it is the second one, e.g. P_WDATEN2 on page 7 gives pages 7 and 8.
                    var row_P_WDATEN2 = impFields.DataTable.AsEnumerable()
                                                 .Where(locate => locate.GetStringTrimmedInUpperCase("tifofield") == "P_WDATEN2" && 
                                                                  locate.GetInt("tifiidnr") == 0)
                                                 .FirstOrDefault();
                    if (row_P_WDATEN2 != null)
                    {
                        nrPagePreis = row_P_WDATEN2.GetInt("tifipage");
                        nrPagePreisWaeh = nrPagePreis + 1;
                    }
                    else
                    {
                        // Without that row a fixed pair is used; AEL_A, AEL_K, AEL_W and AEL_O all
                        // fall into the default pair 5/6.
                        switch(tabelle)
                        {
                            case "AEL_L":
                                nrPagePreis = 2;
                                nrPagePreisWaeh = 3;
                                break;
                            case "AEL_G":
                                nrPagePreis = 4;
                                nrPagePreisWaeh = 5;
                                break;
                            default:
                                nrPagePreis = 5;
                                nrPagePreisWaeh = 6;
                                break;
                        }
                    }

                    // This must run before the filter below, because that filter keeps rows with a
                    // filled tifofield, and this call is what fills tifofield for the price
                    // fields.
                    impFields.DataTable = this.Artikel_Preisen_Anpassen(impFields.DataTable, nrPagePreis, nrPagePreisWaeh);
                }

                if(!ispackmitto)
                {
                    // This keeps rows with tifiidnr 0 as well as rows with a filled tifofield,
                    // which is broader than the filter in the LizLeft branch.
                    IEnumerable<DataRow> ifrows = impFields.DataTable.Where(row => row.GetInt("tifiidnr") == 0 ||
                                                                                   !row.IsFieldEmpty("tifofield"));

                    int count = ifrows.Count();
                    if(tabelle.StartsWith("AEL"))
                    {
                        // For AEL tables, fields on either price page with an empty xsatzid get
                        // their page appended to the display key, e.g. apvkpreis3 on page 5 with
                        // pages 5/6 becomes apvkpreis3[5]. The same field name on the two price
                        // pages therefore yields two distinct keys.
                        impFields.DataTable = ifrows.Select(row => new
                        {
                            FieldName = row.GetString("tifield"),
                            tifiwidth = row.GetInt("tifiwidth"),
                            tifipage = row.GetInt("tifipage"),
                            tifiidnr = row.GetInt("tifiidnr"),
                            caption = row.GetString("tifitsg"),
                            longname = ExtractCaption(row.GetString("tifitsg")),
                            pagesort = row.IsFieldEmpty("tifield") ? 0 : 
                                       row.GetString("tifield").Trim().ToUpper().StartsWith("RECCOUNT:") ? 1 : 2,
                            tifieldXX = (!(row.GetInt("tifipage") != nrPagePreis && row.GetInt("tifipage") != nrPagePreisWaeh) && 
                                         row.IsFieldEmpty("xsatzid"))
                                            ? string.Format("{0}[{1}]", row.GetString("tifield").Trim(), row.GetInt("tifipage"))
                                            : row.GetString("tifield")
                        }).ToDataTable("");

                        impFields.DataTable = impFields.DataTable.AsEnumerable()
                                                       .OrderBy(first => first["tifipage"])
                                                       .ThenBy(second => second["pagesort"])
                                                       .ThenBy(last => last["fieldname"]).ToDataTable();
                    }
                    else
                    {
                        impFields.DataTable = ifrows.Select(row => new
                        {
                            FieldName = row.GetString("tifield"),
                            tifiwidth = row.GetInt("tifiwidth"),
                            tifipage = row.GetInt("tifipage"),
                            tifiidnr = row.GetInt("tifiidnr"),
                            caption = row.GetString("tifitsg"),
                            longname = ExtractCaption(row.GetString("tifitsg")),
                            pagesort = row.IsFieldEmpty("tifield") ? 0 : 
                                       row.GetString("tifield").Trim().ToUpper().StartsWith("RECCOUNT:") ? 1 : 2,
                            tifieldXX = row.GetString("tifield")
                        }).ToDataTable("");

                        count = impFields.DataTable.Count();
                        impFields.DataTable = impFields.DataTable.AsEnumerable()
                                                       .OrderBy(first => first["tifipage"])
                                                       .ThenBy(second => second["pagesort"])
                                                       .ThenBy(last => last["fieldname"]).ToDataTable();

                        //in KUNDEN steht AKTIV in der spalte 20, da man es auf 27 uml. muss, kommt es zu Folgefehler bei der export View
                        if (tabelle == "KUNDEN")
                        {
                            // Only the row whose trimmed, upper-cased tifieldXX is PAOAKTIV is
                            // renamed, to two resource texts joined by a hyphen. The fieldname
                            // column is what GetTabelForView shows as xField.
                            impFields.DataTable.Update(row => row["fieldname"] = (Resources._tsg_1663 + "-" + Resources._tsg_35), 
                                                       where => where.GetStringTrimmedInUpperCase("tifieldXX") == "PAOAKTIV");
                        }
                    }
                }
                ret = GetTabelForView(impFields, tabelle);
            }
            else
            {
                ret = impFields;
            }
            this.SetExtendedProp(ret.DataTable);
            return ret;
        }

        /// <summary>
        /// Werte aus importfields(maske_f) in der Spalte tifofield müssen für die Point/Access ausgabe geändert werden
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        private DataTable Artikel_Preisen_Anpassen(DataTable dataTable, int nrPagePreis, int nrPagePreisWaeh)
        {
            // Only rows with an empty xsatzid on one of the two price pages are touched. Rows are
            // changed in place and the same table is returned. Each test below looks at tifield as
            // already rewritten by the tests before it.
            foreach(DataRow row in dataTable.AsEnumerable().Where(x =>   x.IsFieldEmpty("xsatzid") &&
                                                                       (x.Field<int>("tifipage") == nrPagePreis ||
                                                                        x.Field<int>("tifipage") == nrPagePreisWaeh
                                                                        )))
            {
                string tifield = row.GetString("tifield").Trim();
                // The apbr test is case-sensitive, unlike the later tests, which lower-case both
                // sides. Example: apbr12 gives nrpbr 1 and a last digit of 2, so tifofield becomes
                // curpprs.anvkstbr2[1]. apbr1x has no trailing digit and becomes
                // curpprs.anvkstbr10[1].
                if(tifield.StartsWith("apbr"))
                {
                    string nrpbr = (tifield.Length > 4) ? tifield.Substring(4, 1) : "";
                    int charWert = GetCharValue(tifield);
                    tifield = "curpprs.anvkstbr" + ((charWert > 0) ? charWert.ToString() : "10") + "[" + nrpbr + "]";
                    row["tifofield"] = tifield;
                }

                if(tifield.StartsWith("apvk") && (this.GetCharValue(tifield, 3) > 0))
                {
                    string nrpbr = (tifield.Length > 4) ? tifield.Substring(4, 1) : "";
                    int charWert = GetCharValue(tifield, 3);
                    tifield = "curpprs.anvkstne" + ((charWert > 0) ? charWert.ToString() : "10") + "[" + nrpbr + "]";
                    row["tifofield"] = tifield;
                }

                // Everything after the nine-character apvkpreis marker becomes the index, e.g.
                // apvkpreis3 gives curpprs.anvkpreis[3]. The match ignores case, but the index is
                // cut from the trimmed original text.
                if(tifield.ToLower().IndexOf("apvkpreis".ToLower()) >= 0)
                {
                    int pos = tifield.ToLower().IndexOf("apvkpreis".ToLower());
                    string nrpbr = tifield.Substring(pos + 9);
                    tifield = "curpprs.anvkpreis[" + nrpbr + "]";
                    row["tifofield"] = tifield;
                }

                // Same scheme with the eight-character apvkproz marker, e.g. apvkproz2 gives
                // curpprs.anvkproz[2].
                if(tifield.ToLower().IndexOf("apvkproz".ToLower()) >= 0)
                {
                    int pos = tifield.ToLower().IndexOf("apvkproz".ToLower());
                    string nrpbr = tifield.Substring(pos + 8);
                    tifield = "curpprs.anvkproz[" + nrpbr + "]";
                    row["tifofield"] = tifield;
                }

                // Same scheme again, e.g. apvkbrutt4 gives curpprs.anvkbrutt[4].
                if(tifield.ToLower().IndexOf("apvkbrutt".ToLower()) >= 0)
                {
                    int pos = tifield.ToLower().IndexOf("apvkbrutt".ToLower());
                    string nrpbr = tifield.Substring(pos + 9);
                    tifield = "curpprs.anvkbrutt[" + nrpbr + "]";
                    row["tifofield"] = tifield;
                }


                // This strips the _tsg(3566) marker, or its resolved resource text, from the
                // caption; Replace drops every occurrence, not only the leading one.
                string caption = row.GetString("tifitsg").Trim();
                if (caption.StartsWith("_tsg(3566)") ||
                    caption.StartsWith(Resources._tsg_3566))
                {
                    caption = caption.StartsWith("_tsg(3566)") ? caption.Replace("_tsg(3566)", "") 
                                                               : caption.StartsWith(Resources._tsg_3566) ? caption.Replace(Resources._tsg_3566, "") : caption;
                    row["tifitsg"] = caption;
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Maps a two-letter code from cb_sa or from the Tabname property to a table name. ET and
        /// AR share AEL_A, and any unlisted code, including null, yields KUNDEN.
        /// </summary>
        private string GetStammdatenTable(string typ)
        {
            switch(typ)
            {
                case "AD": return "ADRESSEN";
                case "FD": return "FIKUNDEN";
                case "FK": return "FILIEF";
                case "SK": return "FISAK";
                case "FA": return "ANLAGEN";
                case "ET":
                case "AR": return "AEL_A";
                case "GR": return "AEL_G";
                case "KO": return "AEL_K"; 
                case "LE": return "AEL_W";
                case "LV": return "AEL_L";
                case "IN": return "INTER";
                case "KD": return "KUNDEN";
                case "LF": return "LIEF";
                case "AO": return "AEL_O";
                default: return "KUNDEN";
            }
        }

        /// <summary>
        /// This is the row shape GetTabelForView produces: the shown text, the field key, whether
        /// the key is listed in STCHECK, and whether the row is a page heading.
        /// </summary>
        private DataTable GetDefaultTable()
        {
            DataTable tempTable = new DataTable { TableName = "temptable" };
            tempTable.Columns.Add("xField", typeof(string));
            tempTable.Columns.Add("field", typeof(string));
            tempTable.Columns.Add("xPflichtFeld", typeof(bool));
            tempTable.Columns.Add("header", typeof(bool));
            return tempTable;
        }

        /// <summary>
        /// Rebuilds the sorted import fields into the GetDefaultTable shape and marks each field
        /// that STCHECK lists for the active Mandant and this table. With no input rows, an empty
        /// table of that shape is returned. If the STCHECK query fails, its failed result replaces
        /// the field list.
        /// </summary>
        private DDretDataTable GetTabelForView(DDretDataTable impFields, string tablename)
        {
            DataTable AnzeigeTable = this.GetDefaultTable();

            if(impFields.enCount > 0)
            {
                string aSqlString = string.Format( @"
select stcfeld from STCHECK with (nolock)
where stcmankey = {0}
and stctable = {1}
order by stcfeld
"
,ExeStart.DDman.nAktiverMandant
,SqlFuncString.CharExp(tablename, false)
);
                DDretDataTable pflichtTable = DDRFreeSelect.bSuchToDataTable(aSqlString);

                if (pflichtTable.elOk)
                {
                    bool header = false;
                    bool headerPage = false;

                    // Entries are trimmed so that they can compare equal to the trimmed tifieldXX
                    // of each field.
                    var rowList = pflichtTable.DataTable.AsEnumerable().Select(x => x.GetString("stcfeld").Trim()).ToList();

                    foreach (DataRow dataRow in impFields.DataTable.AsEnumerable())
                    {
                        DataRow zeile = AnzeigeTable.NewRow();

                        // A heading is a row without FieldName but with a page. Because rows are
                        // sorted with pagesort 0 first, a heading is followed by the fields of its
                        // page.
                        header    = dataRow.IsFieldEmpty("FieldName") && !dataRow.IsFieldEmpty("tifipage");

                        // Looks one row ahead. A heading directly followed by another heading,
                        // i.e. a page with no fields, is skipped, and so is a heading in the last
                        // row. Example: rows [heading p1, heading p2, field] keep only heading p2
                        // and the field.
                        int index = impFields.DataTable.Rows.IndexOf(dataRow) + 1;
                        headerPage = (impFields.DataTable.Rows.Count > index) &&
                                     (impFields.DataTable.Rows[index].IsFieldEmpty("FieldName") && 
                                     !impFields.DataTable.Rows[index].IsFieldEmpty("tifipage"));

                        if(!(header && headerPage))
                        {
                            zeile["xField"] = header ? " - " + dataRow.GetString("FieldName").Trim() 
                                                     : dataRow.GetString("FieldName").Trim();

                            string field = dataRow.GetString("tifieldXX").Trim();
                            // The match is exact and case-sensitive against the trimmed stcfeld
                            // values, so for price-page fields the stored key must include the
                            // [page] suffix.
                            zeile["xPflichtFeld"]  = (rowList != null) ? rowList.Contains(field) : false;
                            zeile["field"] = field;
                            zeile["header"] = header;

                            if (!header || impFields.DataTable.Rows.Count != index)
                            {
                                AnzeigeTable.Rows.Add(zeile);
                                AnzeigeTable.AcceptChanges();
                            }
                        }
                    }
                    impFields = new DDretDataTable(AnzeigeTable.Rows.Count, AnzeigeTable);
                }
                else
                {
                    impFields = pflichtTable;
                }
            }
            else
            {
                //Kein Tabelle vorhanden
                impFields = new DDretDataTable(AnzeigeTable.Rows.Count, AnzeigeTable);
            }

            return impFields;
        }

        /// <summary>
        /// Replaces the STCHECK entries of the active Mandant for one table in a single
        /// transaction: it deletes the old set, then inserts one row per checked xPflichtFeld. A
        /// failing step rolls everything back, and bDisConnect is called on every path.
        /// </summary>
        public override DDretBool fSpeichern(string key, DataTable oTable)
        {
            DDretBool ret = oTran.bConnect();
            if(ret)
            {
                ret = oTran.bTranBegin("vecheck_save");
            }

            if(ret)
            {
                // Tabname is mapped through GetStammdatenTable like cb_sa in fSelect, so a value
                // that is not one of its codes ends up as KUNDEN.
                string tabelle = this.GetStammdatenTable(oTable.ExtendedProperties["Tabname"].ToString());

                // The delete runs only when rows exist; otherwise ret keeps the result of the
                // transaction start.
                if (DDRFreeSelect.bSuchVorhanden("stcheck", string.Format("stcmankey = {0} and stctable = {1}",
                                     ExeStart.DDman.nAktiverMandant,
                                     SqlFuncString.CharExp(tabelle, false))))
                {
                    string Del_Sql = string.Format(" delete from stcheck where stcmankey = {0} and stctable = {1}"
                        , ExeStart.DDman.nAktiverMandant
                        , SqlFuncString.CharExp(tabelle, false));

                    ret = oTran.bSql(Del_Sql, false);
                }

                if(ret)
                {
                    string Ins_Sql = "";
                    // All inserts are concatenated into one batch and sent with a single bSql call
                    // inside the open transaction. The stored stcfeld value is the row's field
                    // column.
                    foreach (DataRow dataRow in oTable.AsEnumerable().Where(x => x.Field<bool>("xPflichtFeld")))
                    {
                        Ins_Sql += string.Format(@"
insert into stcheck (stcmankey, stctable, stcfeld)
values ({0}, {1}, {2})
",
ExeStart.DDman.nAktiverMandant,
SqlFuncString.CharExp(tabelle, false),
SqlFuncString.CharExp(dataRow.Field<string>("field"), false)
);
                    }
                    ret = this.oTran.bSql(Ins_Sql, false);
                }
            }

            if(ret)
            {
                ret = oTran.bTranCommit("vecheck_save");
            }
            
            if(!ret)
            {
                oTran.bTranRollback();
            }
            oTran.bDisConnect();

            return ret;
        }

        /// <summary>
        /// Returns a single digit 0 to 9 read from tifield, or 0 when there is none. With charIndex
        /// 0 the last character is read, e.g. apbr12 gives 2. With a positive charIndex that
        /// position is read, but only for strings longer than four characters, e.g. charIndex 3 on
        /// abc7x gives 7.
        /// </summary>
        private int GetCharValue(string tifield, int charIndex = 0)
        {
            int ret = 0;
            if(!string.IsNullOrWhiteSpace(tifield))
            {
                if(charIndex > 0)
                {
                    if(tifield.Length > 4 && Char.IsDigit(tifield[charIndex]))
                    {
                        ret = int.Parse(tifield[charIndex].ToString());
                    }
                }
                else
                {
                    if(char.IsDigit(tifield.Last()))
                    {
                        ret = int.Parse(tifield.Last().ToString());
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Von _tsg([dnFuncCS.cs]); mit einigen anpassungen
        /// Extrahiert die Bezeichung aus einer longname String!
        /// </summary>
        /// <param name="longname">text aus der spalte tifitsg(FELDER_F, MASKE_F)</param>
        /// <returns></returns>
        private static string ExtractCaption(string longname)
        {
            // Builds a caption from a '+'-joined expression by resolving each block on its own and
            // appending the results in order. A resource key that is not found contributes
            // nothing, because ResourceManager.GetString yields null and appending null adds
            // nothing.
            string caption = "";
            // Splitten in einzelne blöcke
            var xBloecke = longname.Split('+');
            foreach (var xBlock in xBloecke)
            {
                //Entspricht der Block dem _tsg(..)?
                string sBlock = xBlock.TrimStart();

                // _tsg(50) becomes the resource key _tsg_50. This test must come before the _t
                // test further down, which would also match these blocks.
                if (sBlock.ToLower().StartsWith("_tsg"))
                {
                    sBlock = sBlock.Replace("(", "_").ToLower();
                    sBlock = sBlock.Replace(")", "");
                    sBlock = sBlock.TrimAll();
                    caption += Resources.ResourceManager.GetString(sBlock);
                }
                else if (sBlock.ToLower().StartsWith("strtr") || sBlock.ToLower().StartsWith("chrtran"))
                {
                    // STRTR(_tsg(50),'/','-')+" "+STRTR(_tsg(51),'/','-')
                    // ersetzt noch die '/' mit '-'
                    int pos      = sBlock.IndexOf("(", StringComparison.Ordinal) + 1;
                    // The text after the first '(' is lower-cased and split at commas. The first
                    // argument is looked up as a resource key, and every occurrence of the second
                    // argument in the caption built so far, including earlier blocks, is replaced
                    // by the third.
                    string newStr = sBlock.Substring(pos).ToLower().TrimEnd(')');
                    if (!string.IsNullOrWhiteSpace(newStr))
                    {
                        var funcParams = newStr.Split(',');
                        newStr         = funcParams[0].ToLower();
                        if(funcParams.Length > 1)
                        {
                            newStr           = funcParams[0].ToLower();
                            caption         += Resources.ResourceManager.GetString(newStr);
                            string toReplace = funcParams[1];
                            string newValue  = funcParams[2];
                            caption = caption.Replace(toReplace, newValue);
                        }
                    }
                }
                else if (sBlock.ToLower().StartsWith("_ve"))
                {
                    // The text that Extract returns for the parentheses is converted to a number
                    // and looked up through DDve.GetKeyString; a non-numeric value makes
                    // Convert.ToInt32 throw.
                    sBlock = sBlock.Extract("(",")",1).TrimAll().ToLower();
                    caption += ExeStart.DDve.GetKeyString(Convert.ToInt32(sBlock));
                }
                else if (sBlock.ToLower().StartsWith("_t"))
                {
                    // Other blocks starting with _t are used directly as resource keys after
                    // lower-casing.
                    caption += Resources.ResourceManager.GetString(sBlock.ToLower());
                }
                else if (string.IsNullOrWhiteSpace(sBlock))
                {
                    sBlock += " ";
                }
                else if (sBlock.StartsWith("'"))
                {
                    // A quoted literal is appended with all apostrophes removed, e.g. 'abc' adds
                    // abc.
                    caption += sBlock.Replace("'", "");
                }
                else
                {
                    // Any other block, such as plain text, is appended unchanged.
                    caption += sBlock;
                }
            }
            if (caption.Contains("_"))
            {
                caption = caption.Replace('_', '\0');
            }


            return caption;
        }
    }
}
