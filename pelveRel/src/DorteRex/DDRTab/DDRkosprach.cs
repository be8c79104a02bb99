/*
 * Reads KOSPRACH. GetActivatedLanguageMarks opens a Db context and returns the Kennzeichen of each
 * KategorienArtikelSprachen entry with an Id above zero, ordered by Id. It can put the no-entry
 * resource text first.
 */
using pelveRel.MentionDbContext;
using System.Collections.Generic;
using System.Linq;
using dnI18n.Properties;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkosprach : DDR000
    {
        public DDRkosprach() : base()
        {
            ecDbTabName = "KOSPRACH";
            fInit(new DDWrite.DDWTab.DDWkosprach());
        }

        internal static IEnumerable<string> GetActivatedLanguageMarks(bool mitKeineAngabe = false)
        {
            using (var db = new Db(false))
            {
                var marken = new List<string>();
                if (mitKeineAngabe)
                {
                    marken.Add(Resources._tcbkeineangabe); // wird später gebraucht, um vorhandene Einträge entsprechend anzupassen
                }
                // AddRange enumerates the query right away, before the context is disposed, so the
                // returned list stays usable afterwards.
                marken.AddRange(db.KategorienArtikelSprachen
                    .Where(spr => spr.Id > 0)
                    .OrderBy(spr => spr.Id)
                    .Select(spr => spr.Kennzeichen)
                );
                return marken;
            }
        }
    }
}
