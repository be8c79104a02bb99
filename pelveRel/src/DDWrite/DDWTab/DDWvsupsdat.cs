/*
 * Declares VSUPSDAT for DDW000: a single "I" key, xsatzid, a separate column udmankey named as
 * ecManKeyFeldName, and a long run of further columns of kinds "C", "I", "N" and "D". The
 * constructor fills the field set in one pass, stores it in eFelder and calls fInit last. It is
 * the only table shown that never assigns elBerNichtDefiniert, and like VSGPZAUS and VSTABXXX it
 * sets no ecGetNameFeld, so both keep whatever value DDW000 gives them.
 */
using System.Collections.Generic;

namespace pelveRel.DDWrite.DDWTab
{
  internal sealed class DDWvsupsdat : DDW000
  {
    public DDWvsupsdat()
    {
      ecDbTabName = "VSUPSDAT";
      ecPrimKeyFeldName1 = "xsatzid";
      // udmankey is named here and also added below as an ordinary column that passes 0 in the
      // eighth argument, so it stays apart from the primary key xsatzid.
      ecManKeyFeldName = "udmankey";
      DDtabFelderDef ddtabFelderDef = new DDtabFelderDef();
            // xsatzid is the only column that passes 1 in the eighth argument, which lines it up
            // with ecPrimKeyFeldName1.
            ddtabFelderDef.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // Each "C" column passes a non-zero second argument: here 1, and across this table 1,
            // 3, 4, 6, 20, 24, 30, 40 or 100. The "I" and "D" columns pass 0 there.
            ddtabFelderDef.Add("udnrkenn", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udnummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udvsnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udpaketnr", new DDfeldDef("C", 24, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udzone", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // Every "N" column in this table passes 15 and 2 as its second and third arguments and
            // leaves the seventeenth argument empty. The rate tables shown instead give their "N"
            // columns a value such as "999999.99" there.
            ddtabFelderDef.Add("udgewicht", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udbetrag", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udsvkenn", new DDfeldDef("C", 3, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udgbkenn", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udgbgeb", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // udzggeb1 to udzggeb3 and udzgwer3 follow the same "N" pattern of 15 and 2, and this
            // set has no udzgwer1 or udzgwer2 column.
            ddtabFelderDef.Add("udzggeb1", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udzggeb2", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udzggeb3", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udzgwer3", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udstorno", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udgeb", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udgesgew", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udgesgeb", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // uddatum is one of three "D" columns, with udeinldat and uddatumst, and like the "I"
            // columns it passes 0 as its second and third arguments.
            ddtabFelderDef.Add("uddatum", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // udzeit is a separate "C" column passing 4, not a "D" column like uddatum just above
            // it.
            ddtabFelderDef.Add("udzeit", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udprotnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udlfdnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udintnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udbnummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udbearb", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udzusatz", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udzgsa", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udzgzh", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udzgag", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udcarrier", new DDfeldDef("C", 6, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udeinldat", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udzgzn", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udzokenn", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udgeswert", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udwaehrung", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("uddatumst", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udstatus", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udannahme", new DDfeldDef("C", 100, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            ddtabFelderDef.Add("udcontent", new DDfeldDef("C", 100, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
      // eFelder is assigned only after every Add call, so the base class receives the complete
      // field set in one step.
      this.eFelder = ddtabFelderDef;
      // fInit comes last, and no elBerNichtDefiniert assignment comes before it, so that flag
      // keeps its DDW000 value for this table.
      this.fInit();
    }
  }
}
