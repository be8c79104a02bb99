/*
 * Defines the kokdrating table, keyed by name and mandant. It holds a type, two bounds and a day
 * count. fInitFilter replaces the mandant chosen in the constructor with the one it is passed, and
 * fRowPruefenPlus checks that the lower bound does not exceed the upper bound.
 */
namespace pelveRel.DDWrite.DDWTab {
   using System;
   using System.Data;
   using dnI18n;

   internal sealed class DDWkokdrating : DDW000 {
      public DDWkokdrating() {
         this.ecDbTabName = "kokdrating";
         this.ecPrimKeyFeldName1 = "krtname";
         // krtmankey is both the second key part and the mandant column.
         this.ecPrimKeyFeldName2 = "krtmankey";
         this.ecManKeyFeldName = "krtmankey";
         DDtabFelderDef Felder = new DDtabFelderDef()
            { { "krtname", new DDfeldDef("C", 20, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false) },
         { "krtmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 2, ExeStart.DDman.nAktiverMandant, false, false, false, false, "", false, false, "", "", -1, false) },
               { "krttyp", new DDfeldDef("I", 0, 0, 0, 4, "LIST,G0", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false)},
               { "krtwert1", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
               { "krtwert2", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
               { "krttage", new DDfeldDef("I", 0, 0, 1, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) }
        };
         this.eFelder = Felder;
         this.elBerNichtDefiniert = true;
         this.fInit();
      }

      public override void fInitFilter(string cFilterWert = null, string cFilterWert2 = null) {
         int manKey;
         // A null, non-numeric or zero filter falls back to the active mandant. For example, "0"
         // gives nAktiverMandant, while "12" gives 12.
         if (!Int32.TryParse(cFilterWert, out manKey) || manKey == 0) {
            manKey = ExeStart.DDman.nAktiverMandant;
         }
         // The table-level mandant and the krtmankey field default are both set, so both use the
         // same mandant.
         this.enManKeyWert = manKey;
         this.eFelder["krtmankey"].enManKey = manKey;
      }

      protected override DDretPruefListe fRowPruefenPlus(DataRow oRow) {
         DDretPruefListe ret = new DDretPruefListe();

         // Equal values pass; only a start above the end is rejected. A null value in either field
         // skips the comparison.
         if (oRow.Field<decimal?>("krtwert1") > oRow.Field<decimal?>("krtwert2")) {
            // Unlike the other messages, this text is a fixed literal instead of a resource
            // string.
            ret.fAddFeldFehlerText(this.ecDbTabName, "krtwert1", "Wert von > Wert bis");
         }

         return ret;
      }
   }
}
