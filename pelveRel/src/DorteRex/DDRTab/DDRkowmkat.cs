/*
 * Reads kowmkat through a factory-built write object and sets wmarchiv = 0 as its
 * ecZusatzFilterNurImDialogWhere condition.
 */
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkowmkat : DDR000
    {
        public DDRkowmkat()
            : base("", "", "")
        {
            ecDbTabName = "kowmkat";
            var oWriteInit = (IDDWriteInit)DDFactoryWrite.CreateWrite(ecDbTabName, "", "");
            fInit(oWriteInit);
            this.ecZusatzFilterNurImDialogWhere = "wmarchiv = 0";
        }
    }
}
