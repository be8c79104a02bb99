/*
 * Describes the rechkk table with key bsbelid, reusing the column definitions of a newly built
 * DDWbestkk, then calls fInit.
 */
using dnI18n;
using garraTro;
using zaldeTra;
using pelveRel;
using priteTor;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWrechkk : DDW000
    {
        public DDWrechkk()
        {
            ecDbTabName = "rechkk";
            ecPrimKeyFeldName1 = "bsbelid";
            eFelder = new DDWbestkk().eFelder;             
            fInit();
        }
    }
}
