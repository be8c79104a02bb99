/*
 * Describes rechkp with the same key, name expression and columns as bestkp, taking eFelder from a
 * new DDWbestkp before calling fInit.
 */
using dnI18n;
using garraTro;
using zaldeTra;
using pelveRel;
using priteTor;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWrechkp : DDW000
    {
        public DDWrechkp()
        {
            ecDbTabName = "rechkp";
            ecPrimKeyFeldName1 = "xsatzid";
            ecGetNameFeld = "CAST(xsatzid as VARCHAR(15))";
            eFelder =  new DDWbestkp().eFelder;              
            fInit();
        }
    }
}
