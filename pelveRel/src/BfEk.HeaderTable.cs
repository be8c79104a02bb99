/*
 * Builds the in-memory header and item tables for a purchasing document. The header method copies
 * a fixed list of lb* columns out of the source row's table and adds columns used only for
 * calculation. When the settings row in dt_Abw has yyBelNeu set, it appends a new row filled from
 * the master row tmpStamm and from global settings under ExeStart, with each field chosen by the
 * document type letter in yyBelTyp. A last pass fills currency, rate, unit and decimals on the
 * working row if they are still blank. The item method only adds two boolean marker columns to a
 * loaded result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

using fenvoBex;
using dnI18n;

using zaldeTra;
using pelveRel.DorteRex;
using pelveRel.DorteRex.DDRTab;
using pelveRel.Linq;
using priteTor;

namespace pelveRel {
    internal static partial class BfEk {
        #region EK Aufträge Header DataTable
        /// <summary>
        /// Returns an empty table with no columns when tmpbelKopf is null. Otherwise the working
        /// row is row 0 for an existing document, or the appended row for a new one. dt_Abw must
        /// hold at least one row. tmpStamm must be non-null when a row is appended or when lbliefnr
        /// of row 0 is zero.
        /// </summary>
        internal static DataTable Ek_DataTableBelKopfInit(DataRow tmpbelKopf, DataRow tmpStamm, DataTable dt_Abw)
        {
            bool fi_bool_neu = dt_Abw.Rows[0].GetBool("yyBelNeu");
            // The type letter drives every branch below. Tests such as "CD".Contains(x) are
            // substring checks, so "C" and "D" both match.
            string fs_wobeleisi = dt_Abw.Rows[0].GetString("yyBelTyp");

            DataTable DtBel = new DataTable();

            #region b200_DataTable

            if (tmpbelKopf != null) {
                // Tabelle mit welchen Spalten ? ------------------------
                string LbSpalten = "lbbeltyp,lbbelnr,lbliefnr,lblfmankey,lbfil,lbdatum,lbbeakz,lbbearb,lbekpreis,lbbetrag,lbtext," +
                    "lbbestdat,lbemenein,lbemenaus,lbpreislim,lbtermlim,lbemauto,lbteil,lbstatus,lbubeltyp,lbubelnr,lbudatum," +
                    "lbwsname,lbwszeit,lbstbear,lbstdatum,lbkdnummer,lbkdmankey,lbvanummer,lbkdapnr,lbvaapnr,lbstorntxt," +
                    "lbzusatzt,lbvorsatzt,lbhinweis,lbwaehrung,lbukurs,lbueinh,lbsanummer,lbversand,lbverpack,lbversich,lbversint,lbzoll,lbfracht,lbekvers,lbpalfdnr,lbprojekt,lbmandwaeh,lbbelid,lbmankey,lbmwst,lbmwstvers,lbmwstverp,lbmwstvrsi,lbstatkz,lbsammstat,lbliefkond,lbweeenr,lbzb,lblsnr,lbtermin,lbkodruck,lbantwort,lbgewicht,lberled,lbedatum,lbetd,lbeta,lbanzproz,lbbem1,lbbem2,lbbem3,lbbem4,lbbem5,lbbem6,lbbem7,lbbem8,lbbem9,lbbem10,lbbem11,lbbem12,lbbem13,lbbem14,lbbem15,lbbem16,lbvartnr,lbversart,lbpgffid,lbpgcode,lbpgpoid,lbsrsnr,lbsrstime,lbsrsuser,lbsrsstat,lbprojyy,lbsperr,lbbelrab";

                string[] arrbelKopfSpalten = LbSpalten.Split(',').Select(i => i.Trim()).ToArray();
                // ToTable copies every row of the table that tmpbelKopf belongs to, not only
                // tmpbelKopf itself, and keeps only the listed columns in the listed order; a
                // listed name missing from the source throws here.
                DtBel = new DataView(tmpbelKopf.Table).ToTable(false, arrbelKopfSpalten);

                #region DataRow-Columns for calculation
                // Zusätzliche Spalten für die Berechnung -----------
                DataColumnCollection DtColl = DtBel.Columns;
                // These x columns exist only in this copy. xUdez starts at 2 decimals and is
                // overwritten by the currency steps below.
                DataColumn col = new DataColumn();

                col.ColumnName = "xGew0Da";
                col.DataType = typeof(bool);
                col.DefaultValue = false;
                DtColl.Add(col);

                col = new DataColumn();
                col.ColumnName = "xVolum";
                col.DataType = typeof(decimal);
                col.DefaultValue = 0.0000M;
                DtColl.Add(col);

                col = new DataColumn();
                col.ColumnName = "xPakIndex";
                col.DataType = typeof(decimal);
                col.DefaultValue = 0.0000M;
                DtColl.Add(col);

                col = new DataColumn();
                col.ColumnName = "xUdez";
                col.DataType = typeof(int);
                col.DefaultValue = 2;
                DtColl.Add(col);

                col = new DataColumn();
                col.ColumnName = "xMwStProz";
                col.DataType = typeof(decimal);
                col.DefaultValue = 0.00M;
                DtColl.Add(col);
                #endregion
                #region LB-Columns from Stamm
                // Stammdaten (Lieferant) außerhalb Artikelzeile -----------
                if (DtBel.Rows[0].GetInt("lbliefnr") == 0) {
                    // Row 0 must exist, so the source table needs at least one row. A zero
                    // lbliefnr there is replaced by the master row's lfnummer.
                    DtBel.Rows[0]["lbliefnr"] = tmpStamm.GetInt("lfnummer");
                }
                #endregion
                #region a_Neuer_Beleg
                // The final currency pass works on this row index. It is 0 unless a new row is
                // appended.
                int _row = 0;
                if (dt_Abw.Rows[0].GetBool("yyBelNeu")) {
                    DataRow newLbRow = DtBel.NewRow();

                    newLbRow["lbliefnr"] = tmpStamm.GetInt("lfnummer");

                    // Description fallback: master lftbez first, then one session text for type B
                    // and another for C or D. Any other type with an empty lftbez leaves lbtext
                    // empty.
                    string _bez = "";
                    if (!tmpStamm.IsFieldEmpty("lftbez")) {
                        _bez = tmpStamm.GetString("lftbez");
                    } else if (fs_wobeleisi == "B") {
                        _bez = ExeStart.DDws._wstebs;
                    } else if ("CD".Contains(fs_wobeleisi)) {
                        _bez = ExeStart.DDws._wsters;
                    }

                    // Example: type F with _ve189 set gives 1, type G with _ve190 unset gives 0,
                    // and any type other than B, F or G gives 0.
                    decimal _bkfw = "BF".Contains(fs_wobeleisi) ? (ExeStart.DDve._ve189BezugskostenAufEKPreise_WE ? 1M : 0M)
                        : fs_wobeleisi == "G" ? (ExeStart.DDve._ve190BezugskostenAufEKPreise_WR ? 1M : 0M) : 0M;

                    newLbRow["lbbeakz"] = ExeStart.DDws._wsbnummer;                          // Bearbeiter Kürzel
                    newLbRow["lbbearb"] = ExeStart.DDws._wsbname;                            // Bearbeiter Name
                    newLbRow["lbdatum"] = DateTime.Now;
                    newLbRow["lbedatum"] = DateTime.Now;                                     // Datum eingabe Beleg

                    newLbRow["lbsanummer"] = !"CDI".Contains(dt_Abw.Rows[0].GetString("yyBelTyp")) ? 0 : tmpStamm.GetInt("lfsanummer");
                    newLbRow["lbliefkond"] = tmpStamm.GetString("lfliefkond");
                    newLbRow["lbweeenr"] = tmpStamm.GetString("lfweeenr");
                    newLbRow["lbanzproz"] = tmpStamm.GetDec("lfanzproz");
                    newLbRow["lbtext"] = _bez;                                               // Lieferantenkommentar

                    newLbRow["lbekvers"] = _bkfw;                                            // NUR FÜR INTERNE PRÜFUNGEN --> WECHSEL BEZUGSKOSTEN

                    newLbRow["lbmankey"] = ExeStart.DDman.nAktiverMandant;
                    newLbRow["lbbeltyp"] = fs_wobeleisi;                                     // Belegart: AB,BF,B,C

                    newLbRow["lbkodruck"] = ExeStart.DDve._ve547EKGruppen_mit_Komponenten_drucken;// 1= Komponentenartikel auf dem Brief (EK) drucken.
                    #region fi_End
                    // lbzb is copied from the master row for every type except F.
                    if (fs_wobeleisi != "F") {
                        newLbRow["lbzb"] = tmpStamm.GetString("lfzb");
                    }
                    #endregion
                    #region CD_AB
                    if ("CD".Contains(fs_wobeleisi)) {
                        newLbRow["lbbestdat"] = DateTime.Now;
                    }
                    #endregion
                    #region H_EK_GS

                    if (fs_wobeleisi == "H") {
                        newLbRow["lbstatkz"] = "B"; //EK-G/S
                    }
                    #endregion
                    #region LBWaeh_WECDIF
                    // Only F and G take a currency from the master row's xWaeh. Other types, or a
                    // blank xWaeh, leave lbwaehrung empty here, so the final currency pass fills
                    // it.
                    string _waeh = "";
                    if ("FG".Contains(fs_wobeleisi) && !string.IsNullOrWhiteSpace(tmpStamm.GetString("xWaeh"))) {
                        _waeh = tmpStamm.GetString("xWaeh");
                    }

                    if (!string.IsNullOrWhiteSpace(_waeh)) {
                        decimal _kurs = 1M, _einh = 1M;
                        int _dezi = 2;
                        var result = DDRwaeh.GetWaehrungFeld(_waeh, null, true);
                        // The looked-up code, rate, unit and decimals are used only when xWaeh
                        // differs from the home currency _ve006 and the lookup returns a non-blank
                        // Bezeichnung. Otherwise xWaeh is stored with rate 1, unit 1 and 2
                        // decimals.
                        if (_waeh != ExeStart.DDve._ve006Waehrungskuerzel && !string.IsNullOrWhiteSpace(result.Bezeichnung)) {
                            _waeh = result.WaehrungsKuerzel;
                            _kurs = result.Kurs;
                            _einh = result.Einheit;
                            _dezi = result.Dezimalstellen;
                        }
                        newLbRow.Replace("lbwaehrung", _waeh, "lbueinh", _einh, "lbukurs", _kurs, "xUdez", _dezi);
                    }
                    #endregion
                    #region LBemenaus_ABEKGSB
                    // Types A and B get lbemenaus 1 only when the master row has a non-blank
                    // lfememail.
                    if ("AB".Contains(fs_wobeleisi) && !string.IsNullOrWhiteSpace(tmpStamm.GetString("lfememail"))) {
                        newLbRow.Replace("lbemenaus", 1);
                    }
                    #endregion
                    #region lbpreislim-lbtermlim-lbemauto
                    if (fs_wobeleisi == "B") {
                        newLbRow.Replace("lbpreislim", tmpStamm.GetInt("lfpreislim"), "lbtermlim", tmpStamm.GetInt("lftermlim"));
                    }
                    if ("AB".Contains(fs_wobeleisi)) {
                        newLbRow.Replace("lbemauto", tmpStamm.GetInt("lfemauto"));
                    }
                    #endregion
                    #region LBKoart_CD
                    if ("CD".Contains(fs_wobeleisi)) {
                        // The inland setting is used when adlandkz matches the client country code
                        // or is three blanks; otherwise the master's lfvart is used.
                        int _vart = tmpStamm.GetString("adlandkz").In(ExeStart.DDfimand.ADLANDKZ, "   ") ? ExeStart.DDve._ve2061EKRsVersandartInland : tmpStamm.GetInt("lfvart");

                        // The query joins _vart, passed through SqlFuncString.CharExp, and the
                        // active client key into the text, and it reads with nolock.
                        string _sql = " select kotext, kovpgffid, kovpgcode, kovpgpoid from kovart with(nolock) where kovnummer = " + SqlFuncString.CharExp(_vart) + " and kovmankey = " + ExeStart.DDman.cAktiverMandant;
                        DDretDataTable kovartResult = DDRFreeSelect.bSuchToDataTable(_sql);
                        // Shipping fields are set only when the query succeeds, returns a row,
                        // _vart is positive and kotext is non-blank. Otherwise they keep their
                        // defaults.
                        if (kovartResult.elOk && kovartResult.fGetTopOne() is DataRow kovartRow) {
                            if (_vart > 0 && !string.IsNullOrWhiteSpace(kovartRow.GetString("kotext"))) {
                                newLbRow.Replace("lbvartnr", _vart, "lbversart", kovartRow.GetString("kotext"), "lbpgffid", kovartRow.GetInt("kovpgffid"), "lbpgpoid", kovartRow.GetInt("kovpgpoid"), "lbpgcode", kovartRow.GetString("kovpgcode"));
                            }
                        }
                    } else if ("AB".Contains(fs_wobeleisi)) {
                        // Types A and B instead copy the shipping, packing and insurance amounts
                        // straight from the master row.
                        newLbRow.Replace("lbversand", tmpStamm.GetDec("lfversand"), "lbverpack", tmpStamm.GetDec("lfverpack"), "lbversich", tmpStamm.GetDec("lfversich"));
                    }
                    #endregion
                    #region lbsperr
                    if (fs_wobeleisi == "B" && !string.IsNullOrWhiteSpace(ExeStart.DDve._ve1912EinkaufNeuBelegSperre)) {
                        newLbRow.Replace("lbsperr", ExeStart.DDve._ve1912EinkaufNeuBelegSperre);
                    }
                    #endregion
                    DtBel.Rows.Add(newLbRow);
                    // AcceptChanges marks every row as Unchanged, including the appended one, so
                    // later RowState checks will not see it as Added.
                    DtBel.AcceptChanges();
                    // The appended row is the last row, and the currency pass below works on it.
                    _row = DtBel.Rows.IndexOf(newLbRow);
                }
                #endregion

                #region lbwaehrung
                // This runs for both existing and new documents whenever the working row still has
                // no currency.
                if (string.IsNullOrWhiteSpace(DtBel.Rows[_row].GetString("lbwaehrung"))) {
                    string _waeh = ExeStart.DDve._ve006Waehrungskuerzel;
                    decimal _kurs = 1M, _einh = 1M;
                    int _dezi = 2;
                    // The lookup runs before any checks, even when _ve126 is blank.
                    var result = DDRwaeh.GetWaehrungFeld(ExeStart.DDve._ve126Leitwaehrung, null, true);
                    // The default is home currency _ve006 with rate 1, unit 1 and 2 decimals. The
                    // lead currency _ve126 replaces it only if it is set, differs from home, the
                    // type is neither F nor G, and the lookup found a Bezeichnung. Example: an F
                    // document with a blank xWaeh ends with the home currency.
                    if (!string.IsNullOrWhiteSpace(ExeStart.DDve._ve126Leitwaehrung) && ExeStart.DDve._ve126Leitwaehrung != _waeh && !"FG".Contains(fs_wobeleisi) && !string.IsNullOrWhiteSpace(result.Bezeichnung)) {
                        _waeh = result.WaehrungsKuerzel;
                        _kurs = result.Kurs;
                        _einh = result.Einheit;
                        _dezi = result.Dezimalstellen;
                    }
                    DtBel.Rows[_row]["lbwaehrung"] = _waeh;
                    DtBel.Rows[_row]["lbueinh"] = _einh;
                    DtBel.Rows[_row]["lbukurs"] = _kurs;
                    DtBel.Rows[_row]["xUdez"] = _dezi;
                }
                #endregion
            }
            #endregion
            return DtBel;
        }
        #endregion

        #region EK Aufträge Item DataTable
        /// <summary>
        /// Adds the boolean columns xDel and xxlMarker, both false on every row, only when the
        /// result is ok and has rows. A failed or empty result's table is returned without these
        /// columns, so callers cannot assume they exist.
        /// </summary>
        internal static DataTable Ek_DataTableBelLagoInit(DDretDataTable tmpBelLago)
        {
            if (tmpBelLago.elOk && tmpBelLago.enCount > 0) {
                // Columns added to a filled table start as DBNull in existing rows, so the loop
                // below sets each row to false.
                tmpBelLago.DataTable.Columns.Add("xDel", typeof(bool));
                tmpBelLago.DataTable.Columns.Add("xxlMarker", typeof(bool));
                foreach (DataRow row in tmpBelLago.DataTable.AsEnumerable()) {
                    row["xDel"] = false;
                    row["xxlMarker"] = false;
                }
            }
            return tmpBelLago.DataTable;
        }
        #endregion
    }
}
