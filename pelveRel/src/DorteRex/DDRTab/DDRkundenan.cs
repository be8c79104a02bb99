/*
 * Reads kundenan and replaces the referenced-row query with one that joins adressen and sorts by
 * krlfdnr.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkundenan : DDR000
    {
        public DDRkundenan()
            : base("", "", "")
        {
            ecDbTabName = "kundenan";
            fInit(new DDWkundenan());
        }

        internal override DDretDataTable fSelectRefRows(DDprimKey oPrimKey, string cTabAlias = "")
        {
            // The WHERE text is built from the primary key values through fFieldsToWhere, and the
            // inner join drops rows that have no address.
            string cWhere = DDsql.fFieldsToWhere(eFelder, oPrimKey);
            string cCmd = @"
SELECT *
FROM " + ecDbTabName + @" WITH(NOLOCK)
" + DDTabJoin.InnerJoin_Kundenan_Adressen + @"
WHERE " + cWhere + @"
ORDER by krlfdnr";

            return fSelect(cCmd, cTabAlias, false);
        }
    }
}
