/*
 * Describes the KDARTNUM table, keyed by kaaridnr and kakdnummer, with kamankey as its
 * ecManKeyFeldName field, and adds a filter hook. The constructor builds five columns and appends
 * eight more when the version string is exactly "v2022.2". It then sets elBerEdit_Main and calls
 * fInit. Afterwards, fInitFilter can mark kaaridnr as a mandatory extra filter carrying a value
 * supplied by the caller.
 */
using System.Collections.Generic;




namespace pelveRel.DDWrite.DDWTab {

  /// <summary>
  /// Tabelle KDARTNUM: Kundenspezifische Artikelbezeichnung.
  /// </summary>
  /// <seealso cref="DDW000" />
  internal class DDWkdartnum : DDW000 {
    #region Konstruktor ------------------------------
    public DDWkdartnum() {
      base.ecDbTabName = "KDARTNUM";
      base.ecPrimKeyFeldName1 = "kaaridnr";
      base.ecPrimKeyFeldName2 = "kakdnummer";
      base.ecManKeyFeldName = "kamankey";
      // Must come before the dictionary is built, because kamankey's definition reads enManKeyWert
      // at that point and so receives 1.
      base.enManKeyWert = 1;
      var lDic = new DDtabFelderDef {
        { "kaaridnr",   new DDfeldDef("I",   0, 0, 0, 0, "G0" , false, 1, -1, false, false, false, false, "ael", false, false, "", "", -1, false) },
        { "kakdnummer", new DDfeldDef("I",   0, 0, 0, 0, "G0" , false, 2, -1, false, false, false, false, "kunden", false, false, "", "", -1, false) },
        { "kamankey",   new DDfeldDef("I",   0, 0, 0, 0, ""   , false, 3, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kakdartnr",  new DDfeldDef("C",  30, 0, 0, 0, "NE" , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kakdartnr2", new DDfeldDef("C",  30, 0, 0, 0, "NE" , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) }
      };
      eFelder = lDic;
      // An exact string comparison: only "v2022.2" adds kakdartnr3 to kakdartnr10, giving 13
      // columns, while any other value, including null, keeps the five.
      if (ExeStart.AppGlob.MentionVersion == "v2022.2") {
        eFelder.AddRange(new DDtabFelderDef {
          { "kakdartnr3", new DDfeldDef("C",  30, 0, 0, 0, "",   false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
          { "kakdartnr4", new DDfeldDef("C",  30, 0, 0, 0, "",   false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
          { "kakdartnr5", new DDfeldDef("C",  30, 0, 0, 0, "",   false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
          { "kakdartnr6", new DDfeldDef("C",  30, 0, 0, 0, "",   false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
          { "kakdartnr7", new DDfeldDef("C",  30, 0, 0, 0, "",   false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
          { "kakdartnr8", new DDfeldDef("C",  30, 0, 0, 0, "",   false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
          { "kakdartnr9", new DDfeldDef("C",  30, 0, 0, 0, "",   false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
          { "kakdartnr10", new DDfeldDef("C",  30, 0, 0, 0, "",   false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) }
        });
      }
      elBerEdit_Main = ExeStart.DDvbkenn._vb_KdArtNum;

      // Runs after the optional AddRange, so it follows the final five- or thirteen-column list.
      fInit();

    }
    #endregion Konstruktor
    #region Funktionen -------------------------------
    public override void fInitFilter(string cFilterWert = null, string cFilterWert2 = null) {
      // int.TryParse rejects null, empty and non-numeric text before ToInt is reached. "42" sets
      // the filter, while "0" or "-3" parse but fail the > 0 test and leave it untouched. Nothing
      // resets an earlier filter, so a rejected value keeps whatever a previous call set.
      if (int.TryParse(cFilterWert, out int _) && cFilterWert.ToInt() > 0) {
        ecZusatzFilterFeldName = "kaaridnr";
        ecZusatzFilterFeldWert = cFilterWert;
        // The lookup uses the name assigned just above; kaaridnr is one of the five base columns,
        // so it is present in either layout.
        eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
        eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
      }
    } // Ende: fInitFilter
    #endregion Funktionen

    //---------------------------------------------------
  }
}
