/*
 * Assembles one result table for a document by running a chain of SQL queries whose results are
 * kept in instance fields. fBuildAndSelect reads four parameters and prepares a one-row info
 * table. It then calls Select_Packliste_vsupsdat, which fills tmpBeleg with header rows, tmpSend
 * with matching vsupsdat/vsupsdbn rows, and tmpSendWD with further rows that share the first row's
 * udpaketnr and udnummer. For "KV" requests, Select_Rechsamm then merges rechsamm dimensions and
 * weights into tmpSend and writes totals into the info row. Select_Send2cUps fills per-row
 * columns, appends group subtotal and tmpSendWD reference rows, attaches tmpBeleg and the info
 * row, and TableKalkulieren adds display columns and sorts; because each step reads fields written
 * by the one before, they only work in this order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using pelveRel.Linq;

namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Versandinformationen zu einem Beleg
    /// </summary>
    internal sealed class DDRVinupsr : DDRV000
    {
        #region Variablen / Eigenschaften

        /// <summary>
        /// Holds only the schema and column defaults for _infoRow. It is created once per instance
        /// by InitSendungsInformationenTable and reused on later calls.
        /// </summary>
        private DataTable _infoTable;
        /// <summary>
        /// Detached row created by NewRow at the start of each Select_Packliste_vsupsdat call and
        /// filled by the select steps. Select_Send2cUps hands it to callers as the extended
        /// property "SendungsInformationen".
        /// </summary>
        private DataRow _infoRow;
        /// <summary>
        /// Header rows of the requested document. Select_Rechsamm and Select_Send2cUps read
        /// bsvanummer and bsversart from its first row, so it must hold at least one row before
        /// those steps run.
        /// </summary>
        private DDretDataTable tmpBeleg;
        /// <summary>
        /// Last rechsamm query result. In Select_Rechsamm it keeps the raw position rows from which
        /// pallets, packages and total weight are computed.
        /// </summary>
        private DDretDataTable tmpRechsamm;
        /// <summary>
        /// Main row set: query rows with xDataType "0", plus rows added by Select_Rechsamm and the
        /// subtotal and reference rows added by Select_Send2cUps. It is the table finally returned.
        /// </summary>
        private DDretDataTable tmpSend;
        /// <summary>
        /// Rows that share the first tmpSend row's package number. They are appended to tmpSend as
        /// reference rows marked with xPrimData "8".
        /// </summary>
        private DDretDataTable tmpSendWD;
        #endregion

        #region Konstruktion
        public DDRVinupsr()
        {
            aSqlTabellen = new string[] { "VSUPSDBN", "VSUPSDAT", "fffelder" };
        }
        #endregion

        #region Methoden

        #region "Auswahl zusammenstellen"
        /// <summary>
        /// Every private helper reports success by returning null and failure by returning the
        /// failing result table, so a non-null result here means a query failed.
        /// Select_Packliste_vsupsdat must run first because it fills tmpBeleg, tmpSend and
        /// tmpSendWD, which the later steps read.
        /// </summary>
        protected override DDretDataTable fBuildAndSelect()
        {
            // Parameter 1 is the kind code, and each of its characters becomes one element of the
            // udnrkenn IN list. Parameter 2 is the combined document string; parameters 3 and 4
            // are used only by Select_Rechsamm.
            string pcUdNrKenn = fGetParameterValue<string>(1);
            string pcBelegNr = fGetParameterValue<string>(2);
            string pcbsubeltyp = fGetParameterValue<string>(3);
            int pnbsubelnr = fGetParameterValue<int>(4);

            // Must run before Select_Packliste_vsupsdat, which calls _infoTable.NewRow.
            InitSendungsInformationenTable();

            DDretDataTable oSendings = Select_Packliste_vsupsdat(pcUdNrKenn, pcBelegNr);

            if (oSendings == null)
            {
                // Only "KV" requests get rechsamm data merged into tmpSend. A failure there is
                // returned directly, and Select_Send2cUps is then skipped.
                if (pcUdNrKenn == "KV")
                {
                    oSendings = Select_Rechsamm(pcBelegNr, pcbsubeltyp, pnbsubelnr);

                    if (oSendings != null)
                    {
                        return oSendings;
                    }
                }

                // Reached for every kind code once the first step succeeded; for "KV" it is
                // reached only after Select_Rechsamm also succeeded.
                return Select_Send2cUps();
            }
            else
            {
                return oSendings;
            }
        }

        #region Wenn es eine Paketliste gibt
        private DDretDataTable Select_Packliste_vsupsdat(string pcUdNrKenn, string pcBelegNr)
        {
            // Unset columns keep the defaults from InitSendungsInformationenTable. For example,
            // Packliste_BelTyp stays empty, which the IsFieldEmpty check further down relies on.
            _infoRow = _infoTable.NewRow();
            string where = string.Empty;
            // The combined document string is split into number and type. Both values go into the
            // where clause of the final vsupsdat query.
            int nBelegNr = pcBelegNr.GetBelNr();
            string nBelegTyp = pcBelegNr.GetBelTyp();
            string xSelectSql = string.Empty;

            // Starts empty so that tmpBeleg is never null, even for document types that run no
            // header query.
            tmpBeleg = new DDretDataTable();

            switch (pcUdNrKenn)
            {
                case "KV":
                    // Collects extra " or ubbelnr = … and ubbeltyp = …" terms that end up inside
                    // the parentheses of the final where. Because SQL binds and tighter than or,
                    // each term acts as its own alternative.
                    var xSatznummern = string.Empty;

                    // Types F, G, M, N and H read header and detail rows from rechkk/rechkd, and
                    // types B and L read bestkk. Any other type runs no header query, leaves the
                    // Packliste fields empty and filters only on the document itself.
                    if (nBelegTyp.In("F", "G", "M", "N", "H"))
                    {
                        xSelectSql = $@"
                        select bsbeltyp, bsbelnr, bsbelid, bskundennr, bsubeltyp, bsubelnr, bdubelnr, bdubeltyp, bspgpoid, bsvartnr, bsversart, bsvanummer
                        FROM rechkk WITH(NOLOCK)
                        LEFT JOIN rechkd WITH(NOLOCK) on bdbelid = bsbelid
                        {DDTabJoin.LeftJoin_Rechkk_Kovart}
                        WHERE bsbelnr = {nBelegNr.CharExp()}
                        AND bsbeltyp = {nBelegTyp.CharExp(false)}
                        AND bsmankey = {ExeStart.DDman.cAktiverMandant}
                        ";

                        // A result with elOk false means the query failed, and that table is
                        // passed straight back to fBuildAndSelect.
                        tmpBeleg = DDRFreeSelect.bSuchToDataTable(xSelectSql);

                        if (tmpBeleg.elOk)
                        {
                            // Only this first joined row supplies BSUBELTYP/BSUBELNR and bspgpoid.
                            // The loop below walks all joined rows for detail references.
                            DataRow lRow = tmpBeleg.fGetTopOne();
                            if (lRow != null)
                            {
                                // A nonzero BSUBELNR names a related document. That document
                                // becomes the Packliste document for the rechsamm lookup, and its
                                // own vsupsdat rows are included.
                                if (lRow.GetInt("BSUBELNR") != 0)
                                {
                                    _infoRow["Packliste_BelTyp"] = lRow.GetString("BSUBELTYP");
                                    _infoRow["Packliste_BelNr"] = lRow.GetInt("BSUBELNR");

                                    xSatznummern = $" or ubbelnr = {lRow.GetInt("BSUBELNR").CharExp()} and ubbeltyp = {lRow.GetString("BSUBELTYP").CharExp(false)}";
                                }

                                // When IsMentionLogistics accepts bspgpoid, two document
                                // references are stored. With no related document, both point to
                                // the current document; otherwise the first points to the related
                                // document and the second to the current one.
                                if (ShippingServices.IsMentionLogistics(lRow.Field<byte>("bspgpoid")))
                                {
                                    if (lRow.GetInt("BSUBELNR") == 0)
                                    {
                                        _infoRow["Ml_BelTyp1"] = nBelegTyp;
                                        _infoRow["Ml_BelNr1"] = nBelegNr;
                                        _infoRow["Ml_BelTyp2"] = nBelegTyp;
                                        _infoRow["Ml_BelNr2"] = nBelegNr;
                                        _infoRow["Ml_bspgpoid"] = lRow.Field<byte>("bspgpoid");
                                    }
                                    else
                                    {
                                        _infoRow["Ml_BelTyp1"] = lRow.GetString("BSUBELTYP");
                                        _infoRow["Ml_BelNr1"] = lRow.GetInt("BSUBELNR");
                                        _infoRow["Ml_BelTyp2"] = nBelegTyp;
                                        _infoRow["Ml_BelNr2"] = nBelegNr;
                                        _infoRow["Ml_bspgpoid"] = lRow.Field<byte>("bspgpoid");
                                    }
                                }

                                // Each detail row with a nonzero bdubelnr adds its own term. A
                                // reference that repeats across rows only repeats an equivalent
                                // alternative.
                                foreach (DataRow row in tmpBeleg.DataTable.AsEnumerable())
                                {
                                    if (row.GetInt("bdubelnr") != 0)
                                    {
                                        xSatznummern += $" or ubbelnr= {row.GetInt("bdubelnr").CharExp()} and ubbeltyp = {row.GetString("bdubeltyp").CharExp(false)}";
                                    }
                                }
                            }
                        }
                        else
                        {
                            return tmpBeleg;
                        }
                    }
                    else if (nBelegTyp.In("B", "L"))
                    {
                        // For B and L, the document itself is the Packliste document.
                        xSelectSql = $@"
                        select bsbelid, bsbeltyp, bsbelnr, bskundennr, bspgpoid, bsvartnr, bsversart, bsvanummer
                        FROM bestkk WITH(NOLOCK)
                        {DDTabJoin.LeftJoin_Bestkk_Kovart}
                        WHERE bsbelnr = {nBelegNr.CharExp()}
                        AND bsbeltyp = {nBelegTyp.CharExp(false)}
                        AND bsmankey = {ExeStart.DDman.nAktiverMandant}
                        ";

                        tmpBeleg = DDRFreeSelect.bSuchToDataTable(xSelectSql);

                        if (tmpBeleg.elOk)
                        {
                            DataRow lRow = tmpBeleg.fGetTopOne();
                            if (lRow != null)
                            {
                                _infoRow["Packliste_BelTyp"] = lRow.GetString("BSBELTYP");
                                _infoRow["Packliste_BelNr"] = lRow.GetInt("BSBELNR");

                                if (ShippingServices.IsMentionLogistics(lRow.Field<byte>("bspgpoid")))
                                {
                                    _infoRow["Ml_BelTyp1"] = lRow.GetString("BSBELTYP");
                                    _infoRow["Ml_BelNr1"] = lRow.GetInt("BSBELNR");
                                    _infoRow["Ml_BelTyp2"] = lRow.GetString("BSBELTYP");
                                    _infoRow["Ml_BelNr2"] = lRow.GetInt("BSBELNR");
                                    _infoRow["Ml_bspgpoid"] = lRow.Field<byte>("bspgpoid");
                                }
                            }
                        }
                        else
                        {
                            return tmpBeleg;
                        }
                    }

                    // Skipped when no Packliste document was set, for example type F with BSUBELNR
                    // 0. NoPackingData then keeps its default of true.
                    if (!_infoRow.IsFieldEmpty("Packliste_BelTyp"))
                    {
                        // Reads bapbeltyp/bapbelnr from one position (baposnr > 0, bapbeltyp not
                        // 'K') of the Packliste document.
                        xSelectSql = $@"
                        select top 1
                        rechsamm.bapbeltyp,
                        rechsamm.bapbelnr 
                        FROM rechsamm with(nolock)
                        WHERE batyp = {_infoRow["Packliste_BelTyp"].CharExp()}
                        and babelnr = {_infoRow["Packliste_BelNr"].CharExp()}
                        AND baposnr > {0} 
                        and bapbeltyp <> 'K'
                        AND bamankey = {ExeStart.DDman.nAktiverMandant}
                        ";

                        tmpRechsamm = DDRFreeSelect.bSuchToDataTable(xSelectSql);

                        if (tmpRechsamm.elOk)
                        {
                            // True only when that lookup found no position row.
                            _infoRow["NoPackingData"] = tmpRechsamm.enCount == 0 ? true : false;

                            var rech = tmpRechsamm.fGetTopOne();
                            // When the position names a bapbeltyp, every document that has
                            // positions under the same bapbeltyp/bapbelnr is collected, with one
                            // row per batyp/babelnr because of the group by.
                            if (rech != null && !string.IsNullOrWhiteSpace(rech.GetString("bapbeltyp")))
                            {
                                xSelectSql = $@"
                                select rechsamm.batyp
                                ,rechsamm.babelnr
                                FROM rechsamm with(nolock)
                                WHERE bapbeltyp = {rech.GetString("bapbeltyp").CharExp(false)}
                                and bapbelnr = {rech.GetInt("bapbelnr").CharExp()}
                                AND baposnr > {0}
                                and bapbeltyp <> 'K'
                                AND bamankey = {ExeStart.DDman.nAktiverMandant}
                                group by batyp, babelnr
                                ";
                                tmpRechsamm = DDRFreeSelect.bSuchToDataTable(xSelectSql);

                                if (tmpRechsamm.elOk && tmpRechsamm.enCount > 0)
                                {
                                    foreach (DataRow row in tmpRechsamm.DataTable.AsEnumerable())
                                    {
                                        // The Packliste document itself is skipped, since it is
                                        // already covered either by the BSUBELNR term or as the
                                        // current document.
                                        if (!(row.GetString("batyp") == _infoRow.GetString("Packliste_BelTyp") && row.GetInt("babelnr") == _infoRow.GetInt("Packliste_BelNr")))
                                        {
                                            xSatznummern += $" or ubbelnr = {row.GetInt("babelnr").CharExp()} and ubbeltyp = {row.GetString("batyp").CharExp(false)}";
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            return tmpRechsamm;
                        }
                    }

                    where = $"(ubbelnr = {nBelegNr.CharExp()} and ubbeltyp = {nBelegTyp.CharExp(false)} {xSatznummern})";

                    break;

                // Kind "L" reads bestlk. A positive lbsrsnr links the document to every other
                // bestlk document with the same lbsrsnr.
                case "L":
                    xSelectSql = $@"
                        select lbvartnr as bsvartnr, lbversart as bsversart, lbsrsnr, lbvanummer as bsvanummer
                        from bestlk WITH(NOLOCK)
                        left join kovart WITH(NOLOCK) ON kovnummer = lbvartnr and kovmankey = {ExeStart.DDman.nVersandArt}
                        WHERE lbbelnr = {nBelegNr.CharExp()}
                        AND lbbeltyp = {nBelegTyp.CharExp(false)}
                        AND lbmankey = {ExeStart.DDman.nAktiverMandant}
                        ";
                    tmpBeleg = DDRFreeSelect.bSuchToDataTable(xSelectSql);

                    if (!tmpBeleg.elOk)
                    {
                        return tmpBeleg;
                    }

                    var bbl = tmpBeleg.fGetTopOne();
                    // bbl is null when no bestlk row exists, and the document is then treated as
                    // unlinked.
                    var bIstAnschlussbeleg = bbl != null && bbl.GetInt("lbsrsnr") > 0;

                    if (bIstAnschlussbeleg)
                    {
                        xSelectSql = $@"
                        select lbbeltyp, lbbelnr, lbvartnr as bsvartnr, lbversart as bsversart, lbsrsnr, lbvanummer as bsvanummer
                        from bestlk WITH(NOLOCK)
                        left join kovart WITH(NOLOCK) ON kovnummer = lbvartnr and kovmankey = {ExeStart.DDman.nVersandArt}
                        WHERE lbsrsnr = {bbl.GetInt("lbsrsnr").CharExp()}
                        AND lbmankey = {ExeStart.DDman.cAktiverMandant}
                        ";

                        tmpBeleg = DDRFreeSelect.bSuchToDataTable(xSelectSql);

                        if (tmpBeleg.elOk)
                        {

                            if (tmpBeleg.enCount > 0)
                            {
                                // Every linked document, including the current one, contributes an
                                // " or(…)" term.
                                foreach (DataRow row in tmpBeleg.DataTable.AsEnumerable())
                                {
                                    where += $" or(ubbeltyp = {row.GetString("lbbeltyp").CharExp(false)} and ubbelnr = {row.GetInt("lbbelnr").CharExp()})";
                                }

                                // Each term begins with " or", which is three characters long, so
                                // Substring(3) removes the first one. " or(a) or(b)" becomes "((a)
                                // or(b))".
                                if (where.Length > 3)
                                {
                                    where = "(" + where.Substring(3) + ")";
                                }
                            }
                        }
                        else
                        {
                            return tmpBeleg;
                        }
                    }
                    else
                    {
                        where = "ubbeltyp = " + nBelegTyp.CharExp(false) + " and ubbelnr = " + nBelegNr.CharExp();
                    }

                    break;
                default:
                    break;
            }

            // Example: "KV" yields two elements, K and V, so rows whose one-character udnrkenn is
            // either K or V match.
            var lstUdNrKenn = new List<string>(pcUdNrKenn.Select(c => c.CharExp()));

            // The cast columns create slots that later steps write into. xDataType '0' marks query
            // rows, as opposed to the '1' subtotal rows; xCarrNr is filled only for carrier 'X';
            // and cabvartnr falls back to 0 when no logcarrdat row exists. Sorting by xsatzid
            // fixes the row order that the group-break logic in Select_Send2cUps walks.
            xSelectSql = $@"
                select 
                isnull(logcarrdat.cabvartnr,cast(0 as int))as cabvartnr,
                isnull(kovart.kotext, '') as kotext,
                vsupsdat.*, 
                vsupsdbn.*, 
                case when udcarrier = 'X' then left(udsvkenn,2) else '  ' end as xCarrNr,
                cast(0 as int)as xSendNo,
                ' ' as xPrimData,
                cast('0'as char(1)) as xDataType,
                cast('' as char(254)) as xPackMasse,
                cast('' as char(254)) as xVersandArt,
                0 as XUDVSNR
                from vsupsdbn with(nolock)
                inner join vsupsdat with(nolock) on udintnr = ubintnr
                left join logcarrdat with(nolock)on cabvsupsid = ubintnr
                left join kovart with(nolock)on kovnummer = cabvartnr and kovmankey = {ExeStart.DDman.nVersandArt}
                where {where}
                and udmankey = {ExeStart.DDman.nAktiverMandant}
                and udnrkenn in({string.Join(",", lstUdNrKenn)})
                and udstorno = ' '
                order by vsupsdat.xsatzid
                ";

            tmpSend = DDRFreeSelect.bSuchToDataTable(xSelectSql);

            if (tmpSend.elOk)
            {
                // "1=2" matches no row. tmpSendWD then becomes an empty table with the expected
                // columns, and Select_Send2cUps adds no reference rows.
                string fWhere = "1=2";
                DataRow row = tmpSend.fGetTopOne();
                if (row != null)
                {
                    // A usable package number needs udpaketnr longer than one character and
                    // udnummer > 0. The match is not limited to the requested documents, only to
                    // the same kind codes and unreversed rows, and the first row itself is
                    // excluded by its xsatzid.
                    if (row.Field<string>("udpaketnr").Length > 1 && row.Field<int>("udnummer") > 0)
                    {
                        fWhere = $" udpaketnr = {row.Field<string>("udpaketnr").CharExp(false)}" +
                            $" and udnummer = {row.Field<int>("udnummer")}" +
                            $" and udmankey = {ExeStart.DDman.nAktiverMandant}" +
                            $" and udnrkenn in({string.Join(",", lstUdNrKenn)})" +
                            $" and udstorno = ' '" +
                            $" and vsupsdat.xsatzid <> {row.Field<int>("xsatzid")}";
                    }
                }

                xSelectSql = $@"
                select 
                vsupsdat.*, 
                vsupsdbn.*, 
                case when udcarrier = 'X' then left(udsvkenn,2)else '  ' end as xCarrNr,
                cast(0 as int)as xSendNo,
                '8'as xPrimData,
                cast('0'as char(1)) as xDataType,
                cast('' as char(254)) as xPackMasse,
                cast('' as char(254)) as xVersandArt,
                0 as XUDVSNR
                from vsupsdbn with(nolock)
                inner join vsupsdat with(nolock) on udintnr = ubintnr
                where {fWhere}
                order by vsupsdat.xsatzid
                ";

                tmpSendWD = DDRFreeSelect.bSuchToDataTable(xSelectSql);

                if (!tmpSendWD.elOk)
                {
                    return tmpSendWD;
                }
            }
            else
            {
                return tmpSend;
            }

            // Null signals success to fBuildAndSelect.
            return null;
        }
        #endregion

        #region Rechsamm Daten holen
        private DDretDataTable Select_Rechsamm(string pcBelegNr, string pcbsubeltyp, int pnbsubelnr)
        {
            DataRow lRow = null;
            // When pcbsubeltyp is blank, the main document string is used. Otherwise, the sub type
            // is followed by pnbsubelnr formatted by FormatNumberToString with arguments 9 and 0.
            var xTyp = string.IsNullOrWhiteSpace(pcbsubeltyp) ? pcBelegNr : pcbsubeltyp + Extensions.FormatNumberToString<int>(pnbsubelnr, 9, 0);
            decimal xGesGewicht = 0.000m;
            decimal xPakete = 0;
            int xPaletten = 0;
            string xSelectSql;

            // Only main document types B, F and M are processed. Other types return null and leave
            // tmpSend and _infoRow unchanged.
            if (Extensions.GetBelTyp(pcBelegNr).In("B", "F", "M"))
            {
                // The first character of xTyp becomes batyp, and GetBelNr of xTyp becomes babelnr.
                var where = "batyp = " + xTyp.FirstOrDefault().CharExp() + " and babelnr = " + Extensions.GetBelNr(xTyp).CharExp();

                xSelectSql = $@"
                select top 1
                rechsamm.bapbeltyp,
                rechsamm.bapbelnr
                FROM rechsamm with(nolock)
                WHERE {where}
                AND baposnr > {0}
                AND bamankey = {ExeStart.DDman.nAktiverMandant}
                ";

                DDretDataTable tmpTally = DDRFreeSelect.bSuchToDataTable(xSelectSql);

                if (tmpTally.elOk)
                {
                    // "top 1" gives at most one row, so lRow stays null only when nothing matched.
                    // In that case nothing further is merged and null is returned.
                    if (tmpTally.enCount == 1)
                    {
                        lRow = tmpTally.fGetTopOne();
                    }

                    if (lRow != null)
                    {
                        // When the position names a bapbeltyp, the filter widens to every position
                        // of that bapbeltyp/bapbelnr group. Otherwise the batyp/babelnr filter is
                        // kept.
                        if (!string.IsNullOrWhiteSpace(lRow.GetString("bapbeltyp")))
                        {
                            where = $"bapbeltyp = {lRow.GetString("bapbeltyp").CharExp(false)} and bapbelnr = {lRow.GetInt("bapbelnr").CharExp()}";
                        }

                        xSelectSql = $@"
                        select bapbeltyp, bapbelnr, batyp, babelnr, babelid, baposnr, badate,
                        BALFDPAKNR, BAPAKGEW, BAPALGEW, BALFDPALET, BAVERPEIN,
                        BASTUECK, BAPAKLAENG, BAPAKBREIT, BAPAKHOEHE
                        FROM rechsamm with(nolock)
                        WHERE {where}
                        AND baposnr > {0}
                        AND bamankey = {ExeStart.DDman.nAktiverMandant}
                        ";

                        // tmpRechsamm keeps the raw positions for the totals below, while tmpTally
                        // is replaced by the grouped rows.
                        tmpTally = tmpRechsamm = DDRFreeSelect.bSuchToDataTable(xSelectSql);

                        if (tmpTally.elOk && tmpTally.enCount > 0)
                        {
                            // Keeps rows that have a package or pallet number and groups them by
                            // BALFDPAKNR, so pallet-only rows share key 0. The last row of each
                            // group supplies dimensions, weights and date, and groups keep the
                            // order in which their keys first appear.
                            var lstRowsGew = tmpTally.DataTable.AsEnumerable()
                                .Where(rows => rows.GetInt("BALFDPAKNR") > 0
                                            || rows.GetInt("BALFDPALET") > 0)
                                .GroupBy(rows => rows.Field<int>("BALFDPAKNR"))
                                .Select(grpRow => new
                                {
                                    bapaklaeng = grpRow.Last().Field<decimal>("bapaklaeng"),
                                    bapakbreit = grpRow.Last().Field<decimal>("bapakbreit"),
                                    bapakhoehe = grpRow.Last().Field<decimal>("bapakhoehe"),
                                    bapakgew = grpRow.Last().Field<decimal>("bapakgew"),
                                    bapalgew = grpRow.Last().Field<decimal>("bapalgew"),
                                    badate = grpRow.Last().Field<decimal>("badate")
                                });

                            tmpTally = new DDretDataTable(lstRowsGew.Count(), lstRowsGew.ToDataTable());

                            if (tmpTally.elOk && tmpTally.enCount > 0)
                            {
                                decimal fGewicht = 0;
                                string fMasse = string.Empty;

                                foreach (DataRow oRow in tmpTally.DataTable.AsEnumerable())
                                {
                                    // When all three dimensions are zero, the text is cleared so
                                    // that a previous row's value is not carried over.
                                    if (oRow.GetDec("bapaklaeng") != 0 || oRow.GetDec("bapakbreit") != 0 || oRow.GetDec("bapakhoehe") != 0)
                                    {
                                        fMasse = $"{oRow.GetDec("bapaklaeng")} x {oRow.GetDec("bapakbreit")} x {oRow.GetDec("bapakhoehe")} cm";
                                    }
                                    else
                                    {
                                        fMasse = string.Empty;
                                    }

                                    // A pallet weight replaces the package weight. Example:
                                    // bapakgew 5 with bapalgew 0 gives 5, while bapakgew 5 with
                                    // bapalgew 30 gives 30.
                                    fGewicht = (oRow.GetDec("bapalgew") == 0 ? oRow.GetDec("bapakgew") : 0) + oRow.GetDec("bapalgew");

                                    // Tally rows are matched to shipment rows by the same row
                                    // index. A new row, without a date as badate is a number, is
                                    // inserted when no shipment row has that index. Otherwise the
                                    // existing row receives the dimensions, and the weight only if
                                    // it is still 0.
                                    if (tmpSend.elOk && tmpSend.enCount <= tmpTally.DataTable.Rows.IndexOf(oRow))
                                    {
                                        // The inserted row gets the tally index as both udlfdnr
                                        // and udintnr, and xDataType "0", so Select_Send2cUps
                                        // treats it as a data row. It also takes bsvanummer and
                                        // bsversart from the first tmpBeleg row.
                                        tmpSend.DataTable.Insert("udlfdnr,udintnr,xPackMasse,udvsnr,xVersandArt,udgewicht,uddatum,xDataType", tmpTally.DataTable.Rows.IndexOf(oRow), tmpTally.DataTable.Rows.IndexOf(oRow), fMasse, tmpBeleg.DataTable.Rows[0].GetInt("bsvanummer"), tmpBeleg.DataTable.Rows[0].GetString("bsversart"), fGewicht, null, "0");
                                    }
                                    else
                                    {
                                        tmpSend.DataTable.Update(x => x["xPackMasse"] = fMasse, r => tmpSend.DataTable.Rows.IndexOf(r) == tmpTally.DataTable.Rows.IndexOf(oRow));
                                        tmpSend.DataTable.Update(x => x["udgewicht"] = fGewicht, r => tmpSend.DataTable.Rows.IndexOf(r) == tmpTally.DataTable.Rows.IndexOf(oRow) && r.GetDec("udgewicht") == 0);
                                    }
                                }

                                if (tmpRechsamm.elOk)
                                {
                                    // This is the first positive BALFDPALET in row order, not a
                                    // count, and it is 0 when no row has one. Pallets 2 then 1
                                    // give 2.
                                    xPaletten = tmpRechsamm.DataTable.AsEnumerable()
                                        .Where(row => row.GetInt("BALFDPALET") > 0)
                                        .GroupBy(row => row.GetInt("BALFDPALET"))
                                        .Select(grpRow => grpRow.Key)
                                        .FirstOrDefault();

                                    var lstDecGew = new List<decimal>();

                                    // The total weight is built from three parts: the first
                                    // bapakgew per package with no pallet weight, the first
                                    // bapakgew per pallet for rows with no package number and no
                                    // pallet weight, and the first bapalgew per pallet that has
                                    // one. Example: packages weighing 4 and 6 plus a pallet with
                                    // bapalgew 50 give 60.
                                    lstDecGew = tmpRechsamm.DataTable.AsEnumerable()
                                        .Where(row => row.GetInt("BALFDPAKNR") > 0 && row.GetDec("bapalgew") == 0)
                                        .GroupBy(row => row.GetInt("BALFDPAKNR"))
                                        .Select(grpRow => grpRow.FirstOrDefault().GetDec("bapakgew"))
                                        .ToList();

                                    foreach (decimal xDec in lstDecGew)
                                    {
                                        xGesGewicht += xDec;
                                    }

                                    lstDecGew = tmpRechsamm.DataTable.AsEnumerable()
                                        .Where(row => row.GetInt("BALFDPALET") > 0 && row.GetInt("BALFDPAKNR") == 0 && row.GetDec("bapalgew") == 0)
                                        .GroupBy(row => row.GetInt("BALFDPALET"))
                                        .Select(grpRow => grpRow.FirstOrDefault().GetDec("bapakgew"))
                                        .ToList();

                                    foreach (decimal xDec in lstDecGew)
                                    {
                                        xGesGewicht += xDec;
                                    }

                                    lstDecGew = tmpRechsamm.DataTable.AsEnumerable()
                                        .Where(row => row.GetInt("BALFDPALET") > 0 && row.GetDec("bapalgew") > 0)
                                        .GroupBy(row => row.GetInt("BALFDPALET"))
                                        .Select(grpRow => grpRow.FirstOrDefault().GetDec("bapalgew"))
                                        .ToList();

                                    foreach (decimal xDec in lstDecGew)
                                    {
                                        xGesGewicht += xDec;
                                    }

                                    // The count starts from the first positive package number.
                                    // Then each package row adds BASTUECK divided by BAVERPEIN,
                                    // with BAVERPEIN ≤ 0 treated as 1. Example: key 1, then rows
                                    // 10/5 and 3/0, gives 1 + 2 + 3 = 6.
                                    xPakete = tmpRechsamm.DataTable.AsEnumerable()
                                        .Where(row => row.GetInt("BALFDPAKNR") > 0)
                                        .GroupBy(row => row.GetInt("BALFDPAKNR"))
                                        .Select(grpRow => grpRow.Key)
                                        .FirstOrDefault();

                                    var lstRowStueck = tmpRechsamm.DataTable.AsEnumerable()
                                        .Where(row => row.GetInt("BALFDPAKNR") > 0)
                                        .Select(row => new
                                        {
                                            BASTUECK = row.Field<decimal>("BASTUECK"),
                                            BAVERPEIN = row.Field<int>("BAVERPEIN")
                                        });

                                    tmpTally = new DDretDataTable(lstRowStueck.Count(), lstRowStueck.ToDataTable());

                                    if (tmpTally.enCount > 0)
                                    {
                                        foreach (DataRow rw in tmpTally.DataTable.AsEnumerable())
                                        {
                                            xPakete += rw.GetDec("BASTUECK") / (rw.GetInt("BAVERPEIN") <= 0 ? 1 : rw.GetInt("BAVERPEIN"));
                                        }
                                    }

                                    // The totals are written only on this path; otherwise the info
                                    // row keeps its 0 defaults.
                                    _infoRow["GesGewicht"] = xGesGewicht;
                                    _infoRow["Pakete"] = xPakete;
                                    _infoRow["Paletten"] = xPaletten;
                                }
                            }
                        }
                    }
                }
                else
                {
                    return tmpTally;
                }
            }

            return null;
        }
        #endregion

        #region Versandgut Daten holen
        private DDretDataTable Select_Send2cUps()
        {
            // Group-break state: the last udlfdnr and udintnr seen, the current group number, and
            // the row count and weight summed since the last break. The -1 start means the first
            // row never triggers a break unless its udlfdnr is -1 or less.
            int cUbIntnr = -1;
            int cUdLfnr = -1;
            int xSendNo = 1;
            int cAnzahl = 0;
            decimal cGewicht = 0;

            DataRow newRow;
            List<DataRow> nRows = new List<DataRow>();

            // Only xDataType "0" rows are walked. Subtotal rows are collected in nRows and
            // imported after the loop, so the enumerated table does not change while it is read.
            foreach (DataRow row in tmpSend.DataTable.AsEnumerable().Where(x => x.GetString("xDataType") == "0"))
            {
                row["udvsnr"] = tmpBeleg.DataTable.Rows[0].GetInt("bsvanummer");
                // kotext is used when logcarrdat supplied a cabvartnr above 0; otherwise the
                // header's bsversart is used.
                row["xVersandArt"] = row.GetInt("cabvartnr") > 0 ? row.GetString("kotext") : tmpBeleg.DataTable.Rows[0].GetString("bsversart");
                row["xSendNo"] = xSendNo;

                // A new group starts when udlfdnr does not rise over the previous row. Example:
                // udlfdnr 1,2,3,1,2 with weights 2,3,4,1,1 queues a subtotal with count 3 and
                // weight 9 at the fourth row, and the last two rows get xSendNo 2.
                if (!(row.GetInt("udlfdnr") > cUdLfnr))
                {
                    newRow = tmpSend.DataTable.NewRow();

                    // The subtotal carries the finished group's udintnr, its row count in udlfdnr
                    // and its summed weight, and xDataType "1" marks it as a subtotal.
                    newRow["udintnr"] = cUbIntnr;
                    newRow["udlfdnr"] = cAnzahl;
                    newRow["udgewicht"] = cGewicht;
                    newRow["xDataType"] = "1";

                    xSendNo += 1;
                    row["xSendNo"] = xSendNo;

                    nRows.Add(newRow);

                    cAnzahl = 0;
                    cGewicht = 0;
                }

                cUdLfnr = row.GetInt("udlfdnr");
                cUbIntnr = row.GetInt("udintnr");
                cAnzahl += 1;
                cGewicht += row.GetDec("udgewicht");
            }

            if (nRows.Count > 0)
            {
                foreach (var nrow in nRows)
                {
                    tmpSend.DataTable.ImportRow(nrow);
                    tmpSend.DataTable.AcceptChanges();
                }
            }

            // The closing subtotal for the last group is always added. With no data rows it holds
            // udintnr -1, count 0 and weight 0.
            tmpSend.DataTable.Insert("udintnr, udlfdnr, udgewicht, xDataType", cUbIntnr, cAnzahl, cGewicht, "1");

            foreach (DataRow rw in tmpSendWD.DataTable.AsEnumerable())
            {
                // Each package-sharing row becomes a reference row holding a resource text, its
                // ubbeltyp/ubbelnr and xPrimData "8". Its other columns stay unset.
                tmpSend.DataTable.Insert("xVersandArt, ubbeltyp, ubbelnr, xPrimData", dnI18n.Properties.Resources._tsg_4111, rw.GetString("ubbeltyp"), rw.GetInt("ubbelnr"), "8");
            }

            // Callers read the header rows and the info row from ExtendedProperties under these
            // two keys.
            tmpSend.DataTable.ExtendedProperties.Add("tmpBeleg", tmpBeleg.DataTable);
            tmpSend.DataTable.ExtendedProperties.Add("SendungsInformationen", _infoRow);

            // Runs after all added rows are in place, so subtotal and reference rows also get the
            // display columns.
            TableKalkulieren(ref tmpSend.DataTable);

            return tmpSend;
        }

        void TableKalkulieren(ref DataTable oTable)
        {
            // The columns are added to the table on every call, so this may run only once per
            // table.
            oTable.Columns.Add("xUdcarrier", typeof(string));
            oTable.Columns.Add("xUbbelnr", typeof(string));
            oTable.Columns.Add("xUdbetrag", typeof(decimal));

            if (oTable.Rows.Count > 0)
            {
                foreach (DataRow lRow in oTable.AsEnumerable())
                {
                    // The carrier code, trimmed at the end, is joined with xCarrNr and padded to
                    // six characters; for example, "X" and "AB" give "XAB   ".
                    lRow["xUdcarrier"] = (lRow.GetStringEndTrimmed("udcarrier") + lRow.GetString("xCarrNr")).PadRight(6);
                    // STR returns an empty string for 0, so subtotal and inserted rows without
                    // ubbelnr show a blank.
                    lRow["xUbbelnr"] = STR(lRow.GetInt("ubbelnr"), 9);
                    lRow["XUDVSNR"] = lRow.GetInt("udvsnr");
                    lRow["xUdbetrag"] = lRow.GetDec("udbetrag");
                }
            }

            // The sort order is udintnr, then udlfdnr, then xDataType.
            oTable.OrderBy("udintnr, udlfdnr, xDataType");
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Right-aligns a positive number to the given width. Zero, negative numbers and numbers
        /// wider than length give an empty string. Example: STR(42, 9) gives seven spaces followed
        /// by "42", and STR(1234567890, 9) gives "".
        /// </summary>
        private string STR(int number, int length)
        {
            int orilen = number.ToString().Length;
            string outstring = string.Empty;

            if (number > 0 && !(orilen > length))
            {
                outstring = number.ToString();
                outstring = outstring.PadLeft(length);
            }

            return outstring;
        }

        /// <summary>
        /// Builds the schema only on the first call. Later calls reuse it, and every NewRow starts
        /// from these defaults.
        /// </summary>
        private void InitSendungsInformationenTable()
        {
            if (_infoTable == null)
            {
                _infoTable = new DataTable();

                _infoTable.Columns.Add("Packliste_BelTyp", typeof(string));
                _infoTable.Columns["Packliste_BelTyp"].DefaultValue = string.Empty;

                _infoTable.Columns.Add("Packliste_BelNr", typeof(int));
                _infoTable.Columns["Packliste_BelNr"].DefaultValue = 0;

                _infoTable.Columns.Add("Ml_BelTyp1", typeof(string));
                _infoTable.Columns["Ml_BelTyp1"].DefaultValue = string.Empty;

                _infoTable.Columns.Add("Ml_BelNr1", typeof(int));
                _infoTable.Columns["Ml_BelNr1"].DefaultValue = 0;

                _infoTable.Columns.Add("Ml_BelTyp2", typeof(string));
                _infoTable.Columns["Ml_BelTyp2"].DefaultValue = string.Empty;

                _infoTable.Columns.Add("Ml_BelNr2", typeof(int));
                _infoTable.Columns["Ml_BelNr2"].DefaultValue = 0;

                _infoTable.Columns.Add("Ml_bspgpoid", typeof(int));
                _infoTable.Columns["Ml_bspgpoid"].DefaultValue = 0;

                _infoTable.Columns.Add("PcBelegNr", typeof(string));
                _infoTable.Columns["PcBelegNr"].DefaultValue = string.Empty;

                _infoTable.Columns.Add("Pcbsubeltyp", typeof(string));
                _infoTable.Columns["Pcbsubeltyp"].DefaultValue = string.Empty;

                _infoTable.Columns.Add("PcUdNrKenn", typeof(string));
                _infoTable.Columns["PcUdNrKenn"].DefaultValue = string.Empty;

                _infoTable.Columns.Add("Pnbsubelnr", typeof(int));
                _infoTable.Columns["Pnbsubelnr"].DefaultValue = 0;

                _infoTable.Columns.Add("Paletten", typeof(int));
                _infoTable.Columns["Paletten"].DefaultValue = 0;

                _infoTable.Columns.Add("Pakete", typeof(decimal));
                _infoTable.Columns["Pakete"].DefaultValue = 0;

                _infoTable.Columns.Add("GesGewicht", typeof(decimal));
                _infoTable.Columns["GesGewicht"].DefaultValue = 0.000m;

                // True by default, so the flag stays set unless the Packliste rechsamm lookup runs
                // and finds a position.
                _infoTable.Columns.Add("NoPackingData", typeof(bool));
                _infoTable.Columns["NoPackingData"].DefaultValue = true;
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
