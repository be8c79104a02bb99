/*
 * Holds shared logistics state and helpers. BookInventoryInfo carries the data of one inventory
 * booking. Its InventoryBookingInfo tracks the quantity still to book and whether anything was
 * booked. The static Logistik class reads ExeStart settings to decide the stock-keeping method and
 * which stores count as LVS stores. It also maps coded values to resource texts and builds article
 * SQL that is only produced when _ve1334Logistikschnittstelle is 2 or 6.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using pelveRel;
using dnI18n.Properties;

namespace pelveRel.Logistik
{
    /// <summary>
    /// Input and result holder for one booking. Control and StatLVS default to a single space,
    /// LaufendeNr defaults to 1, and Bookings starts as a fresh instance rather than null.
    /// </summary>
    internal sealed class BookInventoryInfo
    {
        public string Control { get; set; } = " ";
        public string TransProtTyp { get; set; }
        public string StatLVS { get; set; } = " ";
        public string LagoProtTyp { get; set; }
        public DataTable Table { get; set; }
        public int LaufendeNr { get; set; } = 1;
        public int BelID { get; set; }
        public int PosNr { get; set; }
        public string IdListe { get; set; }
        public int IdNr { get; set; }
        public string Lager { get; set; }
        public string Lago1 { get; set; }
        public decimal Menge { get; set; }
        public byte LrSosID { get; set; }
        public byte Arloprop { get; set; }
        public decimal AvpStueck { get; set; }
        public int AmKey { get; set; }
        public DateTime? AmDate { get; set; }
        public string WsLagerOrt { get; set; }
        public int ManKey { get; set; }

        public bool Execute { get; set; }
        public string SqlString { get; set; }
        public bool GetSqlStringOnly { get; set; }

        //Wird im Lago-String der Bewegung mit übergeben
        public string BelTyp { get; set; }
        public int BelNr { get; set; }
        public string AoLago1 { get; set; }
        
        public InventoryBookingInfo Bookings { get; set; } = new InventoryBookingInfo();
    }

    internal sealed class InventoryBookingInfo
    {
        /// <summary>
        /// Set to true by the strategies once any quantity has been booked; they never reset it.
        /// </summary>
        public bool MengeGebucht { get; set; }
        /// <summary>
        /// Quantity still to book; the strategies decrease it and stop when it reaches 0.
        /// </summary>
        public decimal RestMenge { get; set; }
    }

    internal static class Logistik
    {
        /// <summary>
        /// Prüft ob eine Spalte in einer Tabelle existiert
        /// </summary>
        internal static bool Column_OK(string table, string column)
        {
            // The condition 1=2 returns no rows, but the result table still carries the column
            // schema, and the check only needs that column list.
            string strSql = "select * from " + table + " with(nolock) where 1=2";
            DDretDataTable data = DDRFreeSelect.bSuchToDataTable(strSql, "");
            // Returns false whenever elOk is false, without looking at the columns.
            return data.elOk && data.DataTable.Columns.Contains(column);
        }

        /// <summary>
        /// Struktur  ve1030BestaendeJeLagerortbuchen / ve1334Logistikschnittstelle : Lagerhaltung :
        /// 1030 ja, 1334 = 3 ja : über mekombestand laufend fortschreiben
        /// 1030 ja, 1334 = 1,2,4,6 nein : Bestände Jahresweise nach X7- bzw. Z7-Vorgang
        /// 1030 = nein, 1334 egal : Eigene Auswertung/ Bestand im Sofortaufruf ermitteln
        /// </summary>
        internal static bool Get_MethodeLagerhaltung()
        {
            // Any other combination of the two settings returns false, including
            // _ve1334Logistikschnittstelle 3 with _ve1030BestaendeJeLagerortbuchen off.
            if (ExeStart.DDve._ve1030BestaendeJeLagerortbuchen && ExeStart.DDve._ve1334Logistikschnittstelle == 3)
            {
                return true;
            }
            return false;
        }
        internal static bool IstLVSLager(string lagerName)
        {
            // A blank or null name is never an LVS store and returns false.
            bool result = false;
            if (!string.IsNullOrWhiteSpace(lagerName))
            {
                // Names are compared after padding to 10 characters, so trailing spaces do not
                // matter. Longer names are not cut, so they must match in full.
                if (!string.IsNullOrWhiteSpace(ExeStart.DDve._ve1818HauptlagerAvis) && ExeStart.DDve._ve1818HauptlagerAvis.PadRight(10) == lagerName.PadRight(10))
                {
                    result = true;
                }
                else
                {
                    // Records whether any store at all has LvsLagerId 1, regardless of mandant.
                    bool hasLVSLager = false;
                    foreach (ExeStart.Stock lag in ExeStart.DDlag.GetAlleLaeger(false))
                    {
                        if (lag.LvsLagerId == 1)
                        {
                            hasLVSLager = true;
                            // A match needs the active mandant and the same padded name; the first
                            // match ends the scan.
                            if (lag.MandantenNr == ExeStart.DDman.nAktiverMandant && lag.Bezeichnung.PadRight(10) == lagerName.PadRight(10))
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                    // With no store having LvsLagerId 1, every non-blank name counts as an LVS
                    // store exactly when _ve1818HauptlagerAvis is blank.
                    if (!hasLVSLager)
                    {
                        result = string.IsNullOrWhiteSpace(ExeStart.DDve._ve1818HauptlagerAvis);
                    }
                }
            }
            return result;
        }
        internal static string LVS_LagerListe()
        {
            // Collects CharExp-formatted store names and joins them with commas; an empty list
            // gives an empty string.
            List<string> lagerListe = new List<string>();
            if (!string.IsNullOrWhiteSpace(ExeStart.DDve._ve1818HauptlagerAvis))
            {
                lagerListe.Add(SqlFuncString.CharExp(ExeStart.DDve._ve1818HauptlagerAvis, false));
            }
            foreach (ExeStart.Stock lag in ExeStart.DDlag.GetAlleLaeger(false))
            {
                // The _ve1818HauptlagerAvis store is added first and skipped here, so it appears
                // once even if it is also an LVS store of the active mandant. Example: setting A
                // with LVS stores A and B gives the entries for A and B, in that order.
                if (lag.LvsLagerId == 1 && lag.MandantenNr == ExeStart.DDman.nAktiverMandant && (string.IsNullOrWhiteSpace(ExeStart.DDve._ve1818HauptlagerAvis) || ExeStart.DDve._ve1818HauptlagerAvis.PadRight(10) != lag.Bezeichnung.PadRight(10)))
                {
                    lagerListe.Add(SqlFuncString.CharExp(lag.Bezeichnung, false));
                }
            }

            return string.Join(",", lagerListe);
        }
        #region ShowDescriptions
        internal static string Show_Koloprop(int koloProp, bool beiKeinLeerZurueckgeben = false)
        {
            // Values 1 to 3 have their own text. Any other value gives an empty string when
            // beiKeinLeerZurueckgeben is true, and otherwise the _tcbkeineangabe resource.
            return koloProp switch
            {
                1 => Resources._tsg_3856,
                2 => Resources._tsg_3666,
                3 => Resources._tsg_3762,
                _ => beiKeinLeerZurueckgeben ? string.Empty : Resources._tcbkeineangabe
            };
        }
        internal static string Sos_Show_LppFunc(int lppFunc, bool beiKeinLeerZurueckgeben = false)
        {
            // Values 1 to 8 have their own text; any other value falls back the same way as in
            // Show_Koloprop.
            return lppFunc switch
            {
                1 => Resources._tsg_3460,
                2 => Resources._tsg_3461,
                3 => Resources._tsg_3462,
                4 => Resources._tsg_3463,
                5 => Resources._tsg_3640,
                6 => Resources._tsg_3759,
                7 => Resources._tsg_3872,
                8 => Resources._tsg_3235,
                _ => beiKeinLeerZurueckgeben ? string.Empty : Resources._tcbkeineangabe
            };
        }
        #endregion
        #region SqlStrings
        internal static string SqlString_Artikel(DataTable table)
        {
            // Stays empty unless _ve1334Logistikschnittstelle is 2 or 6.
            string sqlString = "";
            // Only the first row is used, and an empty table makes Rows[0] throw.
            DataRow row = table.Rows[0];

            if (ExeStart.DDve._ve1334Logistikschnittstelle.In(2, 6))
            {
                // Builds one insert into mexc_part. Number and name are cut to 20 and 40
                // characters, and a blank EAN becomes "*". Dimensions, volume and weight of zero
                // or less are written as 1, for example argewicht -2 becomes 1. The timestamp
                // joins the system date, the system time and "00".
                sqlString = @"
 insert into mexc_part
 (PARTNO
 ,PTNAME
 ,EANNUM
 ,STDUOM
 ,PRTLEN
 ,PRTWDT
 ,PRTHGT
 ,PRTVOL
 ,PRTWGT
 ,LOSQTY
 ,ABCMOV
 ,MOVTYP
 ,PKAREA
 ,STATUS
 ,CRTDTM
 )values(
 " + SqlFuncString.CharExp(row.GetString("aranummer").Truncate(20), false) + @",
 " + SqlFuncString.CharExp(row.GetString("arben").Truncate(40), false) + @",
 " + SqlFuncString.CharExp(string.IsNullOrWhiteSpace(row.GetString("areancode")) ? "*" : row.GetString("areancode").Truncate(20), false) + @",
 " + SqlFuncString.CharExp("STK", false) + @",
 " + SqlFuncString.CharExp(row.GetDec("ardiml") <= 0 ? 1 : row.GetDec("ardiml")) + @",
 " + SqlFuncString.CharExp(row.GetDec("ardimw") <= 0 ? 1 : row.GetDec("ardimw")) + @",
 " + SqlFuncString.CharExp(row.GetDec("ardimh") <= 0 ? 1 : row.GetDec("ardimh")) + @",
 " + SqlFuncString.CharExp(row.GetDec("arvolum") <= 0 ? 1 : row.GetDec("arvolum")) + @",
 " + SqlFuncString.CharExp(row.GetDec("argewicht") <= 0 ? 1 : row.GetDec("argewicht")) + @",
 1,
 'A',
 0,
 'FBL',
 0,
 " + SqlFuncString.CharExp(DDsql.fSysDateC(false) + DDsql.fSysTimeC(false) + "00", false) + @")
";
            }
            return sqlString;
        }
        internal static DDretDataTable Sql_Selects_Ael(int arIdNr)
        {
            // Stays empty when the interface setting is not 2 or 6, and is still handed to
            // bSuchToDataTable.
            string SqlString = "";
            if (ExeStart.DDve._ve1334Logistikschnittstelle.In(2, 6))
            {
                // arIdNr 0 selects the articles of the current mandant that match the fixed filter
                // (artyp 'A', blank ARGRUPPE, not archived, arnoaktiv 0). Any other value selects
                // the rows with that aridnr.
                string whereCondition = (arIdNr == 0) ?
                " armankey = " + ExeStart.DDman.cAel + " AND artyp = 'A' AND ARGRUPPE = ' ' AND not ararchiv = 1 and arnoaktiv = 0" :
                " aridnr = " + SqlFuncString.CharExp(arIdNr);

                // The selected columns include every column that SqlString_Artikel reads, so this
                // result table can be passed to it.
                SqlString =
                    $"select aranummer, arben, areancode, arme, ardiml, ardimw, ardimh, arvolum, argewicht from ael with(nolock) where {whereCondition}";
            }
            return DDRFreeSelect.bSuchToDataTable(SqlString, "");
        }
        #endregion
    }
}
