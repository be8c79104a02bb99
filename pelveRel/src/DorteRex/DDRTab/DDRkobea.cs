/*
 * Sets up the reader for the kobea table: it creates and initialises its writer with the optional
 * filter argument, and adds extra vebild columns and a left join. Dialog queries are limited to
 * rows where kobarchiv is 0.
 */
using pelveRel.DDFactory;
using pelveRel.Linq;

namespace pelveRel.DorteRex.DDRTab
{
#pragma warning disable S101
    internal sealed class DDRkobea : DDR000
#pragma warning restore S101
    {
        public DDRkobea(string cFilterNurKassierer = "") : base("", "", "")
        {
            // ==== Grunddaten ====
            ecDbTabName = "kobea";
            IDDWriteInit DDWobj = (IDDWriteInit)DDFactoryWrite.CreateWrite(ecDbTabName, cFilterNurKassierer);
            fInit(DDWobj);

            // ==== erweiterte Felder ====
            ecSelectZusFields = DDTabIsnull.Vebild_Felder;
            ecSelectZusTables = "vebild";

            // ==== erweiterte Join ====
            ecSelectZusJoin = DDTabJoin.LeftJoin_Kobea_Vebild;

            // ==== Filter nur im Dialog ====
            ecZusatzFilterNurImDialogWhere = "kobarchiv = 0";

            // ==== erweiterte Filter ====
            if (ExeStart.DDve._ve334AlleMandantenBearbeiter)
            {
                // Wrapping the space-free list in commas makes LIKE match whole entries: "1, 2"
                // becomes ",1,2," and matches "%,2,%". An empty kobmanfilter also passes.
                ecZusatzFilterNurImDialogWhere += @" AND (',' + REPLACE(kobmanfilter, ' ' , '') + ',' like '%," + ExeStart.DDman.cAktiverMandant + @",%' OR kobmanfilter = '')";
            }
        }

        public DDRkobea() : this("")
        {
        }
    }
}
