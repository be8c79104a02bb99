/*
 * Reads koverspg with an xPolling column that starts at 0. After loading, it passes the table and
 * the kvpgffid field definition to the same polling helper that DDRkovart uses, together with the
 * kvpgffid and kvpgpoid column names.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;
using System.Data;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkoverspg : DDR000
    {
        public DDRkoverspg() : base("", "", "")
        {
            ecDbTabName = "koverspg";
            ecSelectZusFields = "CAST(0 AS INT) AS xPolling";
            this.fInit(new DDWkoverspg());
        }

        public override void fTableKalkulieren(DataTable oTable)
        {
            DDfeldDef oFeld = eFelder["kvpgffid"];
            ShippingServices.SetInterfacePollingDictionary(ref oTable, ref oFeld, "kvpgffid", "kvpgpoid");
        }
    }
}
