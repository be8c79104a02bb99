/*
 * Defines the koverpackf table: a six-character key vfkenn with a 50-character description vfbez.
 * The edit-permission flag is set instead of elBerNichtDefiniert.
 */
namespace pelveRel.DDWrite.DDWTab {
   internal sealed class DDWkoverpackf : DDW000 {
      public DDWkoverpackf() {
         this.ecDbTabName = "koverpackf";
         this.ecPrimKeyFeldName1 = "vfkenn";
         DDtabFelderDef Felder = new DDtabFelderDef()
            { { "vfkenn", new DDfeldDef("C", 6, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false) },
               { "vfbez", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) }
        };
         this.eFelder = Felder;
         this.elBerEditVorhanden = true;
         this.fInit();
      }
   }
}
