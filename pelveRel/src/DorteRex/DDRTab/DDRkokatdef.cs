/*
 * Reads kokatdef using a writer from the factory with no filter values, and adds katext from
 * kokatar through a join.
 */
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkokatdef : DDR000
    {
        public DDRkokatdef() : base()
        {
            ecDbTabName = "kokatdef";
            var oDDWrite = (IDDWriteInit)DDFactoryWrite.CreateWrite(ecDbTabName, "", "");
            fInit(oDDWrite);
            ecSelectZusFields = "katext";
            ecSelectZusTables = "kokatar";
            ecSelectZusJoin = DDTabJoin.LeftJoin_Kokatdef_Kokatar;
        }
    }
}
