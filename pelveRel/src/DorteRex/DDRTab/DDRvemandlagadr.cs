/*
 * Reads vemandlagadr with the address name and place and the kovart text; both the lager and
 * mankey values go to the factory-built write object.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRvemandlagadr : DDR000
    {
        public DDRvemandlagadr() : this("", "")
        {
        }
        /// <summary>
        /// A single argument is taken as the mankey, not the lager; the lager stays empty.
        /// </summary>
        public DDRvemandlagadr(string mankey) : this("", mankey)
        {

        }
        public DDRvemandlagadr(string lager, string mankey)
            : base("", "", "")
        {
            ecDbTabName = "vemandlagadr";
            var oWriteInit = (IDDWriteInit)DDFactoryWrite.CreateWrite(ecDbTabName, lager, mankey);
            fInit(oWriteInit);
            ecSelectZusFields = DDTabIsnull.Adressen_Adname2 + @", " + DDTabIsnull.Adressen_Adort + @", ISNULL(kovart.kotext, '') as kotext";
            // These are inner joins, so rows are dropped when the adressen entry or the kovart
            // entry under DDman.nVersandArt is missing.
            ecSelectZusJoin = @"inner join adressen with(nolock) on adnummer = vallagadr " + $@"inner join kovart with(nolock) on kovnummer = vallagvart and kovmankey = {ExeStart.DDman.nVersandArt}";
            ecSelectZusTables = "adressen, kovart";
        }
    }
}
