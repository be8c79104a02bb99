/*
 * Defines the kassprot table, keyed by xsatzid within the active mandant, with fields for date,
 * time, change money, close flag, cash difference and five further difference amounts (kpk1diff to
 * kpk5diff), a currency and a processing code. There is no row check or calculation here, so any
 * validation comes from the field definitions and the DDW000 base.
 */
namespace pelveRel.DDWrite.DDWTab {
   internal sealed class DDWkassprot : DDW000 {
      public DDWkassprot() {
         this.ecDbTabName = "kassprot";
         this.ecPrimKeyFeldName1 = "xsatzid";
         this.ecManKeyFeldName = "kpmankey";
         this.enManKeyWert = ExeStart.DDman.nAktiverMandant;
         // The name field is an SQL expression that casts the numeric key to VARCHAR(15), so the
         // record number itself serves as the displayed name.
         this.ecGetNameFeld = "CAST(xsatzid as VARCHAR(15))";

         DDtabFelderDef Felder = new DDtabFelderDef
         {
            { "xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 1, -1, true, false, false, false, "", false, false, "", "", -1, false) },
            { "kpknnummer", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            { "kpdatum", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            { "kpzeit", new DDfeldDef("C", 4, 0, 0, 0, "ZEIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            { "kpwechgeld", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            { "kpclose", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            { "kpmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, ExeStart.DDman.nAktiverMandant, false, false, false, false, "", false, false, "", "", -1, false) },
            { "kpbardiff", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            { "kpk1diff", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            { "kpk2diff", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            { "kpk3diff", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            { "kpk4diff", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            { "kpk5diff", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            { "kpzbonnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            { "kpwaehrung", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kowaeh", false, false, "", "", -1, false) },
            { "kpbeakz", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kobea", false, false, "", "", -1, false) },
            { "kpbearb", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) },
            { "kpwsname", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false) }
         };
         this.eFelder = Felder;
         this.elBerNichtDefiniert = true;
         fInit();
      }
   }
}
