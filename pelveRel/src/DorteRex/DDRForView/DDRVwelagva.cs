/*
 * Reads the webestlp positions with status 'W' and a non-blank container id for the active
 * mandant. Each position is joined to its ael article, and rows are sorted by container, document
 * number and position.
 */
using pelveRel.DorteRex;

namespace pelveRel.DorteRex.DDRForView
{
    internal sealed class DDRVwelagva : DDRV000
    {
        public DDRVwelagva() => aSqlTabellen = new string[] { "webestlp" , "ael"};
        /// <summary>
        /// This overrides fBuildAndSelect directly. It uses no search terms and returns the read
        /// result as it is.
        /// </summary>
        protected override DDretDataTable fBuildAndSelect()
        {
            string sqlSelect = $@"
SELECT lpid, lpliefnr, lpbelid, lpbelnr, lpposnr, lpidnr, lplager, lpmgist, lplago1, lpcontid,
arben, ardez, areancode, {DDTabIsnull.Ael_ArtypAranummer}
FROM webestlp WITH(NOLOCK)
INNER JOIN ael WITH(NOLOCK) ON aridnr = lpidnr
WHERE lpcontid > ' '
AND lpstatus = 'W'
AND lpmankey = {ExeStart.DDman.nAktiverMandant} 
ORDER BY lpcontid, lpbelnr, lpposnr";

            DDretDataTable table = DDRFreeSelect.bSuchToDataTable(sqlSelect, "");
            return table;
        }
    }
}
