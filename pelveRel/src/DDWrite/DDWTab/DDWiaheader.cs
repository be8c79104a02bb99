



/*
 * Describes the IAHEADER table to the DDW000 base class. The constructor sets the table name and
 * the single primary key field ihnr. It then builds a DDtabFelderDef that maps each of the 23
 * column names to a DDfeldDef, assigns it to eFelder and calls fInit. There is no fInitFilter
 * override, and ecManKeyFeldName is not set, so the class consists only of these constructor
 * steps.
 */
namespace pelveRel.DDWrite.DDWTab {

  /// <summary>
  /// Tabelle IAHEADER: Informationen über Ausgabedateien.
  /// </summary>
  /// <seealso cref="DDW000" />
  internal sealed class DDWiaheader : DDW000 {
    #region Konstruktor ------------------------------
    /// <summary>
    /// Takes no arguments and reads no ExeStart values, so every instance gets the same column
    /// list; each step writes into inherited DDW000 members.
    /// </summary>
    public DDWiaheader() {
      base.ecDbTabName = "IAHEADER";
      // ihnr is the only key field named here; ecPrimKeyFeldName2 and ecManKeyFeldName keep
      // whatever DDW000 gives them, unlike the KDARTNUM and KOPROJ* descriptors.
      base.ecPrimKeyFeldName1 = "ihnr";

      // Keys are the lower-case column names. ihnr is the one entry whose eighth DDfeldDef
      // argument is 1, matching its place as ecPrimKeyFeldName1, while every other entry passes 0
      // there. ihbeschr is the only 'C' entry with -1 as its second argument instead of a positive
      // width such as 254.
      var lDic = new DDtabFelderDef {
        { "ihnr",        new DDfeldDef("I",   0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihfileid",    new DDfeldDef("I",   0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihkat",       new DDfeldDef("C",  80, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihname",      new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihbea",       new DDfeldDef("I",   0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihprotect",   new DDfeldDef("I",   0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihpublic",    new DDfeldDef("I",   0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihdate",      new DDfeldDef("D",   0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihpfad",      new DDfeldDef("C", 200, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihbeschr",    new DDfeldDef("C",  -1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihkatid",     new DDfeldDef("I",   0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihonline",    new DDfeldDef("I",   0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihtop",       new DDfeldDef("I",   0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihtopgr",     new DDfeldDef("I",   0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihhistdb",    new DDfeldDef("I",   0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihimport",    new DDfeldDef("I",   0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihexpdatei",  new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihnoshow",    new DDfeldDef("I",   0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihimpexpd",   new DDfeldDef("I",   0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihsuform",    new DDfeldDef("C",   2, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihrepnr",     new DDfeldDef("I",   0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihexpcopy",   new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "ihmandve",    new DDfeldDef("I",   0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) }
      };

      // The dictionary is complete before this assignment, so eFelder never holds a partly filled
      // field list.
      eFelder = lDic;

      // fInit comes last, after the table name, key name and eFelder are in place; moving it up
      // would run it before those assignments.
      fInit();


    }


    #endregion Konstruktor
  }
}
