/*
 * Declares VSGPZAUS for DDW000 with a three-column key (gzlandkz, gzplzv, gzplzb) and one non-key
 * column, gzzone. Unlike most of the tables shown, it sets no ecGetNameFeld.
 */
using System.Collections.Generic;

namespace pelveRel.DDWrite.DDWTab
{
  internal sealed class DDWvsgpzaus : DDW000
  {
    public DDWvsgpzaus()
    {
      ecDbTabName = "VSGPZAUS";
      ecPrimKeyFeldName1 = "gzlandkz";
      ecPrimKeyFeldName2 = "gzplzv";
      ecPrimKeyFeldName3 = "gzplzb";
      DDtabFelderDef ddtabFelderDef = new DDtabFelderDef();
            // Key positions 1, 2 and 3 in the eighth argument follow the order of
            // ecPrimKeyFeldName1 to 3, and gzzone, outside the key, passes 0.
            ddtabFelderDef.Add("gzlandkz", new DDfeldDef("C", 3, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("gzplzv", new DDfeldDef("C", 10, 0, 0, 0, "", false, 2, -1, false, false, false, false, "", false, false, "999999", "", -1, false));
            ddtabFelderDef.Add("gzplzb", new DDfeldDef("C", 10, 0, 0, 0, "", false, 3, -1, false, false, false, false, "", false, false, "999999", "", -1, false));
            ddtabFelderDef.Add("gzzone", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "99", "", -1, false));
      this.eFelder = ddtabFelderDef;
      this.elBerNichtDefiniert = true;
      this.fInit();
    }
  }
}
