/*
 * Reads kunden with address columns from adressen and offers a single-row lookup by number and
 * manKey.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkunden : DDR000
    {
        public DDRkunden()
            : base("", "", "")
        {
            ecDbTabName = "kunden";
            fInit(new DDWkunden());
            this.ecSelectZusFields = "adname1, adname2, adname3, adstrasse, adlandkz, adplz, adort, adland";
            this.ecSelectZusTables = "adressen";
            this.ecSelectZusJoin = DDTabJoin.InnerJoin_Kunden_Adressen;
        }

        /// <summary>
        /// A manKey of 0 falls back to enManKeyWert, so SelectRow(1234) looks up number 1234 under
        /// the instance's own key. On success the first returned row is wrapped with a true flag;
        /// otherwise the error result is converted into a DDretRow.
        /// </summary>
        public DDretRow SelectRow(int kdNummer, int manKey = 0)
        {
            var nManKey = manKey == 0 ? enManKeyWert : manKey;
            var retVal = fSelectRow(new DDprimKey(eFelder, kdNummer, nManKey));
            DDretRow retSao;
            if (retVal.elOk)
            {
                System.Data.DataRow row = retVal.fGetTopOne();
                retSao = new DDretRow(true, row);
            }
            else
            {
                retSao = retVal.ErrorToRetRow();
            }
            return retSao;
        }
    }
}
