/*
 * Supplies data for a shipping product picker. Under "ff_name", fSelect reads ff_name from a table
 * named by the caller. Under "daten_lesen", it maps a numeric program id to a product table and
 * filter, or builds a fixed in-memory list for ids 6 and 9, so callers get rows with the columns
 * PG_GRUPPE, PG_PRODUKT, PG_BEZEICHNUNG, PG_MULTI and PG_ID. Keys are matched case-insensitively,
 * and other keys return null.
 */
using pelveRel.DorteRex;
using pelveRel.Linq;
using zaldeTra.Services;
using ExeStart;
using System;
using System.Data;
using System.Linq;

namespace pelveRel.CalneRio.CalneRioForView
{
    internal sealed class DDFVproduktauswahl : DDRFV000
    {
        public DDFVproduktauswahl()
        {
            aSqlTabellen = new[] { "" };
        }

        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            DDretDataTable ret = null;

            switch (key.ToLower())
            {
                case "ff_name":
                    // Parameters are the table name, an integer matched against ff_id, and text
                    // appended verbatim after the WHERE clause, so an empty third parameter adds
                    // nothing.
                    string sql =
$@"
SELECT ff_name
FROM {parameter[0]} WITH(NOLOCK)
WHERE ff_id = {int.Parse(parameter[1]).CharExp()}
{parameter[2]}";
                    ret = DDRFreeSelect.bSuchToDataTable(sql, "");
                    break;

                case "daten_lesen":
                    // TryParse results are ignored, so an empty or non-numeric value becomes 0; a
                    // program id of 0 falls to the default branch.
                    int.TryParse(parameter[0], out int iProgramId);
                    int.TryParse(parameter[1], out int iGruppe);
                    int.TryParse(parameter[2], out int iId);

                    string tabellenname = null;
                    string where = null;
                    // Each program id selects a table and filter; most filter PG_FF_ID by iGruppe,
                    // id 14 filters it by iId, and the pollprod cases also filter by interface
                    // client key and program id.
                    switch (iProgramId)
                    {
                        // EasyLogPro
                        case 1:
                            // Only id 1 adds fixed filters on PG_LAND '00049' and a non-blank
                            // PG_GRUPPE.
                            tabellenname = "ffproduktgruppen";
                            where = $"PG_FF_ID = {iGruppe} AND PG_LAND = '00049' AND PG_GRUPPE <> ' '";
                            break;

                        // EasyLogPost
                        case 2:
                            tabellenname = "elproducts";
                            where = "PG_FF_ID = " + iGruppe;
                            break;

                        // UPS
                        case 3:
                            tabellenname = "upsproducts";
                            where = "PG_FF_ID = " + iGruppe;
                            break;

                        // GLS
                        case 4:
                            tabellenname = "glsproducts";
                            where = "PG_FF_ID = " + iGruppe;
                            break;

                        // TOF
                        case 5:
                            tabellenname = "tofproducts";
                            where = "PG_FF_ID = " + iGruppe;
                            break;

                        // Deutsche Post SendungsVerfolgung
                        case 7:
                            tabellenname = "dsvproducts";
                            where = "PG_FF_ID = " + iGruppe;
                            break;

                        // Attribute für Pollux
                        case 8:
                            tabellenname = "pollprod";
                            where = $"PGMANKEY = {ExeStart.DDman.cParamversSchnittstellen} AND PG_FF_FF = {iProgramId} AND PG_FF_ID = {iGruppe}";
                            break;

                        // Paket oder Nachnahme
                        case 6:
                        case 9:
                            // Ids 6 and 9 have no table; their rows are built in memory below.
                            tabellenname = null;

                            break;

                        case 14:

                            tabellenname = "pollprod";
                            where = $"PGMANKEY = {ExeStart.DDman.cParamversSchnittstellen} AND PG_FF_FF = {iProgramId} AND PG_FF_ID = {iId}";
                            break;

                        default:
                            // Logistics Client
                            if (ShippingServices.IsMentionLogistics(iProgramId))
                            {
                                tabellenname = "pollprod";
                                where = $"PGMANKEY = {ExeStart.DDman.cParamversSchnittstellen} AND PG_FF_FF = {iProgramId} AND PG_FF_ID = {iGruppe}";
                            }
                            // Alle anderen
                            else
                            {
                                // Unknown ids get an empty table with the usual columns instead of
                                // a query.
                                tabellenname = null;
                            }
                            break;
                    }

                    // Builds the same five columns a query returns, so callers always see one
                    // shape; PG_MULTI defaults to 0 and PG_ID to empty for inserted rows.
                    if (string.IsNullOrWhiteSpace(tabellenname))
                    {
                        DataTable dtRet = new DataTable();
                        dtRet.Columns.Add("PG_GRUPPE", typeof(string));
                        dtRet.Columns.Add("PG_PRODUKT", typeof(string));
                        dtRet.Columns.Add("PG_BEZEICHNUNG", typeof(string));
                        dtRet.Columns.Add("PG_MULTI", typeof(int));
                        dtRet.Columns.Add("PG_ID", typeof(string));

                        dtRet.Columns["PG_MULTI"].DefaultValue = 0;
                        dtRet.Columns["PG_ID"].DefaultValue = string.Empty;


                        string columns = String.Join(",", "PG_GRUPPE", "PG_PRODUKT", "PG_BEZEICHNUNG");

                        // Paket oder Nachnahme
                        if (iProgramId == 6)
                        {
                            // Each group starts with a header row whose product is "_" followed by
                            // its choices, e.g. group "a" has header Pakettyp and products a and
                            // b.
                            dtRet.Insert(columns, "a", "_", "Pakettyp");
                            dtRet.Insert(columns, "a", "a", "Paket");
                            dtRet.Insert(columns, "a", "b", "Mehrpaketsendung");
                            dtRet.Insert(columns, "b", "_", "Nachname");
                            dtRet.Insert(columns, "b", "a", "keine");
                            dtRet.Insert(columns, "b", "b", "Bar");
                            dtRet.Insert(columns, "b", "c", "Verrechnungscheck");

                        }
                        // Primeline Communication Service
                        else if (iProgramId == 9)
                        {
                            dtRet.Insert(columns, "g", "_", "Benachrichtigungstyp");
                            dtRet.Insert(columns, "g", "a", "SMS");
                            dtRet.Insert(columns, "g", "b", "E-Mail");
                            dtRet.Insert(columns, "g", "c", "SMS oder E-Mail");
                            dtRet.Insert(columns, "g", "d", "E-Mail oder SMS");
                        }

                        ret = new DDretDataTable(dtRet.Count(), dtRet);
                    }
                    else
                    {
                        string cSpaltenliste;
                        if (iProgramId == 1)
                        {
                            // Program 1 supplies a constant 0 as PG_ID, so every branch yields the
                            // same column names.
                            cSpaltenliste = string.Join(",", new[] { "PG_GRUPPE", "PG_PRODUKT", "PG_BEZEICHNUNG", "PG_MULTI" }) + ", CAST(0 AS int) AS PG_ID";
                        }
                        else
                        {
                            cSpaltenliste = String.Join(",", "PG_GRUPPE", "PG_PRODUKT", "PG_BEZEICHNUNG", "PG_MULTI", "PG_ID");
                        }

                        // Rows are ordered by group, then product.
                        sql = $"SELECT {cSpaltenliste} FROM {tabellenname} WITH(NOLOCK)  WHERE {where} ORDER BY PG_GRUPPE, PG_PRODUKT";

                        ret = DDRFreeSelect.bSuchToDataTable(sql, "tmpFFprod");
                    }
                    break;
            }

            return ret;
        }
    }
}
