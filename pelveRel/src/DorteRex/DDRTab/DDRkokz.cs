/*
 * Sets up the reader for table kokz and passes the filter value to the factory-built write object;
 * the parameterless form uses "1" as that value.
 */
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkokz : DDR000
    {
        public DDRkokz(string cFilterWert)
            : base("", "", "")
        {
            ecDbTabName = "kokz";
            var oWriteInit = (IDDWriteInit)DDFactoryWrite.CreateWrite(ecDbTabName, cFilterWert, "");
            fInit(oWriteInit);
        }

        public DDRkokz() : this("1")
        {

        }
    }
}
