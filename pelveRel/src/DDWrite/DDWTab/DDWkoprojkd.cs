



/*
 * Describes KOPROJKD, keyed by pykdkz and pykdnummer, with pykdmankey taking its value from
 * ExeStart.DDman.nKunden. elBerNichtDefiniert is set before fInit, and fInitFilter can mark
 * pykdnummer as a mandatory extra filter.
 */
namespace pelveRel.DDWrite.DDWTab {
  /// <summary>
  /// Tabelle KOPROJKD: Kunden Projektzuordnung
  /// </summary>
  /// <seealso cref="DDW000" />
  internal sealed class DDWkoprojkd : DDW000 {

    //---------------------------------------------------
    #region Konstruktor ------------------------------
    public DDWkoprojkd() {
      base.ecDbTabName = "KOPROJKD";
      base.ecPrimKeyFeldName1 = "pykdkz";
      base.ecPrimKeyFeldName2 = "pykdnummer";
      base.ecManKeyFeldName = "pykdmankey";
      // Must come before the dictionary, since pykdmankey's definition reads it when it is built.
      base.enManKeyWert = ExeStart.DDman.nKunden;

      var lDic = new DDtabFelderDef {
        { "pykdkz",         new DDfeldDef("C",  50, 0, 0, 0, "NE" , false, 1, -1, false, false, false, false, "koprojyy", false, false, "", "", -1, false) },
        { "pykdnummer",     new DDfeldDef("I",   0, 0, 0, 0, "NE" , false, 2, -1, false, false, false, false, "kunden", false, false, "", "", -1, false) },
        { "pykdmankey",     new DDfeldDef("I",   0, 0, 0, 0, "GG0", false, 3, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false) }
      };

      eFelder = lDic;
      elBerNichtDefiniert = true;
      fInit();
    }
    #endregion Konstruktor
    #region Funktionen -------------------------------
    public override void fInitFilter(string cFilterWert, string cFilterWert2) {
      // Only text that parses as an int above zero is taken: "17" sets the filter, while "0",
      // "-2", "abc" or null leave any earlier setting unchanged.
      if (int.TryParse(cFilterWert, out int _) && cFilterWert.ToInt() > 0) {
        ecZusatzFilterFeldName = "pykdnummer";
        ecZusatzFilterFeldWert = cFilterWert;
        // The indexer looks up the name assigned two lines up, so those assignments must stay
        // first.
        eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
        eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
      }
    }
    #endregion Funktionen

    //---------------------------------------------------
  }
}
