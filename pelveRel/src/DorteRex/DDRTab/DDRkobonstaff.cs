/*
 * Reads kobonstaff rows and adds two computed columns taken from bonstaff: the lowest and highest
 * bsbstaffstp for the row's ksbstaffkey, or 0 when bonstaff has no row for that key.
 * Staffel_Verwalten runs the same min/max lookup for a single given row as a free select.
 */
using System.Data;
using System.Linq;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkobonstaff : DDR000, DDFactory.IBonstaff
    {

        public DDRkobonstaff() : base()
        {
            ecDbTabName = "kobonstaff";
            fInit(new DDWrite.DDWTab.DDWkobonstaff());
            // Each subquery takes the top row, ascending for the minimum and descending for the
            // maximum; ISNULL turns a key with no bonstaff rows into 0.
            ecArbeitsFelder = @"ISNULL((select top 1 bonstaff.bsbstaffstp from bonstaff with(nolock) 
            where bsbstaffkey = ksbstaffkey order by bsbstaffstp), 000.00) as nMin_bsbstaffstp
            ,  ISNULL((select top 1 bonstaff.bsbstaffstp from bonstaff with(nolock) where bsbstaffkey = ksbstaffkey order by bsbstaffstp desc), 000.00) as nMax_bsbstaffstp";
        }

        public DDretDataTable Staffel_Verwalten(DataRow row)
        {
            // Because the query groups by the key, a key with no bonstaff rows gives an empty
            // result rather than a row of NULLs.
            var cSQL = "select min(bsbstaffstp) as field1, max(bsbstaffstp) as field2 from bonstaff with(nolock) where bsbstaffkey = " + SqlFuncString.CharExp(row.Field<string>("ksbstaffkey"), false) + " group by bsbstaffkey";
            var retB3 = DDRFreeSelect.bSuchToDataTable(cSQL);
            return retB3;
        }
    }
}
