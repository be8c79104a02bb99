/*
 * Builds a fixed set of named field definitions that no table backs, then rebuilds that set so
 * every key is lowercase before initialization runs. The constructor fills a DDtabFelderDef,
 * assigns it to eFelder, copies each entry into a second set under the ToLower() form of its key,
 * replaces eFelder with that copy and only then calls fInit. The field definitions pass through
 * unchanged; only the keys change, so lookups must use lowercase names, for example
 * xArtypAranummer is stored as xartyparanummer.
 */
using System.Collections.Generic;

namespace pelveRel.DDWrite.DDWTab;

internal sealed class DDWfffelder : DDW000 {

  #region Konstruktoren

  public DDWfffelder() {
    // The table and key names get fixed texts, and kein Feld matches none of the keys added below,
    // so no field in this set is named as the primary key.
    ecDbTabName = "keine Tabelle";
    ecPrimKeyFeldName1 = "kein Feld";
    // Names go in here in mixed case, but that case is not kept, because the loop after the list
    // re-keys every entry in lowercase.
    DDtabFelderDef Felder = new();
    Felder.Add("ff_stueck", new DDfeldDef("C", 15, 0));
    Felder.Add("ff_ekpreis", new DDfeldDef("C", 15, 0));
    Felder.Add("ff_vkpreis", new DDfeldDef("C", 15, 0));
    Felder.Add("xname", new DDfeldDef("C", 180, 0));
    Felder.Add("xpname", new DDfeldDef("C", 180, 0));
    Felder.Add("xplzort", new DDfeldDef("C", 50, 0));
    Felder.Add("xbelbez", new DDfeldDef("C", 50, 0));
    Felder.Add("xArtypAranummer", new DDfeldDef("C", 21, 0));
    Felder.Add("xRoh", new DDfeldDef("N", 15, 2));
    Felder.Add("xRohProz", new DDfeldDef("N", 15, 2));
    Felder.Add("xBestand", new DDfeldDef("N", 15, 2));
    Felder.Add("xErfasst", new DDfeldDef("C", 15, 0));
    Felder.Add("xGutschrift", new DDfeldDef("C", 15, 0));
    Felder.Add("xBelTypName", new DDfeldDef("C", 20, 0));
    Felder.Add("xEkPreis", new DDfeldDef("N", 15, 2));
    Felder.Add("xBelTypNr", new DDfeldDef("C", 10, 0));
    Felder.Add("xWert", new DDfeldDef("C", 50, 0));
    Felder.Add("xEkPreis2", new DDfeldDef("N", 15, 2));
    Felder.Add("kobnameA", new DDfeldDef("I", 50, 0));
    Felder.Add("kobnameB", new DDfeldDef("I", 50, 0));
    Felder.Add("xkapath", new DDfeldDef("C", 254, 0));
    Felder.Add("kokeinleifsp_0", new DDfeldDef("L", 1, 0));
    Felder.Add("kokeinleifsp_1", new DDfeldDef("L", 1, 0));
    Felder.Add("xRmaName", new DDfeldDef("C", 60, 0));
    Felder.Add("xEin", new DDfeldDef("I", 50, 0));
    Felder.Add("xAus", new DDfeldDef("I", 50, 0));
    Felder.Add("xEk2Diff", new DDfeldDef("I", 50, 0));
    Felder.Add("xProdm", new DDfeldDef("I", 50, 0));
    // XWE is the only name here that starts with a capital X; after re-keying it is found as xwe
    // like the rest.
    Felder.Add("XWE", new DDfeldDef("C", 15, 0));
    Felder.Add("xZeilenTyp", new DDfeldDef("C", 15, 0));
    Felder.Add("xStamm", new DDfeldDef("N", 15, 2));
    // From here on several entries pass fewer arguments, such as xBelNr with only its type code,
    // so their other settings come from DDfeldDef's own overloads or optional parameters rather
    // than from this list.
    Felder.Add("xBelNr", new DDfeldDef("I"));
    Felder.Add("xStueck", new DDfeldDef("N", 15, 2));
    Felder.Add("xStKum", new DDfeldDef("N", 15, 2));
    Felder.Add("xInAbw", new DDfeldDef("N", 15, 2));
    Felder.Add("xKdBelNr", new DDfeldDef("N", 15, 2));
    Felder.Add("ff_xEkEur", new DDfeldDef("C", 15, 0));
    Felder.Add("xBereich", new DDfeldDef("C", 15, 0));
    Felder.Add("ff_ekpreis_neu", new DDfeldDef("C", 15, 0));
    Felder.Add("xGesammtPreis", new DDfeldDef("N", 15, 2));
    Felder.Add("xTermUnArt", new DDfeldDef("D", 0, 0));
    Felder.Add("xTyp", new DDfeldDef("C", 40, 0));
    Felder.Add("xApName", new DDfeldDef("C", 100, 0));
    Felder.Add("xWeCount", new DDfeldDef("I", 50, 0));
    Felder.Add("xStunden", new DDfeldDef("N", 15, 2));
    Felder.Add("xTage", new DDfeldDef("N", 15, 2));
    Felder.Add("sumzollfr", new DDfeldDef("N", 15, 2));
    Felder.Add("zollfrproz", new DDfeldDef("N", 15, 2));
    Felder.Add("zollfracht", new DDfeldDef("N", 15, 2));
    Felder.Add("xLagoMenge", new DDfeldDef("N", 15, 3));
    Felder.Add("xLagoNL", new DDfeldDef("L", 1, 0));
    Felder.Add("slppkomm", new DDfeldDef("L", 1));
    Felder.Add("eing", new DDfeldDef("L", 1));
    Felder.Add("missing", new DDfeldDef("L", 1));
    Felder.Add("notNeeded", new DDfeldDef("L", 1));
    Felder.Add("hasError", new DDfeldDef("L", 1));
    // brmakd has the longest argument list in this set and is the only entry ending in a
    // table-like text argument, kunden.
    Felder.Add("brmakd", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kunden"));
    Felder.Add("brmawedat", new DDfeldDef("D"));
    Felder.Add("brmalsdat", new DDfeldDef("D"));
    Felder.Add("brmalsnr", new DDfeldDef("C", 36));
    Felder.Add("brmabanr", new DDfeldDef("C", 36));
    Felder.Add("brmasesernr", new DDfeldDef("C", 40));
    Felder.Add("brmaarnr", new DDfeldDef("C", 20));
    Felder.Add("xNeuCount", new DDfeldDef("N", 15, 2));
    Felder.Add("xNeuEur", new DDfeldDef("N", 15, 2));
    Felder.Add("xAusCount", new DDfeldDef("I", 50, 0));
    Felder.Add("xAusEur", new DDfeldDef("N", 15, 2));
    Felder.Add("xNormalCount", new DDfeldDef("I", 50, 0));
    Felder.Add("xNormalEur", new DDfeldDef("N", 15, 2));
    Felder.Add("xAlles", new DDfeldDef("I", 50, 0));
    Felder.Add("xGes", new DDfeldDef("N", 15, 2));
    Felder.Add("xWartNr", new DDfeldDef("I", 50, 0));
    Felder.Add("xPer1", new DDfeldDef("N", 15, 2));
    Felder.Add("xPer2", new DDfeldDef("N", 15, 2));
    Felder.Add("xPer3", new DDfeldDef("N", 15, 2));
    Felder.Add("xPer4", new DDfeldDef("N", 15, 2));
    Felder.Add("xPer5", new DDfeldDef("N", 15, 2));
    Felder.Add("xPer6", new DDfeldDef("N", 15, 2));
    Felder.Add("xPer7", new DDfeldDef("N", 15, 2));
    Felder.Add("xPer8", new DDfeldDef("N", 15, 2));
    Felder.Add("xPer9", new DDfeldDef("N", 15, 2));
    Felder.Add("xPer10", new DDfeldDef("N", 15, 2));
    Felder.Add("xPer11", new DDfeldDef("N", 15, 2));
    Felder.Add("xPer12", new DDfeldDef("N", 15, 2));
    Felder.Add("xSumme", new DDfeldDef("N", 15, 3));
    Felder.Add("ff_verfuegbar", new DDfeldDef("N", 15, 3));
    Felder.Add("qsts", new DDfeldDef("C", 100, 0));
    Felder.Add("xTerminTage", new DDfeldDef("I", 50));
    Felder.Add("xnWeQty", new DDfeldDef("N", 15, 3));
    Felder.Add("xort", new DDfeldDef("C", 100));
    Felder.Add("xbenutzer", new DDfeldDef("C", 50));
    Felder.Add("xkennwort", new DDfeldDef("C", 50));
    Felder.Add("xUdvsnr", new DDfeldDef("I", 50));
    Felder.Add("xUdbetrag", new DDfeldDef("N", 15, 2));
    Felder.Add("xWvam", new DDfeldDef("D"));
    Felder.Add("xWvum", new DDfeldDef("C", 0, 0, 0, 0, "ZEIT"));
    Felder.Add("xWeBelnr", new DDfeldDef("I", 50));
    Felder.Add("xWeStorno", new DDfeldDef("L"));
    Felder.Add("xWebetrag", new DDfeldDef("N", 15, 2));
    Felder.Add("xRest", new DDfeldDef("N", 15, 2));
    Felder.Add("xStueckNeu", new DDfeldDef("N", 15, 2));
    Felder.Add("xLfPreisNeu", new DDfeldDef("N", 15, 2));
    Felder.Add("xOffen", new DDfeldDef("N", 15, 2));
    Felder.Add("xinoss", new DDfeldDef("L"));
    Felder.Add("xausoss", new DDfeldDef("L"));
    Felder.Add("xLfBelNr", new DDfeldDef("I", 50));
    Felder.Add("xKCStueck", new DDfeldDef("N", 15, 2));
    Felder.Add("xVkpreis", new DDfeldDef("N", 15, 2));
    Felder.Add("xBetrag", new DDfeldDef("N", 15, 2));
    Felder.Add("ntnotizen", new DDfeldDef("M", 50));
    Felder.Add("xwochenarbeitszeit", new DDfeldDef("C", 9));
    Felder.Add("xpbart", new DDfeldDef("I", 1));
    Felder.Add("xpbnummer", new DDfeldDef("I", 50));
    Felder.Add("zielsumme", new DDfeldDef("N", 15, 2));
    Felder.Add("xProz", new DDfeldDef("N", 15, 2));
    Felder.Add("xRabatt", new DDfeldDef("N", 15, 2));
    Felder.Add("xBonus", new DDfeldDef("N", 15, 2));
    Felder.Add("xxnumaman", new DDfeldDef("I", 4));
    Felder.Add("xxnCount", new DDfeldDef("I", 50));


    // eFelder holds the mixed-case set only briefly, because the loop below reads it as its source
    // and then replaces it.
    eFelder = Felder;
    DDtabFelderDef k = new();

    // Each key goes through ToLower(), which follows the current culture, while the DDfeldDef
    // value is carried over as it is.
    foreach (KeyValuePair<string, DDfeldDef> pa in eFelder) {
      k.Add(pa.Key.ToLower(), pa.Value);
    }
    eFelder = k;

    // fInit runs last, after eFelder holds the lowercased set, so anything it reads from eFelder
    // sees only lowercase keys.
    fInit();
  }
  #endregion

}
