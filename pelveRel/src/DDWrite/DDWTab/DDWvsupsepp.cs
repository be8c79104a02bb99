/*
 * Defines VSUPSEPP for DDW000 as a table keyed by ueppgew with six "N" columns, ueppzone1 to
 * ueppzone6. The field set is stored in eFelder before elBerNichtDefiniert is set to true and
 * fInit is called.
 */
using System.Collections.Generic;

namespace pelveRel.DDWrite.DDWTab
{
  internal sealed class DDWvsupsepp : DDW000
  {
    public DDWvsupsepp()
    {
      ecDbTabName = "VSUPSEPP";
      ecPrimKeyFeldName1 = "ueppgew";
      ecGetNameFeld = "CAST(ueppgew as VARCHAR(15))";
      DDtabFelderDef ddtabFelderDef = new DDtabFelderDef();
            // This key column is the only one in the tables shown that passes "NE" in the sixth
            // argument instead of an empty string.
            ddtabFelderDef.Add("ueppgew", new DDfeldDef("N", 15, 2, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "99999.99", "", -1, false));
            ddtabFelderDef.Add("ueppzone1", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("ueppzone2", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            // ueppzone6 is added between ueppzone2 and ueppzone3, so the field set holds the zones
            // in the order 1, 2, 6, 3, 4, 5.
            ddtabFelderDef.Add("ueppzone6", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("ueppzone3", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("ueppzone4", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("ueppzone5", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
      this.eFelder = ddtabFelderDef;
      this.elBerNichtDefiniert = true;
      this.fInit();
    }
  }
}
