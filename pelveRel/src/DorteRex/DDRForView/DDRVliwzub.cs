/*
 * Searches kowzub for the second search term in kowztext or kowzkey, limited to kowzmankey =
 * cWerkstattZub and ordered by kowzkey.
 */
using System.Linq;

namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>Funktionale Zubehöre</summary>
    internal sealed class DDRVliwzub : DDRV000
    {
        /// <summary>Konstruktor(en).</summary>
        public DDRVliwzub()
        {
            aSqlTabellen = new string[]
            {
                "kowzub"
            };
        }

        /// <summary>Liefert fBuildSqlSelect.</summary>
        protected override string fBuildSqlSelect()
        {
            // zweiten Begriff ohne Typenfkt. und Wildcard, sonst stimmen die Argumente nicht
            string suchbegriff = ecSuchBegriffe.Count() >= 2 ? ecSuchBegriffe[1] : "*";
            // Both SqlWhere conditions use the same term and sit inside one pair of brackets, so
            // the OR stays together and the kowzmankey condition applies to both alternatives.
            string strSqlsuchbegriff = "WHERE (" + SqlFuncString.SqlWhere(suchbegriff, "kowztext", false, true, false, false, true) + @"
                                 OR " + SqlFuncString.SqlWhere(suchbegriff, "kowzkey", false, true, false, false, true) + @")
                                 AND kowzmankey = " + ExeStart.DDman.cWerkstattZub;

            string ret = @"
SELECT 
kowzkey,
kowztext
FROM kowzub WITH(NOLOCK)
" + strSqlsuchbegriff + @"
ORDER BY kowzkey";

            return ret;
        }
    }
}
