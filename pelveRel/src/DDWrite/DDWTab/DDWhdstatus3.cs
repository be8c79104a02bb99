/*
 * Describes the hdstatus3 table with hp3status as its key and four fields, ties it to the active
 * mandant read from ExeStart.DDman, and sets its edit right before fInit runs.
 */
using priteTor;

namespace pelveRel.DDWrite.DDWTab;

public sealed class DDWhdstatus3 : DDW000 {

  #region Konstruktoren

  public DDWhdstatus3() {
    ecDbTabName = "hdstatus3";
    ecPrimKeyFeldName1 = "hp3status";

    enManKeyWert = ExeStart.DDman.nAktiverMandant;

    DDtabFelderDef Felder = new();
    Felder.Add("hp3status", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 1));
    Felder.Add("hp3order", new DDfeldDef("I"));
    Felder.Add("hp3titel", new DDfeldDef("C", 40, 0, 0, 0, "NE"));
    Felder.Add("hp3noaktiv", new DDfeldDef("I", 0, 0, 0, 0, "BIT"));
    eFelder = Felder;

    elBerEdit_Main = ExeStart.DDvbkenn._vb_HdNeu;
    fInit();
  }
  #endregion
}
