/*
 * Reads kovart with an int xPolling column that starts at 0 and sets kovnoaktiv = 0 as the dialog
 * filter. After loading, it hands the table to the shared polling helper and lowers two byte
 * columns by one.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;
using pelveRel.Linq;
using System.Data;
using System.Linq;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkovart : DDR000
    {
        public DDRkovart()
            : base("", "", "")
        {
            ecDbTabName = "kovart";
            var oWriteInit = (IDDWriteInit)DDFactoryWrite.CreateWrite(ecDbTabName, "", "");
            fInit(oWriteInit);
            this.ecSelectZusFields = "CAST(0 AS int) AS xPolling";
            this.ecZusatzFilterNurImDialogWhere = "kovnoaktiv = 0";
        }

        public override void fTableKalkulieren(DataTable oTable)
        {
            DDfeldDef oFeld = eFelder["kovpgffid"];
            // The helper receives the table, the kovpgffid field definition and the names of the
            // kovpgffid and kovpgpoid columns, all by ref.
            ShippingServices.SetInterfacePollingDictionary(ref oTable, ref oFeld, "kovpgffid", "kovpgpoid");
            // Each shift runs only when its column was selected, so a column list without it does
            // not fail.
            if (oTable.Columns.Contains("kosaohnepv"))
            {
                // The filter delegate passes only nonzero values, so a 3 becomes 2 while a 0 stays
                // 0 and never goes below zero.
                oTable.ReplaceAll(delegate (DataRow oRow) { oRow.SetField("kosaohnepv", oRow.Field<byte>("kosaohnepv") - 1); }, delegate (DataRow rowFilter) { return rowFilter.Field<byte>("kosaohnepv") != 0; });
            }
            if (oTable.Columns.Contains("kovintpack"))
            {
                oTable.ReplaceAll(delegate (DataRow oRow) { oRow.SetField("kovintpack", oRow.Field<byte>("kovintpack") - 1); }, delegate (DataRow rowFilter) { return rowFilter.Field<byte>("kovintpack") != 0; });
            }
        }
    }
}
