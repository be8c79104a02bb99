/*
 * Sets up VSUPSEXP for DDW000 with the key uexpgew and twelve "N" columns, uexpzone1 to
 * uexpzone12, the most zone columns of any table shown. As in the sibling tables, the field set is
 * filled first and handed over through eFelder. elBerNichtDefiniert is then set to true, and fInit
 * is called only after all of that.
 */
using System.Collections.Generic;

namespace pelveRel.DDWrite.DDWTab
{
  internal sealed class DDWvsupsexp : DDW000
  {
    public DDWvsupsexp()
    {
      ecDbTabName = "VSUPSEXP";
      ecPrimKeyFeldName1 = "uexpgew";
      // The key is cast to VARCHAR(50) rather than the VARCHAR(15) used by the sibling zone
      // tables, which allows a longer text form of uexpgew.
      ecGetNameFeld = "CAST(uexpgew as VARCHAR(50))";
      DDtabFelderDef ddtabFelderDef = new DDtabFelderDef();
            // uexpgew passes 1 in the eighth argument, matching ecPrimKeyFeldName1. All twelve
            // zone columns pass 0 there and share the same "999999.99" seventeenth argument.
            ddtabFelderDef.Add("uexpgew", new DDfeldDef("N", 15, 2, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "99999.99", "", -1, false));
            ddtabFelderDef.Add("uexpzone1", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexpzone2", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexpzone3", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexpzone4", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexpzone5", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexpzone6", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexpzone7", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexpzone8", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexpzone9", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexpzone10", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexpzone11", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
            ddtabFelderDef.Add("uexpzone12", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
      // eFelder receives the set only after all thirteen Add calls. fInit follows the
      // elBerNichtDefiniert assignment, so both settings are in place before it runs.
      this.eFelder = ddtabFelderDef;
      this.elBerNichtDefiniert = true;
      this.fInit();
    }
  }
}
