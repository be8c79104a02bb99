/*
 * Declares VSUPSZON for DDW000 with the "I" key uzplz, an "I" column uzzone and an "L" column
 * uzaugb. fInit is called once all settings are assigned.
 */
using System.Collections.Generic;

namespace pelveRel.DDWrite.DDWTab
{
  internal sealed class DDWvsupszon : DDW000
  {
    public DDWvsupszon()
    {
      ecDbTabName = "VSUPSZON";
      ecPrimKeyFeldName1 = "uzplz";
      ecGetNameFeld = "CAST(uzplz as VARCHAR(15))";
      DDtabFelderDef ddtabFelderDef = new DDtabFelderDef();
            ddtabFelderDef.Add("uzplz", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "99999", "", -1, false));
            ddtabFelderDef.Add("uzzone", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // uzaugb is the only "L" column in the tables shown, and like the "I" columns it
            // passes 0 as its second and third arguments.
            ddtabFelderDef.Add("uzaugb", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
      this.eFelder = ddtabFelderDef;
      this.elBerNichtDefiniert = true;
      this.fInit();
    }
  }
}
