/*
 * Defines the BESTAA table, keyed by aabelnr and bound to two mandant keys: the active mandant and
 * the customer mandant. The aawsname field is tied to the current workstation as a mandatory extra
 * filter. A newly added row gets its aabelnr from the KAX number sequence when its values are
 * calculated.
 */
namespace pelveRel.DDWrite.DDWTab {
   using System.Data;

   internal sealed class DDWbestaa : DDW000 {
      public DDWbestaa() {
         this.ecDbTabName = "BESTAA";
         this.ecPrimKeyFeldName1 = "aabelnr";
         // Two separate mandant columns are set, one from nAktiverMandant and one from nKunden,
         // and each is used as the default of its field below.
         this.ecManKeyFeldName = "aamankey";
         this.enManKeyWert = ExeStart.DDman.nAktiverMandant;
         this.ecManKeyFeldName2 = "aakdmankey";
         this.enManKeyWert2 = ExeStart.DDman.nKunden;
         DDtabFelderDef Felder = new DDtabFelderDef()
            { { "aabelnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false) },
              { "aamankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, this.enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false) },
              { "aakdmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, this.enManKeyWert2, false, false, false, false, "", false, false, "", "", -1, false) },
              { "aakdnummer", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 0, -1, false, false, false, false, "kunden", false, false, "", "", -1, false) },
              { "aadatumvon", new DDfeldDef("D", 0, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
              { "aadatumbis", new DDfeldDef("D", 0, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
              { "aamenge", new DDfeldDef("N", 15, 3, 0, 0, "G0", false, 0, -1, false, false, false, false, "", false, false, "", "ardez", -1, false) },
              { "aapreis", new DDfeldDef("N", 15, 6, 0, 0, "G0", false, 0, -1, false, false, false, false, "", false, false, "", "arvkdez", -1, false) },
              { "aaidnr", new DDfeldDef("I", 0, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "ael", false, false, "", "", -1, false) },
              { "aatime", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, true, false, false, "", false, false, "", "", -1, false) },
              { "aawsname", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
              { "aabem", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) }
        };
         this.eFelder = Felder;
         var aawsnameFeld = this.eFelder["aawsname"];
         // Rows are restricted to the current workstation's name, and elZusatzFilterPflicht makes
         // that filter mandatory.
         aawsnameFeld.ecZusatzFilterWert = ExeStart.DDdspath._dWorkStation;
         aawsnameFeld.elZusatzFilterPflicht = true;

         this.elBerNichtDefiniert = true;
         this.fInit();
      }

      protected override void fRowKalkulieren(DataRow oRow) {
         // Only added rows get a number, so an existing aabelnr is never replaced. If Get_Belegnr
         // fails, the field keeps whatever value it had.
         if (oRow.RowState == DataRowState.Added) {
            DDretInt mnVorgabe = Bf.Get_Belegnr("KAX", 9, 1, "", 0, false);
            if (mnVorgabe.elOk) {
               oRow.SetField("aabelnr", (int)mnVorgabe);
            }
         }
      }
   }
}
