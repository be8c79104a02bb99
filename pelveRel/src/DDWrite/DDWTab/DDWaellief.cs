/*
 * Describes the aellief table for the inherited DDW000 members: table name, a two-column primary
 * key, the almankey column and its value, a name expression and three integer fields, then calls
 * fInit.
 */
using ExeStart;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWaellief : DDW000
    {
        public DDWaellief()
        {
            ecDbTabName = "aellief";
            ecPrimKeyFeldName1 = "alidnr";
            ecPrimKeyFeldName2 = "allnummer";
            ecManKeyFeldName = "almankey";
            // Must be set before the field list is built, because the almankey definition reads
            // enManKeyWert at that point.
            enManKeyWert = ExeStart.DDman.nLief;
            ecGetNameFeld = "CAST(allnummer as varchar(10))";
            DDtabFelderDef oFelder = new DDtabFelderDef
            {
              { "alidnr", new DDfeldDef("I",0,0, 0,0,"NE",false,1,-1,false,false,false,false,"",false,false,"","",-1,false)},
              { "allnummer", new DDfeldDef("I",0,0, 0,0,"NE",false,2,-1,false,false,false,false,"",false,false,"","",-1,false)},
              { "almankey", new DDfeldDef("I",0,0, 0,0,"GG0",false,3,enManKeyWert,false,false,false,false,"",false,false,"","",-1,false)}
            };
            eFelder = oFelder;
            fInit();
        }
    }
}
