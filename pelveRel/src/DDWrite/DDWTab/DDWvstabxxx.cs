/*
 * Sets up VSTABXXX for DDW000 with the "I" key xxnr and six further columns. The field set is
 * built first and stored in eFelder, and fInit runs last, once every setting is in place.
 */
using System.Collections.Generic;

namespace pelveRel.DDWrite.DDWTab
{
  internal sealed class DDWvstabxxx : DDW000
  {
    public DDWvstabxxx()
    {
      ecDbTabName = "VSTABXXX";
      ecPrimKeyFeldName1 = "xxnr";
      DDtabFelderDef ddtabFelderDef = new DDtabFelderDef();
            // Only xxnr passes 1 in the eighth argument, which matches it to ecPrimKeyFeldName1;
            // every other column here passes 0.
            ddtabFelderDef.Add("xxnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("xxverskdnr", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("xxverstyp", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("xxurl", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // xxpaknr and xxxnnbel are the only columns in this table whose sixth argument is
            // "BIT" instead of an empty string.
            ddtabFelderDef.Add("xxpaknr", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "99", "", -1, false));
            ddtabFelderDef.Add("xxxnnbel", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("xxxnnbetr", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.99", "", -1, false));
      this.eFelder = ddtabFelderDef;
      this.elBerNichtDefiniert = true;
      this.fInit();
    }
  }
}
