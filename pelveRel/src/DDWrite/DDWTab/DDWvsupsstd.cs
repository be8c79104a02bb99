/*
 * Declares VSUPSSTD for DDW000 with the key ustdgew and five "N" columns, ustdzone1 to ustdzone5.
 * The constructor assigns the table name, key, name expression and field set, sets
 * elBerNichtDefiniert to true, and calls fInit last so that it sees all of them.
 */
using System.Collections.Generic;

namespace pelveRel.DDWrite.DDWTab
{
  internal sealed class DDWvsupsstd : DDW000
  {
    public DDWvsupsstd()
    {
      ecDbTabName = "VSUPSSTD";
      ecPrimKeyFeldName1 = "ustdgew";
      // The SQL name expression casts the numeric key to VARCHAR(15), which gives a text form of
      // ustdgew.
      ecGetNameFeld = "CAST(ustdgew as VARCHAR(15))";
      DDtabFelderDef ddtabFelderDef = new DDtabFelderDef();
            // ustdgew passes 1 in the eighth argument to match ecPrimKeyFeldName1, while the five
            // zone columns pass 0.
            ddtabFelderDef.Add("ustdgew", new DDfeldDef("N", 15, 2, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "99999.99", "", -1, false));
            ddtabFelderDef.Add("ustdzone1", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("ustdzone2", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("ustdzone3", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("ustdzone4", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("ustdzone5", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
      this.eFelder = ddtabFelderDef;
      this.elBerNichtDefiniert = true;
      this.fInit();
    }
  }
}
