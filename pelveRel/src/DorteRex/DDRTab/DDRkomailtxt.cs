/*
 * Reads KOMAILTXT. On the first calculation of a table, it stores the active language marks on the
 * table and as the mtsprach choice list, with the no-entry resource text first. It then shows that
 * no-entry text in every row whose mtsprach is blank.
 */
using pelveRel.Linq;
using pelveRel.DDWrite.DDWTab;
using dnI18n;
using System.Collections.Generic;
using System.Data;
using dnI18n.Properties;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkomailtxt : DDR000
    {
        public DDRkomailtxt() : base()
        {
            ecDbTabName = "KOMAILTXT";
            fInit(new DDWkomailtxt());
        }

        public override void fTableKalkulieren(DataTable oTable)
        {
            // The property also acts as a once-per-table guard, so the language query and the
            // choice-list assignment run only on the first call.
            if (!oTable.ExtendedProperties.ContainsKey("EXTPROP_TABLE_ZUSLISTE"))
            {
                var lstLanguages = DDRkosprach.GetActivatedLanguageMarks(true);
                oTable.ExtendedProperties.Add("EXTPROP_TABLE_ZUSLISTE", lstLanguages);
                ((Dictionary<string, DDfeldDef>)eFelder)["mtsprach"].eStrList = new DDcbxList(lstLanguages);
            }
            // This line runs on every call, so blank mtsprach values are replaced even when the
            // list was already set.
            oTable.ReplaceAll(setRow => setRow.SetField("mtsprach", Resources._tcbkeineangabe), whereRow => string.IsNullOrWhiteSpace(whereRow.Field<string>("mtsprach")));
        }
    }
}
