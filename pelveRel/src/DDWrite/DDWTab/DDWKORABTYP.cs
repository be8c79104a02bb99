/*
 * Defines the KORABTYP table for DDW000 and adds two row checks through fRowPruefenPlus. Errors
 * are collected in a DDretPruefListe, which comes back empty when the row passes both checks.
 */
using System.Data;
using System;

namespace pelveRel.DDWrite.DDWTab
{ 
    internal sealed class DDWkorabtyp : DDW000
    {        

        public DDWkorabtyp()
        {
            ecDbTabName = "KORABTYP";
            ecPrimKeyFeldName1 = "rbttyp";
            ecManKeyFeldName = "rbtmankey";
            enManKeyWert = ExeStart.DDman.nRabatt;


            eFelder = new DDtabFelderDef
            {
                {"rbttyp", new DDfeldDef("C", 10, 0, 0,0,"NE", false, 1, -1, false,false,false,false)},
                {"rbtmankey", new DDfeldDef("I", 0, 0, 0,0,"GG0", false, 2, enManKeyWert, false,false,false,false)},
                {"rbtbez", new DDfeldDef("C", 150, 0, 0,0,"NE", false, 0, -1, false,false,false,false)},
                {"rbtproz", new DDfeldDef("N", 6, 2, 0,0,"GG0", false, 0, -1, false,false,false,false)},
                {"rbtbetr", new DDfeldDef("N", 8, 2, 0,0,"GG0", false, 0, -1, false,false,false,false)}
            };

            elBerEdit_Main = ExeStart.DDvbkenn._vb_SVk;

            fInit();
        }

        /// <summary>
        /// The checks accumulate rather than stop at the first hit, so one row can receive both
        /// messages; each is filed under ecDbTabName and the named field.
        /// </summary>
        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            var oPruef = new DDfehlerDef("", "", "", 0);
            var oPruefListe = new DDretPruefListe();
            var fe = "";

            fe = "rbttyp";
            // A type such as 'A,B' is rejected; the message is the resource text prefixed with the
            // quoted comma.
            if (oRow.Field<string>(fe).Contains(","))
            {
                oPruefListe.fAddFeldFehlerText(ecDbTabName, fe, "',' " + mellaVio.Properties.Resources._tsg_479);
            }

            fe = "rbtproz";
            // Fails only when rbtproz and rbtbetr are both empty; filling either one, for example
            // rbtbetr 5.00 with rbtproz empty, passes. The error is attached to rbtproz.
            if (oRow.IsFieldEmpty(fe) && oRow.IsFieldEmpty("rbtbetr")) 
            {
                oPruefListe.fAddFeldFehlerText(ecDbTabName, fe, dnI18n.Properties.Resources._tsg_13 + " / " + mellaVio.Properties.Resources._tsg_44);
            }
            return oPruefListe;
        }
    }
}
