/*
 * Describes VSGPTAUS for DDW000 as a three-part key (gtlandkz, gtzone, gtgewicht) plus one value
 * column, gtbetrag. The finished field set goes into eFelder before fInit runs.
 */
using System.Collections.Generic;

namespace pelveRel.DDWrite.DDWTab
{
  internal sealed class DDWvsgptaus : DDW000
  {
    public DDWvsgptaus()
    {
      ecDbTabName = "VSGPTAUS";
      ecPrimKeyFeldName1 = "gtlandkz";
      ecPrimKeyFeldName2 = "gtzone";
      ecPrimKeyFeldName3 = "gtgewicht";
      ecGetNameFeld = "gtlandkz";
      DDtabFelderDef ddtabFelderDef = new DDtabFelderDef();
            // The eighth argument counts 1, 2 and 3 across the key columns, in the same order as
            // ecPrimKeyFeldName1 to 3; gtbetrag passes 0 there.
            ddtabFelderDef.Add("gtlandkz", new DDfeldDef("C", 3, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("gtzone", new DDfeldDef("I", 0, 0, 0, 0, "", false, 2, -1, false, false, false, false, "", false, false, "99", "", -1, false));
            ddtabFelderDef.Add("gtgewicht", new DDfeldDef("N", 15, 2, 0, 0, "", false, 3, -1, false, false, false, false, "", false, false, "999.99", "", -1, false));
            ddtabFelderDef.Add("gtbetrag", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "9999999.99", "", -1, false));
      this.eFelder = ddtabFelderDef;
      this.elBerNichtDefiniert = true;
      this.fInit();
    }
  }
}
