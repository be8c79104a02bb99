/*
 * Describes the hdstatus2 table with hp2status as its key and four fields, ties it to the active
 * mandant read from ExeStart.DDman, and sets its edit right before fInit runs.
 */
using priteTor;

namespace pelveRel.DDWrite.DDWTab;

public sealed class DDWhdstatus2 : DDW000 {

  #region Konstruktoren

  public DDWhdstatus2() {
    ecDbTabName = "hdstatus2";
    ecPrimKeyFeldName1 = "hp2status";

    enManKeyWert = ExeStart.DDman.nAktiverMandant;

    DDtabFelderDef Felder = new();
    Felder.Add("hp2status", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 1));
    Felder.Add("hp2order", new DDfeldDef("I"));
    Felder.Add("hp2titel", new DDfeldDef("C", 40, 0, 0, 0, "NE"));
    Felder.Add("hp2noaktiv", new DDfeldDef("I", 0, 0, 0, 0, "BIT"));
    eFelder = Felder;

    elBerEdit_Main = ExeStart.DDvbkenn._vb_HdNeu;
    fInit();
  }
  #endregion
}
