/*
 * Reads koustid and, after loading, derives four true/false columns per row from the kluinoss and
 * kluausoss codes.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;
using System.Data;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkoustid : DDR000
    {
        public DDRkoustid() : this("")
        {
        }

        public DDRkoustid(string cFilterWert = "")
            : base("", "", "")
        {
            ecDbTabName = "koustid";
            ecSelectZusTables = "fffelder";
            fInit(new DDWkoustid());
        }

        public override void fTableKalkulieren(DataTable oTable)
        {
            foreach (DataRow oRow in oTable.Rows)
            {
                // A code of 2 sets the oss column and clears the vershand column; any other code
                // does the reverse, so kluinoss 1 gives xinoss false and xinvershand true.
                bool bIn = oRow.Field<byte>("kluinoss") == 2;
                oRow.SetField("xinoss", bIn);
                oRow.SetField("xinvershand", !bIn);

                bool bOut = oRow.Field<byte>("kluausoss") == 2;
                oRow.SetField("xausoss", bOut);
                oRow.SetField("xausvershand", !bOut);
            }

            // AcceptChanges marks the rows unchanged, so these derived values do not count as
            // pending edits.
            oTable.AcceptChanges();
        }
    }
}
