/*
 * Reads testbest with tbsatzid as the first primary key field, adds ael and kobea columns, and
 * takes arintrast from ael.
 */
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRtestbest : DDR000
    {
        // The factory applies the article filter through the write class it hands to fInit.
        public DDRtestbest(string cFilterWert) : this() { }

        public DDRtestbest()
            : base("", "", "")
        {
            ecDbTabName = "testbest";
            ecPrimKeyFeldName1 = "tbsatzid";
            var oWriteInit = (IDDWriteInit)DDFactoryWrite.CreateWrite(ecDbTabName, "", "");
            fInit(oWriteInit);

            this.ecSelectZusFields = @"
" + DDTabIsnull.Kobea_KobnamePlus + @",
" + DDTabIsnull.Ael_ArtypAranummer + @",
" + DDTabIsnull.Ael_Arben + @",
" + DDTabIsnull.Ael_Ardez + @",
arintrast
";
            this.ecSelectZusTables = "ael";
            // ael is an inner join, so testbest rows without an ael row are dropped; kobea is a
            // left join whose gap the Kobea_KobnamePlus expression fills.
            this.ecSelectZusJoin = @"
" + DDTabJoin.InnerJoin_Testbest_Ael + @" 
" + DDTabJoin.LeftJoin_Testbest_Kobea + @"
";
        }
    }
}
