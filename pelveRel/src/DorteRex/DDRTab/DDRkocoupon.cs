/*
 * Reads kocoupon using a writer from the factory, which receives the optional filter value. It
 * adds aranummer, arben and aridnr from ael through an inner join.
 */
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkocoupon : DDR000
    {
        public DDRkocoupon(string cFilterWert = "") : base()
        {
            ecDbTabName = "kocoupon";
            var oDDWrite = (IDDWriteInit)DDFactoryWrite.CreateWrite(ecDbTabName, cFilterWert, "");
            fInit(oDDWrite);
            ecSelectZusFields = "aranummer, arben, aridnr";
            ecSelectZusTables = "ael";
            ecSelectZusJoin = DDTabJoin.InnerJoin_Kocoupon_Ael;
        }

        /// <summary>
        /// A call without arguments binds to this constructor rather than the one with the optional
        /// parameter, and it forwards an empty filter.
        /// </summary>
        public DDRkocoupon() : this("")
        {
        }
    }
}
