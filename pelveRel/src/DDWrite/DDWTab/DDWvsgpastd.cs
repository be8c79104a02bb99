/*
 * Registers the VSGPASTD table layout with the DDW000 base: one key column, gpadgew, and two
 * further columns. The table name, key, name expression and field set are all assigned before
 * fInit is called.
 */
using System.Collections.Generic;

namespace pelveRel.DDWrite.DDWTab
{
  internal sealed class DDWvsgpastd : DDW000
  {
    public DDWvsgpastd()
    {
      ecDbTabName = "VSGPASTD";
      ecPrimKeyFeldName1 = "gpadgew";
      // The SQL expression casts the key to VARCHAR(15), which gives a text form of the numeric
      // gpadgew.
      ecGetNameFeld = "CAST(gpadgew as VARCHAR(15))";
      DDtabFelderDef ddtabFelderDef = new DDtabFelderDef();
            ddtabFelderDef.Add("gpadgew", new DDfeldDef("N", 15, 2, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "99999.99", "", -1, false));
            ddtabFelderDef.Add("gpadgeb", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("gpadeinh", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
      this.eFelder = ddtabFelderDef;
      this.elBerNichtDefiniert = true;
      this.fInit();
    }
  }
}
