/*
 * Reads kokoop joined to veprpar for the DDman default key. After loading, fTableKalkulieren reads
 * every veprpar row for that key. It stores them on the table under the preistable extended
 * property, as a dictionary from aapid to the pair (aapbez, aapbem).
 */
using pelveRel.DDWrite.DDWTab;
using ExeStart;
using System.Collections.Generic;
using System.Data;

namespace pelveRel.DorteRex.DDRTab
{
    internal class DDRkokoop : DDR000
    {
        public DDRkokoop() : base()
        {
            ecDbTabName = "kokoop";
            ecSelectZusTables = "veprpar";
            ecSelectZusFields = DDTabIsnull.Veprpar_Aapbez + ", '' AS test, '' AS test2";
            ecSelectZusJoin = DDTabJoin.LeftJoin_Kokoop_Veprpar + " AND aamankey = " + DDman.cVoreinstellungen;
            fInit(new DDWkokoop());
        }

        public override void fTableKalkulieren(DataTable oTable)
        {
            var cSelect = "SELECT aapid, aapbez, aapbem FROM veprpar with(nolock) WHERE aamankey = " + DDman.cVoreinstellungen;

            var xRet = DDRFreeSelect.bSuchToDataTable(cSelect);
            var list = new Dictionary<int, (string, string)>();
            // If the lookup fails or finds no rows, the preistable property is not added at all,
            // so consumers must check that it exists.
            if (xRet.elOk && xRet.enCount > 0)
            {
                foreach (var item in xRet.DataTable.AsEnumerable())
                {
                    // Dictionary.Add throws on a duplicate aapid.
                    list.Add(item.Field<int>("aapid"), (item.Field<string>("aapbez"), item.Field<string>("aapbem")));
                }

                // ExtendedProperties.Add throws if preistable is already present, so running this
                // twice on the same table fails.
                oTable.ExtendedProperties.Add("preistable", list);
            }
        }
    }
}
