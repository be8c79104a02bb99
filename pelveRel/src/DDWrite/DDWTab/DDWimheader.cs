



namespace pelveRel.DDWrite.DDWTab {

  /// <summary>
  /// Tabelle IMHEADER: Informationen über Mementofiles
  /// </summary>
  /// <seealso cref="DDW000" />
  internal sealed class DDWimheader : DDW000 {

    //---------------------------------------------------
    #region Konstruktor ------------------------------
    public DDWimheader() {
      // Describes table IMHEADER, keyed on "imhnr" alone. No manufacturer-key field is set for
      // this table, unlike INVENTUR or the KOPROJ tables.
      base.ecDbTabName = "IMHEADER";
      base.ecPrimKeyFeldName1 = "imhnr";

      // Uses the same type codes as IAHEADER plus "L" on "imhhistorie" and "imhtstamp".
      // "imhfilter" is the only character field declared with length -1. The one-character fields
      // "imhtren", "imhtrentxt" and "imhartyp" hold exactly one character each.
      var lDic = new DDtabFelderDef {
        { "imhnr",        new DDfeldDef("I",   0, 0, 0, 0, "", false,  1, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhname",      new DDfeldDef("C", 254, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhdatei",     new DDfeldDef("C", 254, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhdatum",     new DDfeldDef("D",   0, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhbea",       new DDfeldDef("I",   0, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhlfnr",      new DDfeldDef("I",   0, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhneu",       new DDfeldDef("I",   0, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhkat",       new DDfeldDef("C",  15, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhfeldcnt",   new DDfeldDef("I",   0, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhblatt",     new DDfeldDef("I",   0, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhtyp",       new DDfeldDef("C",   2, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhtren",      new DDfeldDef("C",   1, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhtrentxt",   new DDfeldDef("C",   1, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhvon",       new DDfeldDef("I",   0, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhherst",     new DDfeldDef("I",   0, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhartyp",     new DDfeldDef("C",   1, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhfeldlen",   new DDfeldDef("I",   0, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhsofsp",     new DDfeldDef("I",   0, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhdistrib",   new DDfeldDef("C",  15, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhwoche",     new DDfeldDef("C",   7, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imheinmal",    new DDfeldDef("D",   0, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhzeit",      new DDfeldDef("C",   4, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhmdbtab",    new DDfeldDef("C", 100, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhtrenrow",   new DDfeldDef("C",  50, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhfilter",    new DDfeldDef("C",  -1, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhdoppel",    new DDfeldDef("I",   0, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhhistorie",  new DDfeldDef("L",   0, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "imhtstamp",    new DDfeldDef("L",   0, 0, 0, 0, "", false,  0, -1, false, false, false, false, "", false, false, "", "", -1, false) }
      };

      eFelder = lDic;
      fInit();
    }
    #endregion Konstruktor


  }
}
