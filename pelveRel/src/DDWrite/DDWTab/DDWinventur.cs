



/*
 * Describes the INVENTUR table to the DDW000 base class. The constructor sets the table name, the
 * primary key field insatzid and the ecManKeyFeldName field inmankey. It then fills a
 * DDtabFelderDef with 33 column definitions, assigns it to eFelder and finishes with fInit. No
 * filter or other override exists, so every instance is configured the same way.
 */
namespace pelveRel.DDWrite.DDWTab {

  /// <summary>
  /// Tabelle INVENTUR: Inventurinformationen - Einträge nur in einer Bestandsdatenbank
  /// </summary>
  /// <seealso cref="DDW000" />
  internal sealed class DDWinventur : DDW000 {

    #region Konstruktor ------------------------------
    /// <summary>
    /// Takes no arguments and reads no ExeStart values, unlike the KDARTNUM and KOPROJ*
    /// constructors, so the resulting field list is the same on every run.
    /// </summary>
    public DDWinventur() {
      base.ecDbTabName = "INVENTUR";
      base.ecPrimKeyFeldName1 = "insatzid";
      // Only the field name is set; enManKeyWert is not assigned here, and the inmankey entry
      // below passes -1 as its ninth argument, where KDARTNUM and the KOPROJ* tables pass
      // enManKeyWert.
      base.ecManKeyFeldName = "inmankey";


      // The eight 'N' entries all pass 15 as the second argument. The third argument is 3 for
      // inbestand, inrepbest, inbest2, inbestwe and inbestdiff, and 2 for inletztek, inekpreis and
      // inekprep. insatzid alone carries 1 as the eighth argument, matching ecPrimKeyFeldName1;
      // inmankey passes 0 there, while the ecManKeyFeldName fields of KDARTNUM and the KOPROJ*
      // tables pass 3. intime and insalag use the codes 'T' and 'L', which appear in no other
      // table shown here.
      var lDic = new DDtabFelderDef {
        { "insatzid",   new DDfeldDef("I",   0,  0,  0, 0, ""  , false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inmankey",   new DDfeldDef("I",   0,  0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inkenn",     new DDfeldDef("C",   1,  0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "indatum",    new DDfeldDef("D",   0,  0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "intyp",      new DDfeldDef("C",   1,  0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inbestand",  new DDfeldDef("N",  15,  3,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)  },
        { "inrepbest",  new DDfeldDef("N",  15,  3,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)  },
        { "inletztek",  new DDfeldDef("N",  15,  2,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)  },
        { "inekpreis",  new DDfeldDef("N",  15,  2,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)  },
        { "inlagort",   new DDfeldDef("I",   0,  0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inblatt",    new DDfeldDef("I",   0,  0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inbest2",    new DDfeldDef("N",  15,  3,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inekprep",   new DDfeldDef("N",  15,  2,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inbestwe",   new DDfeldDef("N",  15,  3,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inlager",    new DDfeldDef("C",  10,  0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inidnr",     new DDfeldDef("I",   0,  0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inwaehrung", new DDfeldDef("C",   4,  0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inbeakz",    new DDfeldDef("I",   0,  0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inzaehler",  new DDfeldDef("I",   0,  0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inwsname",   new DDfeldDef("C",   10, 0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)  },
        { "innetname",  new DDfeldDef("C",   10, 0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)  },
        { "intime",     new DDfeldDef("T",   0,  0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)  },
        { "inkat",      new DDfeldDef("C",   10, 0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)  },
        { "inart",      new DDfeldDef("C",   1,  0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ingruppe",   new DDfeldDef("C",   1,  0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inlago1",    new DDfeldDef("C",   25, 0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inlago2",    new DDfeldDef("C",   25, 0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inlago3",    new DDfeldDef("C",   25, 0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inlago4",    new DDfeldDef("C",   25, 0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inlago5",    new DDfeldDef("C",   25, 0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "insalag",    new DDfeldDef("L",   0,  0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inbem",      new DDfeldDef("C",   20, 0,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "inbestdiff", new DDfeldDef("N",  15,  3,  0, 0, ""  , false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) }
      };

      // Assigned only after all 33 entries exist, so eFelder never receives a partial list.
      eFelder = lDic;

      // Must stay the last step. It follows the table name, both key names and eFelder, and
      // running it earlier would put it ahead of those assignments.
      fInit();
    }
    #endregion Konstruktor

  }
}
