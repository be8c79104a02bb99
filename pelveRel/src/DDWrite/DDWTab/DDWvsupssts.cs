/*
 * Declares VSUPSSTS for DDW000 in the same shape as VSUPSSTD: the key ustsgew and five "N"
 * columns, ustszone1 to ustszone5. The table name, key, name expression and field set are assigned
 * before elBerNichtDefiniert and the final fInit call.
 */
using System.Collections.Generic;

namespace pelveRel.DDWrite.DDWTab
{
  internal sealed class DDWvsupssts : DDW000
  {
    public DDWvsupssts()
    {
      ecDbTabName = "VSUPSSTS";
      ecPrimKeyFeldName1 = "ustsgew";
      ecGetNameFeld = "CAST(ustsgew as VARCHAR(15))";
      DDtabFelderDef ddtabFelderDef = new DDtabFelderDef();
            // Apart from the column prefix, this key differs from the one in VSUPSSTD only in its
            // seventeenth argument, "999999.99" instead of "99999.99".
            ddtabFelderDef.Add("ustsgew", new DDfeldDef("N", 15, 2, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("ustszone1", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("ustszone2", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("ustszone3", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("ustszone4", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("ustszone5", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
      this.eFelder = ddtabFelderDef;
      this.elBerNichtDefiniert = true;
      // fInit runs after elBerNichtDefiniert is set, so both the field set and the flag are in
      // place when it runs.
      this.fInit();
    }
  }
}
