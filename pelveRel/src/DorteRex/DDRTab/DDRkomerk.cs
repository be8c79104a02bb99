/*
 * Reads komerk, adding per-language texts from komersp that fall back to komerk's own, plus a
 * combined sort key. fSelectAll attaches a function to the loaded table that builds a language
 * grid through GetMerkSprFromSql. The grid is one blank-language row for the base values followed
 * by one row per kosprach entry. SetTmpMerkSpAsExtendedProp builds the grid in its other column
 * shape and stores it on a row's table, and GetTmpMerkSpFromExtendedProp reads it back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.Linq;
using ExeStart;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkomerk : DDR000
    {
        public DDRkomerk() : base()
        {
            ecDbTabName = "komerk";
            ecSelectZusTables = "komerkgr,komersp";
            ecSelectZusJoin = DDTabJoin.LeftJoin_Komerk_Komerkgr + " " + DDTabJoin.LeftJoin_Komerk_Komerksp;
            // xOrderGes is the group order times 100000 plus kmmorder. For example, kmgorder 3 and
            // kmmorder 12 give 300012, so rows sort by group first and then within the group. A
            // missing group counts as 0.
            ecSelectZusFields = @"
" + DDTabIsnull.Komerksp_ksmtext_Else_komerkKmmbez + @",
" + DDTabIsnull.Komerksp_ksmdef_Else_komerkKmmdef + @",
" + DDTabIsnull.Komerksp_ksmzulwert_Else_komerkKmmzulwert + @",
CAST(ISNULL(komerkgr.kmgorder, 0) AS DEC(20,0)) * 100000 + kmmorder AS xOrderGes";
            fInit(new DDWrite.DDWTab.DDWkomerk());
        }

        public override DDretDataTable fSelectAll(string cTabAlias = "", bool lIsDialog = false)
        {
            var retVal = base.fSelectAll(cTabAlias, lIsDialog);

            retVal.fGetDataTable().ExtendedProperties.Add("EXTPROP_Bezsp_Function", new Func<string[], DDretDataTable>((string[] parameter) =>
            {
                // The function needs at least three entries: bez, zulWert and def. A fourth entry
                // is kz; with only three, kz is empty.
                return GetMerkSprFromSql(parameter[0], parameter[1], parameter[2], parameter.Length >= 4 ? parameter[3] : string.Empty);
            }));

            return retVal;
        }

        /// <summary>
        /// newValues selects between the two result shapes. Only the true path can replace the
        /// given values with komerk's stored ones.
        /// </summary>
        private static DDretDataTable GetMerkSprFromSql(string bez, string zulWert, string def, string kz, bool newValues = true)
        {
            string cSQL;
            if (newValues)
            {
                // When DDws._wsdateninsprache is set, the values passed in are replaced by
                // komerk's stored values for kz. They become blanks if the lookup fails or finds
                // no row.
                if (!string.IsNullOrWhiteSpace(ExeStart.DDws._wsdateninsprache))
                {
                    //hole default Bez aus grundtbl
                    cSQL = @"
SELECT 
kmmbez AS xBez,
kmmzulwert AS xZulWert,
kmmdef AS xDef
FROM komerk WHERE kmmkz = " + SqlFuncString.CharExp(kz, false);
                    var dtGrund = DDRFreeSelect.bSuchToDataTable(cSQL);
                    var rowGrund = dtGrund.elOk ? dtGrund.fGetTopOne() : null;
                    if (rowGrund != null)
                    {
                        bez = rowGrund.Field<string>("xBez");
                        zulWert = rowGrund.Field<string>("xZulWert");
                        def = rowGrund.Field<string>("xDef");
                    }
                    else
                    {
                        bez = string.Empty;
                        zulWert = string.Empty;
                        def = string.Empty;
                    }
                }
                // The first row has three spaces as its language key and carries the base values.
                // UNION ALL appends one row per kosprach entry with its komersp texts for kz, and
                // ISNULL pads with spaces where there is no text.
                cSQL = @"
SELECT SPACE(3) AS xSprach,
" + SqlFuncString.CharExp(bez, false) + @" AS xBez,
" + SqlFuncString.CharExp(zulWert, false) + @" AS xZulWert,
" + SqlFuncString.CharExp(def, false) + @" AS xDef
UNION ALL 
SELECT kospkz AS xSprach,
ISNULL(ksmtext, SPACE(60)) AS xBez,
ISNULL(ksmzulwert, SPACE(254)) AS xZulWert,
ISNULL(ksmdef, SPACE(254)) AS xDef
FROM kosprach WITH(NOLOCK)
" + DDTabJoin.LeftJoin_Kosprach_komerksp + " AND ksmmerk = " + SqlFuncString.CharExp(kz, false);
            }
            else
            {
                // This builds the same grid with an extra empty text column, xZulwert1. No base
                // lookup happens on this path.
                cSQL = @"
SELECT SPACE(3) AS xSprach,
" + SqlFuncString.CharExp(bez, false) + @" AS xBez,
" + SqlFuncString.CharExp(zulWert, false) + @" AS xZulWert,
CAST('' AS text) AS xZulwert1,
" + SqlFuncString.CharExp(def, false) + @" AS xDef
UNION ALL 
SELECT kospkz AS xSprach,
ISNULL(ksmtext, SPACE(60)) AS xBez,
ISNULL(ksmzulwert, SPACE(254)) AS xZulWert,
CAST ('' AS text) AS xZulWert1,
ISNULL(ksmdef, SPACE(254)) AS xDef
FROM kosprach WITH(NOLOCK)
" + DDTabJoin.LeftJoin_Kosprach_komerksp + " AND ksmmerk = " + SqlFuncString.CharExp(kz, false);
            }
            // The result is returned as is, even on failure, so callers must check elOk.
            var dt = DDRFreeSelect.bSuchToDataTable(cSQL, "tmpMerkSpr");
            return dt;
        }

        /// <summary>
        /// This builds the grid from the row's own values with the xZulwert1 shape.
        /// </summary>
        internal static void SetTmpMerkSpAsExtendedProp(DataRow recordRow)
        {
            DDretDataTable dtTmpSpr = GetMerkSprFromSql(recordRow.GetString("kmmbez"), recordRow.GetString("kmmzulwert"), recordRow.GetString("kmmdef"), recordRow.GetString("kmmkz"), false);

            if (dtTmpSpr.elOk)
            {
                // Any earlier grid is removed first, so the table holds at most one grid, for the
                // most recent row. If the query fails, the old grid stays.
                if (recordRow.Table.ExtendedProperties.ContainsKey("EXTPROP_Bezsp_Table"))
                {
                    recordRow.Table.ExtendedProperties.Remove("EXTPROP_Bezsp_Table");
                }

                recordRow.Table.ExtendedProperties.Add("EXTPROP_Bezsp_Table", dtTmpSpr.fGetDataTable());
            }
        }

        /// <summary>
        /// Returns null when no grid is stored or the stored value is not a DataTable.
        /// </summary>
        internal static DataTable GetTmpMerkSpFromExtendedProp(DataRow oRow)
        {
            DataTable retVal = null;
            if (oRow.Table.ExtendedProperties.Contains("EXTPROP_Bezsp_Table"))
            {
                retVal = oRow.Table.ExtendedProperties["EXTPROP_Bezsp_Table"] as DataTable;
            }

            return retVal;
        }
    }
}
