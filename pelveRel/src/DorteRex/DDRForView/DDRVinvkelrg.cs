/*
 * Builds the SQL for a view of rechkk rows with bsbeltyp F or G for the active mandant, joined to
 * their kunden and adressen rows, then gives each loaded row with a blank bswaehrung a default
 * currency.
 */
using System.Data;

namespace pelveRel.DorteRex.DDRForView
{
    internal sealed class DDRVinvkelrg : DDRV000
    {
        public DDRVinvkelrg() => aSqlTabellen = new string[] { "rechkk", "kunden", "adressen" };

        protected override string fBuildSqlSelect()
        {
            string vSqlQuery =
            @"
 SELECT " + DDconst.SelectionSqlColumnExpression + @",rechkk.*, adname2,
 --CAST(0 AS bit) as xMarke,
 CAST(0 AS bit) as xDel 
 From rechkk WITH(NOLOCK)
 INNER JOIN kunden WITH(NOLOCK) ON kdnummer = bskundennr and kdmankey = bskdmankey --CheckObRichtigInSql
 INNER JOIN adressen WITH(NOLOCK) ON kunden.kdadnummer = adressen.adnummer
 WHERE bsbeltyp in('F', 'G') AND bsmankey = " + ExeStart.DDman.cAktiverMandant + @"
 and bsstbear = 0
-- Weil es noch keine Daten in bselrgstat,bselrgtyp sind, kommentier nächste Zeile komplete aus, um Daten zu Zeigen.
 and bselrgtyp > 0 and bselrgstat in('N', 'P', 'S')
 ORDER BY bsdatum, bsbelid";
            return vSqlQuery;
        }

        protected override void fTableKalkulieren(ref DataTable oTable)
        {
            if (oTable.Rows.Count > 0)
            {
                foreach (var vrow in oTable.AsEnumerable())
                {
                    // Null, empty or whitespace-only values take _ve006Waehrungskuerzel, and other
                    // rows keep their own currency.
                    vrow["bswaehrung"] = string.IsNullOrWhiteSpace(vrow.Field<string>("bswaehrung")) ? ExeStart.DDve._ve006Waehrungskuerzel : vrow["bswaehrung"];
                }
            }
        }
    }
}
