



/*
 * Describes KOPROJLF, keyed by pylfkz and pylfnummer, with pylfmankey taking its value from
 * ExeStart.DDman.nLief. elBerNichtDefiniert is set before fInit, and fInitFilter can mark
 * pylfnummer as a mandatory extra filter.
 */
namespace pelveRel.DDWrite.DDWTab {
  /// <summary>
  /// Tabelle KOPROJLF: Lieferanten Projektzuordnung
  /// </summary>
  /// <seealso cref="DDW000" />
  internal sealed class DDWkoprojlf : DDW000 {

    //---------------------------------------------------
    #region Konstruktor ------------------------------
    public DDWkoprojlf() {
      base.ecDbTabName = "KOPROJLF";
      base.ecPrimKeyFeldName1 = "pylfkz";
      base.ecPrimKeyFeldName2 = "pylfnummer";
      base.ecManKeyFeldName = "pylfmankey";
      // Read when pylfmankey's definition is built below, so this assignment has to come first.
      base.enManKeyWert = ExeStart.DDman.nLief;

      var lDic = new DDtabFelderDef {
        { "pylfkz",         new DDfeldDef("C",  50, 0, 0, 0, "NE" , false, 1, -1, false, false, false, false, "koprojyy", false, false, "", "", -1, false) },
        { "pylfnummer",     new DDfeldDef("I",   0, 0, 0, 0, "NE" , false, 2, -1, false, false, false, false, "lief", false, false, "", "", -1, false) },
        { "pylfmankey",     new DDfeldDef("I",   0, 0, 0, 0, "GG0", false, 3, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false) }
      };

      eFelder = lDic;
      elBerNichtDefiniert = true;
      fInit();
    }
    #endregion Konstruktor
    #region Funktionen -------------------------------
    public override void fInitFilter(string cFilterWert, string cFilterWert2) {
      // Accepts any non-blank text, so "abc" is stored as well as "17", unlike the numeric check
      // in KOPROJKD; null or whitespace leaves an earlier filter in place.
      if (!string.IsNullOrWhiteSpace(cFilterWert)) {
        ecZusatzFilterFeldName = "pylfnummer";
        ecZusatzFilterFeldWert = cFilterWert;
        eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
        eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
      }
    }
    #endregion Funktionen

    //---------------------------------------------------
  }
}
