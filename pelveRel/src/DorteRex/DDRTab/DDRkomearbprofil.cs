/*
 * Reads komearbprofil and adds a text column, xwochenarbeitszeit. After loading, it fills that
 * column with the rounded sum of the seven daily maximum columns followed by a resource text.
 */
using System;
using System.Data;
using dnI18n.Properties;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkomearbprofil : DDR000
    {
        public DDRkomearbprofil() : base()
        {
            ecDbTabName = "komearbprofil";
            fInit(new DDWrite.DDWTab.DDWkomearbprofil());
            ecSelectZusFields = "'' AS xwochenarbeitszeit";
            ecSelectZusTables = "fffelder";
        }

        public override void fTableKalkulieren(DataTable oTable)
        {
            // Only komezapmomax is checked; the other six columns are read without a check, so
            // each of them must exist as well.
            if (oTable.Columns.Contains("komezapmomax"))
            {
                foreach (DataRow row in oTable.Rows)
                {
                    // Sums the seven daily maximums and rounds to 2 places. For example, five days
                    // of 8.00 plus two of 0 gives "40.00". An empty (NULL) day counts as 0.
                    var woStdenGes = Math.Round((row.Field<decimal?>("komezapmomax") ?? 0m) +
                        (row.Field<decimal?>("komezapdimax") ?? 0m) +
                        (row.Field<decimal?>("komezapmimax") ?? 0m) +
                        (row.Field<decimal?>("komezapdomax") ?? 0m) +
                        (row.Field<decimal?>("komezapfrmax") ?? 0m) +
                        (row.Field<decimal?>("komezapsamax") ?? 0m) +
                        (row.Field<decimal?>("komezapsomax") ?? 0m), 2).ToString();
                    // The result is the number, a space and the resource text, for example "40.00"
                    // followed by the text.
                    row.SetField("xwochenarbeitszeit", woStdenGes + " " + Resources._tsg_1284);
                }
                // AcceptChanges resets every row to Unchanged, so writing the computed text does
                // not leave rows marked Modified.
                oTable.AcceptChanges();
            }
        }
    }
}
