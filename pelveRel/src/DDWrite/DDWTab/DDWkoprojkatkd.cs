



/*
 * Describes KOPROJKATKD, keyed by pyktkz and pyktkat, with pyktmankey as its ecManKeyFeldName
 * field taking its value from ExeStart.DDman.nKatKunden. The constructor sets elBerNichtDefiniert
 * before fInit, and fInitFilter can mark pyktkat as a mandatory extra filter.
 */
namespace pelveRel.DDWrite.DDWTab {
  /// <summary>
  /// Tabelle KOPROJKATKD: Zuordnung der Projektkarten zu den Kundenkategorien.
  /// </summary>
  /// <seealso cref="DDW000" />
  internal sealed class DDWkoprojkatkd : DDW000 {

    //---------------------------------------------------
    #region Konstruktor ------------------------------
    public DDWkoprojkatkd() {
      base.ecDbTabName = "KOPROJKATKD";
      base.ecPrimKeyFeldName1 = "pyktkz";
      base.ecPrimKeyFeldName2 = "pyktkat";
      base.ecManKeyFeldName = "pyktmankey";
      // Read into pyktmankey's definition below, so it must be set before the dictionary is built.
      base.enManKeyWert = ExeStart.DDman.nKatKunden;

      var lDic = new DDtabFelderDef {
        { "pyktkz",         new DDfeldDef("C",  50, 0, 0, 0, "NE" , false, 1, -1, false, false, false, false, "koprojyy", false, false, "", "", -1, false) },
        { "pyktkat",        new DDfeldDef("C",  15, 0, 0, 0, "NE" , false, 2, -1, false, false, false, false, "kokatkd", false, false, "", "", -1, false) },
        { "pyktmankey",     new DDfeldDef("I",   0, 0, 0, 0, "GG0", false, 3, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false) }
      };

      eFelder = lDic;
      elBerNichtDefiniert = true;
      fInit();
    }
    #endregion Konstruktor
    #region Funktionen -------------------------------
    public override void fInitFilter(string cFilterWert, string cFilterWert2) {
      // Any non-blank text is accepted, for example "K1"; null, "" or "   " leave the filter as it
      // was, including a value set by an earlier call.
      if (!string.IsNullOrWhiteSpace(cFilterWert)) {
        ecZusatzFilterFeldName = "pyktkat";
        ecZusatzFilterFeldWert = cFilterWert;
        eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
        eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
      }
    }
    #endregion Funktionen

    //---------------------------------------------------
  }
}
