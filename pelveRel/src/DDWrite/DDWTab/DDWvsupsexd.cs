/*
 * Describes VSUPSEXD for DDW000: the "N" key uexdgew followed by seven "N" columns, uexdzone1 to
 * uexdzone7, each passing 15 and 2 as its second and third arguments. The set is built and stored
 * in eFelder, elBerNichtDefiniert is set to true, and fInit runs last.
 */
using System.Collections.Generic;

namespace pelveRel.DDWrite.DDWTab
{
  internal sealed class DDWvsupsexd : DDW000
  {
    public DDWvsupsexd()
    {
      ecDbTabName = "VSUPSEXD";
      ecPrimKeyFeldName1 = "uexdgew";
      // The SQL name expression casts the numeric key to VARCHAR(15), which gives a text form of
      // uexdgew.
      ecGetNameFeld = "CAST(uexdgew as VARCHAR(15))";
      DDtabFelderDef ddtabFelderDef = new DDtabFelderDef();
            // uexdgew alone passes 1 in the eighth argument, matching ecPrimKeyFeldName1. Its
            // seventeenth argument, "99999.99", is one digit shorter than the "999999.99" of the
            // zone columns.
            ddtabFelderDef.Add("uexdgew", new DDfeldDef("N", 15, 2, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "99999.99", "", -1, false));
            ddtabFelderDef.Add("uexdzone1", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexdzone2", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexdzone3", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexdzone4", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexdzone5", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexdzone6", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexdzone7", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
      this.eFelder = ddtabFelderDef;
      this.elBerNichtDefiniert = true;
      this.fInit();
    }
  }
}
