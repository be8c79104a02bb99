/*
 * Reads vepprun with aapbez and aapbem from veprpar; the inner join on aapid = aupid and equal
 * mankeys drops vepprun rows that have no veprpar match.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRvepprun : DDR000
    {
        public DDRvepprun()
            : base("", "", "")
        {
            ecDbTabName = "vepprun";
            fInit(new DDWvepprun());
            this.ecSelectZusFields = "aapbez, aapbem";
            this.ecSelectZusTables = "veprpar";
            this.ecSelectZusJoin = " inner join veprpar on aapid = aupid and aamankey = aumankey";
        }
    }
}
