/*
 * Returns the clients that the current workstation may select. It first reads the workstation's
 * encrypted access entries from vevezb. For the listed project names it then decrypts those
 * entries and the client table vevema, collects the workstation name plus any group names assigned
 * to it, and loads only the clients whose key matches one of them. Other projects get every
 * client. Each step runs only when the previous select reported success; otherwise the failed
 * result is returned unchanged.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.DorteRex.DDRForView;
using pelveRel.Linq;
using zaldeTra;
using ExeStart;


#endregion

namespace pelveRel.DorteRex.DDRForView 
{
    internal sealed class DDRVlifimand: DDRV000 {
        public DDRVlifimand() {
            aSqlTabellen = new string[] { "fimand" };
        }
        protected override DDretDataTable fBuildAndSelect() {
            // The workstation name is padded to ten characters and encrypted, so the filter
            // compares it with the stored encrypted vykenn1 values.
            string ceSel = "\r\nSELECT vykenn1, vykenn3 FROM vevezb WITH(NOLOCK)\r\nWHERE vykenn1 = " + SqlFuncString.CharExp(zaldeTra.Cryptography.DsEncryptToString(ExeStart.DDdspath._dWorkStation.PadRight(10), "", false), true) + "\r\n";

            DDretDataTable oRt = DDRFreeSelect.bSuchToDataTable(ceSel, "");

            if (oRt.elOk) {
                // Because == binds tighter than & and & tighter than ||, "DSINFO" takes the
                // restricted path only when parameter 1 is true. Otherwise it falls to the branch
                // that lists every client.
                var xAlle = fGetParameterValue<bool>(1);

                if (ExeStart.DDdspath._ds_Projekt == "DSFINA"
                    || ExeStart.DDdspath._ds_Projekt == "DSMAIN" 
                    || ExeStart.DDdspath._ds_Projekt == "DSIMPORT"
                    || ExeStart.DDdspath._ds_Projekt == "DSFORM"
                    || ExeStart.DDdspath._ds_Projekt == "DSPROD"
                    || ExeStart.DDdspath._ds_Projekt == "DSSAMM"
                    || ExeStart.DDdspath._ds_Projekt == "DSCHEF"
                    || ExeStart.DDdspath._ds_Projekt == "DSDATEV"
                    || ExeStart.DDdspath._ds_Projekt == "DSPOLLCS5"
                    || ExeStart.DDdspath._ds_Projekt == "DSINFO" & xAlle
                    || ExeStart.DDdspath._ds_Projekt == "DSBELIMP"
                    || ExeStart.DDdspath._ds_Projekt == "DSVKAUTO"
                    || ExeStart.DDdspath._ds_Projekt == "DSSALES") {

                    // Both columns are decrypted into a plain table so they can be compared with
                    // plain strings below.
                    DataTable oMandVolZugriff = oRt.DataTable.AsEnumerable().Select(tableRow => new { vykenn1 = zaldeTra.Cryptography.DsDecryptFromByteArray(tableRow.Field<byte[]>("vykenn1"), "").Trim()
                                                                            , vykenn3 = zaldeTra.Cryptography.DsDecryptFromByteArray(tableRow.Field<byte[]>("vykenn3"), "").Trim() }).ToDataTable("");

                    oRt = DDRFreeSelect.bSuchToDataTable("SELECT * FROM vevema WITH(NOLOCK)", "");

                    if (oRt.elOk) {
                        DataTable oMandAlle = oRt.DataTable.AsEnumerable().Select(tableRow => new { vmmankey = tableRow.Field<int>("vmmankey"), vmkenn1 = zaldeTra.Cryptography.DsDecryptFromByteArray(tableRow.Field<byte[]>("vmkenn1"), "").Trim() }).ToDataTable("");

                      
                        // The list starts with the workstation name, so clients assigned directly
                        // to it match as well as those of its groups. Example: workstation "WS01"
                        // with group entry "G1" gives ["WS01", "G1"].
                        List<string> gruppen = new List<string> { ExeStart.DDdspath._dWorkStation };

                        // Entries with a blank vykenn3 add no group.
                        var v = oMandVolZugriff.AsEnumerable().Where(x => x.Field<string>("vykenn1") == ExeStart.DDdspath._dWorkStation.Trim() && string.IsNullOrWhiteSpace(x.Field<string>("vykenn3")) == false);


                        gruppen.AddRange(v.Select(x => x.Field<string>("vykenn3")).ToList());

                        var Mand = oMandAlle.AsEnumerable().Where(x => gruppen.Contains(x.Field<string>("vmkenn1"))).Select(x => x.Field<int>("vmmankey")).ToList();

                        // With no matching client, an empty table is returned instead of building
                        // an IN list with nothing in it.
                        if (Mand.Count > 0) {

                            ceSel = "\r\nSELECT fmmankey, fmkname, adname2\r\nFROM fimand \r\n" + DDTabJoin.LeftJoin_Fimand_Adressen + "\r\nWHERE fmmankey in (" + String.Join(",", Mand) + ")\r\nORDER BY fmmankey\r\n";


                            oRt = DDRFreeSelect.bSuchToDataTable(ceSel, "");
                        }
                        else { //..kein Mandant zugewiesen
                            oRt = new DDretDataTable(0, new DataTable());
                        }
                    }
                }
                else {
                    ceSel = "\r\nSELECT fmmankey, fmkname, adname2\r\nFROM fimand \r\n" + DDTabJoin.LeftJoin_Fimand_Adressen + "\r\nORDER BY fmmankey\r\n"; ;
                    oRt = DDRFreeSelect.bSuchToDataTable(ceSel, "");
                }
            }

            return oRt;
        }
    }
}
#nullable disable
