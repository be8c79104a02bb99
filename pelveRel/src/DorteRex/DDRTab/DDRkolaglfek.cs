/*
 * Configures the reader for kolaglfek with a factory-built write object that receives the filter
 * value, and adds aranummer, arben and aridnr from ael.
 */
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkolaglfek : DDR000
    {
        public DDRkolaglfek(string cFilterWert = "") 
            : base("", "", "")
        {
            ecDbTabName = "kolaglfek";
            var oWriteInit = (IDDWriteInit)DDFactoryWrite.CreateWrite(ecDbTabName, cFilterWert, "");
            fInit(oWriteInit);
            this.ecSelectZusFields = "aranummer, arben, aridnr";
            this.ecSelectZusTables = "ael";
            // An inner join, so kolaglfek rows without a matching ael row are left out.
            this.ecSelectZusJoin = DDTabJoin.InnerJoin_Kolaglfek_Ael;
        }

        public DDRkolaglfek() : this("")
        {

        }
    }
}
