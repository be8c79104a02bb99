/*
 * Supplies the AELMERK table layout to DDW000 in the same order: table name, a two-part key list,
 * a field map stored in eFelder, then fInit. The key string names ammidnr and ammkz, whose entries
 * carry 1 and 2 as their eighth argument while the others carry 0. ammtext is the only M entry in
 * these classes and passes -1 as its second argument. ammwert passes 254, the largest value there.
 */
using dnI18n;
using zaldeTra;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWaelmerk : DDW000
    {       
        public DDWaelmerk()
        {
            ecDbTabName      = "AELMERK" ;
            // No ecManKeyFeldName or enManKeyWert is set, so every entry passes -1 as its ninth
            // argument, unlike anlort's aomankey.
            ecPrimKeyFeldName1 = "ammidnr,ammkz" ;



            DDtabFelderDef d = new DDtabFelderDef()
            {
                ["ammidnr"]                 = new DDfeldDef("I",   0,    0,   0,    0,  ""   , false,   1, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["ammkz"]                   = new DDfeldDef("C",  50,    0,   0,    0,  ""   , false,   2, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["ammwert"]                 = new DDfeldDef("C", 254,    0,   0,    0,  ""   , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["ammtext"]                 = new DDfeldDef("M",  -1,    0,   0,    0,  ""   , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["ammorder"]                = new DDfeldDef("I",   0,    0,   0,    0,  ""   , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["ammkzinter"]              = new DDfeldDef("C",  50,    0,   0,    0,  ""   , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["amschild"]                = new DDfeldDef("I",   0,    0,   0,    0,  ""   , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["amschildnr"]              = new DDfeldDef("I",   0,    0,   0,    0,  ""   , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["ammsource"]               = new DDfeldDef("C",   3,    0,   0,    0,  ""   , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
                ["updtime"]                 = new DDfeldDef("D",   0,    0,   0,    0,  ""   , false,   0, -1, false, false, false, false, "", false, false, "", "", -1)
            };

            eFelder = d;
        

            fInit();
        }			
    }
}
