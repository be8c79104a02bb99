/*
 * Reads kdartnum rows with article type and number, article text and address name from joined
 * tables.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkdartnum : DDR000
    {
        public DDRkdartnum(string cFilterWert = "")
            : base("")
        {
            // Meta-Laden (Read)
            this.ecDbTabName = "kdartnum";

            // The filter value goes only to the write object from the factory; this class sets no
            // filter of its own.
            IDDWriteInit oDDWrite = (IDDWriteInit)DDFactoryWrite.CreateWrite(this.ecDbTabName, cFilterWert);

            //Meta-Lesen (Eigenschaften von VD/WD)
            this.fInit(oDDWrite);

            this.ecSelectZusFields = DDTabIsnull.Ael_ArtypAranummer + ", arben, " + DDTabIsnull.Adressen_Adname2;
            this.ecSelectZusTables = "ael, adressen, fffelder";
            this.ecSelectZusJoin = @"
" + DDTabJoin.InnerJoin_Kdartnum_Ael + @"
" + DDTabJoin.LeftJoin_Kdartnum_Kunden + @"
" + DDTabJoin.InnerJoin_Kunden_Adressen;
        }

        public DDRkdartnum() : this("") { }

    }
}
