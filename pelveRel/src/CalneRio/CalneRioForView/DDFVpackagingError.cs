/*
 * Reads and rewrites the packaging-error rows kept per invoice position in rechkverpackf. One
 * fSelect loads the remark and error rows for the position id passed as the first parameter. The
 * other lists the positions of an invoice with type 'F' and flags each position that has error
 * rows. fSpeichern replaces all error rows of one position inside a single transaction, first
 * deleting and then inserting, and commits only if every statement succeeded.
 */
using pelveRel.DorteRex;
using pelveRel.Linq;
using zaldeTra.Services;
using System;
using System.Data;
using System.Linq;

namespace pelveRel.CalneRio.CalneRioForView
{
    internal sealed class DDFVpackagingError : DDRFV000
    {
        public DDFVpackagingError()
        {
            aSqlTabellen = new[] { "AEL", "RECHKP", "RECHKVERPACKF" };
        }

        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            string sql =
$@"
SELECT bvfbem, bvffehler FROM rechkverpackf
WHERE bvfkpsatzid = {parameter.FirstOrDefault().CharExp()}";

            var dtr = DDRFreeSelect.bSuchToDataTable(sql, "");
            SetExtendedProp(dtr);
            return dtr;
        }

        public override DDretDataTable fSelect(string key, DataRow oRow)
        {
            int belnr = oRow.Field<int>("bpbelnr");

            // hasError casts the row count to BIT, so any count above zero, such as 3, becomes 1,
            // and a count of 0 stays 0.
            string sql =
$@"
SELECT 
{DDconst.SelectionSqlColumnExpression},
bpkundennr, 
CASE WHEN bpzusben <> '' THEN bpzusben ELSE arben END AS arben, 
aranummer, 
bpposnr, 
CAST(bpstueck AS INT) AS bpstueck, 
xsatzid,
CAST(
    (SELECT COUNT(*) FROM rechkverpackf WHERE bvfkpsatzid = xsatzid) 
AS BIT) AS hasError 
FROM rechkp
{DDTabJoin.InnerJoin_Rechkp_Ael}
WHERE bpbelnr = {belnr.CharExp()}
AND bpbeltyp = 'F'
ORDER BY bpposnr";

            var dtr = DDRFreeSelect.bSuchToDataTable(sql, "");
            SetExtendedProp(dtr);
            return dtr;
        }

        public override DDretBool fSpeichern(string key, DataRow oRow)
        {
            // KPsatzId
            var bpk = new BfSqlWrite("oTran");
            var ret = bpk.bConnect();

            int kpSatzId = Int32.Parse(key);

            // The key is the position id, and the transaction name is built from it.
            string ctran = $"packagingerror_{kpSatzId}";

            if (ret) ret = bpk.bTranBegin(ctran);

            if (ret) ret = bpk.bLock("rechkverpackf", $"bvfkpsatzid = {kpSatzId.CharExp()}");

            if (ret)
            {
                // delete old
                var sql = $"DELETE FROM rechkverpackf WHERE bvfkpsatzid = {kpSatzId.CharExp()}";

                ret = bpk.bSql(sql);
            }

            if (ret)
            {
                // create new
                var fileds = oRow.Table.Columns.Where(x => x.ColumnName.ToLower().Contains("bvffehler"));

                string bvfbem = oRow.Field<string>("bvfbem");
                int bvfbea = Int32.Parse(ExeStart.DDbea.KOBNUMMER);

                // Each column whose name contains bvffehler gives the text before its first '-',
                // trimmed: "12 - Karton" gives "12". Values that end up empty or blank are
                // dropped.
                var sFds4befund = fileds.Select(error => oRow.Field<string>(error).Split(new[] { "-" }, System.StringSplitOptions.RemoveEmptyEntries)
                    .FirstOrDefault()?.Trim()).Where(x => !String.IsNullOrWhiteSpace(x));

                foreach (var item in sFds4befund)
                {
                    string sqlInsert =
$@"
INSERT INTO rechkverpackf 
(bvfkpsatzid,bvfbea,bvfbem,bvffehler)
VALUES
({kpSatzId.CharExp()}, {bvfbea.CharExp()}, {bvfbem.CharExp()}, {item.CharExp()})";

                    ret = bpk.bSql(sqlInsert);

                    // Stops at the first failed insert so the rollback below runs.
                    if (!ret) break;
                }
            }

            if (ret)
            {
                ret = bpk.bTranCommit(ctran);
            }
            else
            {
                // On any failure the delete is undone too, so the position keeps its old error
                // rows.
                bpk.bTranRollback(ctran);
            }

            bpk.bDisConnect();

            return ret;
        }
    }
}
