/*
 * Configures the reader for kovaraut with a factory-built write object that receives the filter
 * value, and adds aranummer, arben and aridnr from ael.
 */
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkovaraut : DDR000
    {
        public DDRkovaraut(string cFilterWert = "")
            : base("", "", "")
        {
            ecDbTabName = "kovaraut";
            var oWriteInit = (IDDWriteInit)DDFactoryWrite.CreateWrite(ecDbTabName, cFilterWert, "");
            fInit(oWriteInit);

            this.ecSelectZusFields = "aranummer, arben, aridnr";
            this.ecSelectZusTables = "ael";
            // An inner join, so kovaraut rows without a matching ael row are dropped.
            this.ecSelectZusJoin = DDTabJoin.InnerJoin_Kovaraut_Ael;
        }

        public DDRkovaraut() : this("")
        {
        }
    }
}
