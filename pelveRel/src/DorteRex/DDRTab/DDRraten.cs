/*
 * Reads raten with a constant decimal trapreisa of 0 and a display name of raanzrat, a colon and
 * raaufschl, so a raanzrat of 6 gives text starting with '6: '.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRraten : DDR000
    {
        public DDRraten() : base("", "", "")
        {
            this.ecDbTabName = "raten";
            this.ecSelectZusFields = @"CAST(0 AS decimal(15)) AS trapreisa";
            this.ecGetNameFeld = "CAST(raanzrat as varchar(10)) + ': ' + CAST(raaufschl as varchar(10))";
            fInit(new DDWraten());
        }
    }
}
