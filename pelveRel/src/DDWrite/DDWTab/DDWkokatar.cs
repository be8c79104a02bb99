/*
 * Defines how the KOKATAR category table is read and written: its name, key columns, column
 * definitions and the tables that point to it. The constructor fills in the configuration members
 * and calls fInit last. The overrides then use those members. fRelationsLoeschen removes the
 * kokatonlid1 rows of a category that is being deleted. fUpdateCascade rewrites the old category
 * key to the new one in every referencing table in a single batch. fRowPruefenPlus adds checks on
 * the key format and on the order of the rank values. Two settings flags decide whether the
 * kokatael and kokatael3 links exist, both as foreign-key pairs and as cascade updates.
 */
using System.Data;
using System.Linq;
using pelveRel.DorteRex;
using garraTro;
using zaldeTra;
using dnI18n;

namespace pelveRel.DDWrite.DDWTab {
  //==============================================================================
  internal sealed class DDWkokatar : DDW000 {
    //============================================================================
    public DDWkokatar() {
      // Table and key configuration. ecPrimKeyFeldName1 is the column that the three overrides
      // read from the DDprimKey they receive, so renaming it here changes which key value they
      // use.
      ecDbTabName = "KOKATAR";
      ecPrimKeyFeldName1 = "kakat";
      ecManKeyFeldName = "kamankey";
      ecGetNameFeld = DDTabIsnull.Kokatar_KaText1_WsDatenInSprache;
      // enManKeyWert has to be set before the field dictionary is built, because the kamankey
      // definition below takes it as an argument. It also scopes every delete and cascade
      // statement to one manager key.
      enManKeyWert = ExeStart.DDman.nKatArtikel;
      // Column definitions keyed by column name. kakat and kamankey are the only entries with a
      // nonzero eighth argument (1 and 2), and kamankey alone gets enManKeyWert where the others
      // have -1. Several entries name another table in the fourteenth argument, and kaparent names
      // KOKATAR itself, so categories can refer to other categories.
      var eFelder_ = new DDtabFelderDef() {
        { "xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "",
                                   false, 0, -1, true, false, false, false, "", false, false, "", "", -1, false) },
        { "kakat", new DDfeldDef("C", 10, 0, 0, 0, "",
                                 false, 1, -1, false, false, false, false, "", false, false, "UPPER", "", -1, false) },
        { "kamankey", new DDfeldDef("I", 0, 0, 0, 0, "GG0",
                                    false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false) },
        { "katext", new DDfeldDef("C", 60, 0, 0, 0, "NE",
                                  false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kame", new DDfeldDef("I", 0, 0, 0, 0, "",
                                false, 0, -1, false, false, false, false, "KOME", false, false, "99", "", -1, false) },
        { "kaoaktiv", new DDfeldDef("I", 0, 0, 0, 0, "BIT",
                                    false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kave28pk1", new DDfeldDef("N", 15, 2, 0, 0, "",
                                     false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kave28pk2", new DDfeldDef("N", 15, 2, 0, 0, "",
                                     false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kave28pk3", new DDfeldDef("N", 15, 2, 0, 0, "",
                                     false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kave28pk4", new DDfeldDef("N", 15, 2, 0, 0, "",
                                     false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kave28pk5", new DDfeldDef("N", 15, 2, 0, 0, "",
                                     false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kave28pk6", new DDfeldDef("N", 15, 2, 0, 0, "",
                                     false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kaek2proz", new DDfeldDef("N", 15, 2, 0, 0, "",
                                     false, 0, -1, false, false, false, false, "", false, false, "999.99", "", -1, false) },
        { "kaobkat", new DDfeldDef("C", 10, 0, 0, 0, "",
                                   false, 0, -1, false, false, false, false, "KOKOBAR", false, false, "UPPER", "", -1, false) },
        { "kaprodm", new DDfeldDef("I", 0, 0, 0, 0, "",
                                   false, 0, -1, false, false, false, false, "kobea", false, false, "9999", "", -1, false) },
        { "kaaufschl1", new DDfeldDef("N", 15, 2, 0, 0, "",
                                      false, 0, -1, false, false, false, false, "", false, false, "999.99", "", -1, false) },
        { "kaaufschl2", new DDfeldDef("N", 15, 2, 0, 0, "",
                                      false, 0, -1, false, false, false, false, "", false, false, "999.99", "", -1, false) },
        { "kaaufschl3", new DDfeldDef("N", 15, 2, 0, 0, "",
                                      false, 0, -1, false, false, false, false, "", false, false, "999.99", "", -1, false) },
        { "kaaufwae1", new DDfeldDef("C", 4, 0, 0, 0, "",
                                     false, 0, -1, false, false, false, false, "KOWAEH", false, false, "", "", -1, false) },
        { "kaaufwae2", new DDfeldDef("C", 4, 0, 0, 0, "",
                                     false, 0, -1, false, false, false, false, "KOWAEH", false, false, "", "", -1, false) },
        { "kaaufwae3", new DDfeldDef("C", 4, 0, 0, 0, "",
                                     false, 0, -1, false, false, false, false, "KOWAEH", false, false, "", "", -1, false) },
        { "kaintrast", new DDfeldDef("I", 0, 0, 0, 0, "",
                                     false, 0, -1, false, false, false, false, "", false, false, "99999999", "", -1, false) },
        { "kaparent", new DDfeldDef("C", 10, 0, 0, 0, "",
                                    false, 0, -1, false, false, false, false, "KOKATAR", false, false, "UPPER", "", -1, false) },
        { "kaotext", new DDfeldDef("C", 60, 0, 0, 0, "",
                                   false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kaosuche", new DDfeldDef("L", 0, 0, 0, 0, "",
                                    false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "karanka", new DDfeldDef("N", 15, 3, 0, 0, "",
                                   false, 0, -1, false, false, false, false, "", false, false, "999.99", "", -1, false) },
        { "karankb", new DDfeldDef("N", 15, 3, 0, 0, "",
                                   false, 0, -1, false, false, false, false, "", false, false, "999.99", "", -1, false) },
        { "karankc", new DDfeldDef("N", 15, 3, 0, 0, "",
                                     false, 0, -1, false, false, false, false, "", false, false, "999.99", "", -1, false) },
        { "karankd", new DDfeldDef("N", 15, 3, 0, 0, "",
                                     false, 0, -1, false, false, false, false, "", false, false, "999.99", "", -1, false) },
        { "kaitext", new DDfeldDef("C", 254, 0, 0, 0, "",
                                false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "updtime", new DDfeldDef("T", 0, 0, 0, 0, "",
                               false, 0, -1, false, true, false, false, "", false, false, "", "", -1, false) },
        { "kamerkgr", new DDfeldDef("C", 254, 0, 0, 0, "",
                               false, 0, -1, false, false, false, false, "KOMERKGR", false, false, "", "", -1, false) },
        { "kaearquote", new DDfeldDef("N", 9, 2, 0, 0, "",
                               false, 0, -1, false, false, false, false, "", false, false, "999.99", "", -1, false) },
        { "kaearkost", new DDfeldDef("N", 9, 2, 0, 0, "",
                               false, 0, -1, false, false, false, false, "", false, false, "9999999.99", "", -1, false) },
        { "kaonlid", new DDfeldDef("C", 50, 0, 0, 0, "",
                               false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kaerwben", new DDfeldDef("M", 0, 0, 0, 0, "",
                               false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kaonlshort", new DDfeldDef("M", 0, 0, 0, 0, "",
                               false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kaonlkeywo", new DDfeldDef("M", 0, 0, 0, 0, "",
                               false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kaonlmetti", new DDfeldDef("M", 0, 0, 0, 0, "",
                               false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kaonlmetde", new DDfeldDef("M", 0, 0, 0, 0, "",
                               false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kaonlmetky", new DDfeldDef("M", 0, 0, 0, 0, "",
                               false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kacrosssel", new DDfeldDef("C", 254, 0, 0, 0, "",
                               false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kasortord", new DDfeldDef("I", 0, 0, 0, 0, "",
                               false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kamwstrsv", new DDfeldDef("L", 0, 0, 0, 0, "",
                               false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "katext1", new DDfeldDef("C", 150, 0, 0, 0, "",
                               false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kaeek", new DDfeldDef("L", 0, 0, 0, 0, "",
                               false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kanoakt", new DDfeldDef("I", 0, 0, 0, 0, "BIT",
                               false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
        { "kasosrefid", new DDfeldDef("C", 5, 0, 0, 0, "",
                                      false, 0, -1, false, false, false, false, "", true, false, "", "", -1, false) },
        { "kalifecvor", new DDfeldDef("I", 0, 0, 0, 0, "",
                                      false, 0, -1, false, false, false, false, "", false, false, "999", "", -1, false) },
        { "kadrpdf", new DDfeldDef("C", 255, 0, 0, 0, "",
                                      false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
      };
      eFelder = eFelder_;
      // Each pair lists a referencing table, its column and, when present, a manager-key column
      // with the value it must match. The aelka pair has no manager-key column, so it matches the
      // category code alone.
      var eFremdKeys_ = new DDtabFeldListe() {
        new DDtabFeldPaar("aelka", "kkkat", ""),
        new DDtabFeldPaar("kokatar", "kaparent", "kamankey", ExeStart.DDman.nKatArtikel),  // übergeordnete Kategorie
        new DDtabFeldPaar("kokatonlid1", "kkakat", "kkamankey", ExeStart.DDman.nKatArtikel),
      };
      eFremdKeys = eFremdKeys_;
      // The same two flags decide whether fUpdateCascade appends the kokatael and kokatael3
      // updates. A pair added here without its matching cascade statement, or the reverse, would
      // leave the two lists out of step.
      if (ExeStart.DDve._ve1356OberbegriffKategorie2 == 1) {
        eFremdKeys.Add(new DDtabFeldPaar("kokatael", "kaelobkat", "kaelmankey", ExeStart.DDman.nKatArtikel));
      }

      if (ExeStart.DDve._ve1357OberbegriffKategorie3 == 1) {
        eFremdKeys.Add(new DDtabFeldPaar("kokatael3", "kaelobkat3", "kaelmankey3", ExeStart.DDman.nKatArtikel));
      }

      // Cascade behaviour and the edit right are set before fInit, like every other configuration
      // member.
      elIsCascade = true;
      elBerEdit_Main = ExeStart.DDvbkenn._vb_earkat;
      // fInit comes after every member is assigned, so nothing it reads from them is still unset.
      fInit();
    }

    //============================================================================
    protected override DDretBool fRelationsLoeschen(DDprimKey oPrimKey) {
      // Only kokatonlid1 rows for this category code and manager key are deleted. aelka, child
      // categories and the kokatael tables are left untouched here. Both values, including the
      // integer manager key, are passed through SqlFuncString.CharExp before being concatenated
      // into the statement.
      string ccSql = "DELETE FROM kokatonlid1 WHERE kkakat = " + SqlFuncString.CharExp(oPrimKey[ecPrimKeyFeldName1])
                      + " AND kkamankey = " + SqlFuncString.CharExp(enManKeyWert);
      // The result of bSql is returned unchanged, so a failed delete is reported to the caller
      // as-is.
      DDretBool bRet = eTranIntern.bSql(ccSql, false);
      return bRet;
    }

    //============================================================================
    protected override DDretBool fUpdateCascade(DDprimKey oPrimKeyAlt, DDprimKey oPrimKeyNeu, string cSqlUpdate = "") {
      // Three UPDATE statements are joined into one batch, separated only by spaces with no
      // semicolons. aelka is updated only where kktyp is 'A' and with no manager-key filter. Child
      // categories in kokatar follow their parent through kaparent within the same manager key.
      // kokatonlid1 follows its kkakat column. For example, renaming key OLD to NEW turns every
      // matching reference to OLD into NEW in these tables.
      string ccSql =
      "UPDATE aelka SET kkkat = " + SqlFuncString.CharExp(oPrimKeyNeu[ecPrimKeyFeldName1])
        + " WHERE kkkat = " + SqlFuncString.CharExp(oPrimKeyAlt[ecPrimKeyFeldName1])
        + " and kktyp = 'A'"
      + " UPDATE kokatar SET kaparent = " +  SqlFuncString.CharExp(oPrimKeyNeu[ecPrimKeyFeldName1])
        + " WHERE kaparent = "  + SqlFuncString.CharExp(oPrimKeyAlt[ecPrimKeyFeldName1])
        + " AND kamankey = " + SqlFuncString.CharExp(enManKeyWert)
      + " UPDATE kokatonlid1 SET"
        + " kkakat = " + SqlFuncString.CharExp(oPrimKeyNeu[ecPrimKeyFeldName1])
          + " WHERE kkakat = " + SqlFuncString.CharExp(oPrimKeyAlt[ecPrimKeyFeldName1])
          + " AND kkamankey = " + SqlFuncString.CharExp(enManKeyWert);
      // Appended only under the same flag that added the kokatael foreign-key pair in the
      // constructor.
      if (ExeStart.DDve._ve1356OberbegriffKategorie2 == 1) {
        ccSql = ccSql
          + " UPDATE kokatael SET kaelobkat = " + SqlFuncString.CharExp(oPrimKeyNeu[ecPrimKeyFeldName1])
            + " WHERE kaelobkat = " + SqlFuncString.CharExp(oPrimKeyAlt[ecPrimKeyFeldName1])
            + " AND kaelmankey = " + SqlFuncString.CharExp(enManKeyWert);
      }
      // Mirrors the kokatael3 pair. The column names here carry the suffix 3 throughout.
      if (ExeStart.DDve._ve1357OberbegriffKategorie3 == 1) {
        ccSql = ccSql
          + " UPDATE kokatael3 SET kaelobkat3 = " + SqlFuncString.CharExp(oPrimKeyNeu[ecPrimKeyFeldName1])
            + " WHERE kaelobkat3 = " + SqlFuncString.CharExp(oPrimKeyAlt[ecPrimKeyFeldName1])
            + " AND kaelmankey3 = " + SqlFuncString.CharExp(enManKeyWert);
      }
      // The caller's cSqlUpdate is appended after the cascade statements, so it runs last in the
      // batch. With the default empty value only a trailing space is added. The whole batch goes
      // through one bTranConnExecCommit call with the fixed "ANONYMOUS" argument.
      DDretBool bRet = eTranIntern.bTranConnExecCommit(ccSql + " " + cSqlUpdate, "ANONYMOUS");
      return bRet;
    }

    //============================================================================
    protected override DDretPruefListe fRowPruefenPlus(DataRow oRow) {
      // Every failing check adds its own entry instead of returning early. An empty list means the
      // row passed these extra checks.
      var oRet = new DDretPruefListe();
      // Applies only when the setting is on. The key must then consist of digits, so "0042" passes
      // and "12A" is reported on kakat. Enumerable.All returns true for an empty sequence, so an
      // empty key passes this particular check.
      if (ExeStart.DDve._ve1534AelKategorie1Numerisch && !oRow.GetStringAllTrimmed("kakat").All(char.IsDigit)) {
        oRet.fAddFeldFehlerText(ecDbTabName, "kakat", dnI18n.Properties.Resources._t1427_voreinstellung_nur_numerisch);
      }
      // The ranks must not rise from A to D, meaning A ≥ B ≥ C ≥ D. Each comparison is skipped
      // when IsFieldEmpty reports its two fields empty. With C = 2 and D = 3, the error is
      // attached to karankd with the text "D > C".
      if (!oRow.IsFieldEmpty("karankd", "karankc") && oRow.GetDec("karankd") > oRow.GetDec("karankc")) {
        oRet.fAddFeldFehlerText(ecDbTabName, "karankd", dnI18n.Properties.Resources._tsg_2129 + ": D > C");
      }
     // The same rule one step up. With B = 4 and C = 5, the error is attached to karankc.
     if (!oRow.IsFieldEmpty("karankc", "karankb") && oRow.GetDec("karankc") > oRow.GetDec("karankb")) {
        oRet.fAddFeldFehlerText(ecDbTabName, "karankc", dnI18n.Properties.Resources._tsg_2129 + ": C > B");
      }
      // Only neighbouring letters are compared. No check compares C or D directly with A, so a row
      // can fail several of these checks at once and produce several entries.
      if (!oRow.IsFieldEmpty("karankb", "karanka") && oRow.GetDec("karankb") > oRow.GetDec("karanka")) {
        oRet.fAddFeldFehlerText(ecDbTabName, "karankb", dnI18n.Properties.Resources._tsg_2129 + ": B > A");
      }
      // All collected entries are returned together, and the caller decides whether any of them
      // blocks the save.
      return oRet;
    }
  }  //class DDWkokatar
}
