/*
 * Supplies the anlort table layout to DDW000 and, unlike the other two classes, also sets
 * ecManKeyFeldName and enManKeyWert before building the field map.
 */
using dnI18n;
using zaldeTra;

namespace pelveRel.DDWrite.DDWTab
{
	internal sealed class DDWanlort : DDW000
    {   
        public DDWanlort()
        {
          ecDbTabName      = "anlort"  ;
          ecPrimKeyFeldName1 = "aoort"   ;
          ecManKeyFeldName = "aomankey"  ;
          // Read when the constructor runs, and assigned before the map is built so that
          // aomankey's entry receives this value as its ninth argument in place of -1.
          enManKeyWert     = ExeStart.DDman.nAktiverMandant   ;

          // aoort and aobez pass "NE" as the sixth argument and aomankey passes "GG0". aoadnummer
          // is the only entry with a non-empty fourteenth argument.
          DDtabFelderDef d = new DDtabFelderDef()
          {
            ["aoort"]                   = new DDfeldDef("C",  10,    0 ,  0,   0,   "NE"   , false,   1, -1, false, false, false, false, "", false, false, "", "", -1) ,
            ["aomankey"]                = new DDfeldDef("I",   0,    0 ,  0,   0,   "GG0"  , false,   2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1) ,
            ["aobez"]                   = new DDfeldDef("C",  30,    0 ,  0,   0,   "NE"   , false,   0, -1, false, false, false, false, "", false, false, "", "", -1) ,
            ["aoadnummer"]              = new DDfeldDef("I",   0,    0 ,  0,   0,   ""     , false,   0, -1, false, false, false, false, "adressen", false, false, "", "", -1)
          };

          eFelder = d;

          elBerEdit_Main = ExeStart.DDvbkenn._vb_eort;

          fInit();
        }	
    }
}
