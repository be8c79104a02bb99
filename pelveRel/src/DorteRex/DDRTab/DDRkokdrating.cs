/*
 * Reads with rows ordered by krttyp and then krtwert2 descending, and registers the kokdrating
 * writer.
 */
namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkokdrating : DDR000
    {
        public DDRkokdrating() : this("0")
        {

        }
        public DDRkokdrating(string mankeyParameter) : base()
        {
            ecOrderByFelder = "krttyp, krtwert2 DESC";
            fInit(new DDWrite.DDWTab.DDWkokdrating());
        }
    }
}
