/*
 * Defines the katppar table, which stores an akpprek amount per category akkat and per akpid. Its
 * mandant key comes from nVoreinstellungen instead of the active mandant. The mandant column is
 * also the third part of the primary key.
 */
namespace pelveRel.DDWrite.DDWTab {

   internal sealed class DDWkatppar : DDW000 {
      public DDWkatppar() {
         this.ecDbTabName = "katppar";
         this.ecPrimKeyFeldName1 = "akkat";
         this.ecPrimKeyFeldName2 = "akpid";
         this.ecPrimKeyFeldName3 = "akmankey";
         this.ecManKeyFeldName = "akmankey";
         this.enManKeyWert = ExeStart.DDman.nVoreinstellungen;
         DDtabFelderDef Felder = new DDtabFelderDef()
            { { "akkat", new DDfeldDef("C", 10, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "kokatar", false, false, "", "", -1, false) },
              { "akpid", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 2, -1, false, false, false, false, "", false, false, "", "", -1, false) },
              { "akmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 3, this.enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false) },
              { "akpprek", new DDfeldDef("N", 15, 2, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
              { "updtime", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, true, "", false, false, "", "", -1, false) }
        };
         this.eFelder = Felder;
         this.elBerNichtDefiniert = true;
         this.fInit();
      }
   }
}
