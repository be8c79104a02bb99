/*
 * Reads provstab through a factory-built write object and adds columns from ael using the
 * Ael_ArtypAranummer expression and the LeftJoin_Provstab_Ael join.
 */
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRprovstab : DDR000
    {
        public DDRprovstab()
            : base("", "", "")
        {
            ecDbTabName = "provstab";
            var oWriteInit = (IDDWriteInit)DDFactoryWrite.CreateWrite(ecDbTabName, "", "");
            fInit(oWriteInit);
            ecSelectZusFields = DDTabIsnull.Ael_ArtypAranummer;
            ecSelectZusTables = "ael, fffelder";
            ecSelectZusJoin = DDTabJoin.LeftJoin_Provstab_Ael;
        }
    }
}
