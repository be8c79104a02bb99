/*
 * Reads kundenger with columns from ael, the language text, the aelka category and an address
 * name. Both filter values go to the factory-built write object.
 */
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkundenger : DDR000
    {
        public DDRkundenger(string cFilterWert = "", string cFilterWert2 = "")
            : base("", "", "")
        {
            ecDbTabName = "kundenger";
            var oWriteInit = (IDDWriteInit)DDFactoryWrite.CreateWrite(ecDbTabName, cFilterWert, cFilterWert2);
            fInit(oWriteInit);

            this.ecSelectZusFields = @"
" + DDTabIsnull.Ael_Artyp + @",
" + DDTabIsnull.Ael_Aranummer + @",
" + DDTabIsnull.Aelsprach_Arben + @",
" + DDTabIsnull.Ael_Aelka_Kkkat + @",
" + DDTabIsnull.Adressen_Adname2 + @"
";
            this.ecSelectZusTables = "ael, adressen";
            // Left joins keep kundenger rows when a lookup is missing, and the ISNULL expressions
            // fill those columns.
            this.ecSelectZusJoin = @"
" + DDTabJoin.LeftJoin_Kundenger_Ael + @"
" + DDTabJoin.LeftJoin_Ael_Aelsprach + @"
" + DDTabJoin.LeftJoin_Kundenger_Kunden + @"
" + DDTabJoin.LeftJoin_Kunden_Adressen + @"
";
        }

        /// <summary>
        /// this("") binds to the one-string constructor, because it needs no default argument; that
        /// constructor then adds an empty second filter.
        /// </summary>
        public DDRkundenger() : this("")
        {

        }

        public DDRkundenger(string cFilterWert) : this(cFilterWert, "")
        {
        }
    }
}
