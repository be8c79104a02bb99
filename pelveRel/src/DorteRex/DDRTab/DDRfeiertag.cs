/*
 * Reads the feiertag table and lists its general entries.
 */
using pelveRel.DDFactory;
using dnI18n;
using zaldeTra;
using pelveRel.DDWrite.DDWTab;
using pelveRel.DorteRex.DDRTab;

namespace pelveRel.DorteRex.DDRTab
{
    //Feiertage u. ä., kalendarischer Kontext
    internal sealed class DDRfeiertag : DDR000, IFeiertag
    {
        public DDRfeiertag()
            : base("")
        {
            // Meta-Laden (Read)
            this.ecDbTabName = "feiertag";    // Feiertage

            //Meta-Lesen (Eigenschaften von VD/WD)
            this.fInit(new DDWfeiertag());
        }

        public DDretDataTable GetFeiertage()
        {
            // Selects only rows whose flandkz, fplzvon and fplzbis are all empty; the query itself
            // has no mandant condition and ignores this instance's filters.
            string query = @"SELECT * 
FROM feiertag WITH(NOLOCK)
WHERE flandkz = '' and fplzvon = '' and fplzbis = ''";

            DDretDataTable ret = DDRFreeSelect.bSuchToDataTable(query, "");
            return ret;
        }
    }
}
