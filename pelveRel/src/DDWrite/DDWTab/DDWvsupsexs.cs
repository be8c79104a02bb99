/*
 * Declares VSUPSEXS for DDW000: the key uexsgew plus four "N" columns, uexszone1 to uexszone4,
 * each passing 15 and 2. They are stored in eFelder before elBerNichtDefiniert is set to true and
 * fInit is called last.
 */
using System.Collections.Generic;

namespace pelveRel.DDWrite.DDWTab
{
  internal sealed class DDWvsupsexs : DDW000
  {
    public DDWvsupsexs()
    {
      ecDbTabName = "VSUPSEXS";
      ecPrimKeyFeldName1 = "uexsgew";
      ecGetNameFeld = "CAST(uexsgew as VARCHAR(15))";
      DDtabFelderDef ddtabFelderDef = new DDtabFelderDef();
            // The key's seventeenth argument here is "999999.99", the same as the zone columns,
            // whereas most of the weight-keyed tables shown give their key "99999.99".
            ddtabFelderDef.Add("uexsgew", new DDfeldDef("N", 15, 2, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexszone1", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexszone2", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexszone3", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexszone4", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
      this.eFelder = ddtabFelderDef;
      this.elBerNichtDefiniert = true;
      this.fInit();
    }
  }
}
