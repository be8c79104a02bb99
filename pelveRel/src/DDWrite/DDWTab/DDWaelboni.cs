/*
 * Describes table aelboni to the DDW000 base: its name, the xsatzid key, a typed field map and an
 * edit flag, then calls fInit. fRowPruefenPlus adds row checks on top of the base: a date range
 * check, a rule that exactly one of amount or percent is set, a lookup in koaelboni that replaces
 * or rejects a changed abonummer, and reverting of negative amounts or percents. Errors are
 * collected in one DDretPruefListe and returned, and some checks also write corrected values back
 * into the row.
 */
using System;
using System.Data;
using pelveRel.DorteRex.DDRTab;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWaelboni : DDW000
    {
        public DDWaelboni()
        {


            /// <summary>
            /// Initialisiert neue Klasse
            /// ohne Parameter
            /// </summary>
            ecDbTabName = "aelboni";
            // Single key field, matching the one entry marked enPrimaerKeyKz 1 in the map below.
            ecPrimKeyFeldName1 = "xsatzid";
            /// Startwerte der Felder
            eFelder = new DDtabFelderDef()
            {
                { "xsatzid" , new DDfeldDef(eFeldtype: 'I', enPrimaerKeyKz: 1) } ,
                { "aboidnr" , new DDfeldDef(eFeldtype: 'I', enAnzDezi: 0, eSAnzeige: "G0", ebPflicht: false, ebVorbelegen: false, elEmptyIsNull: false, ecFeldDBname: "aboidnr", ebPflichtDb: false, ebNotInsert: false) } ,
                { "abonummer" , new DDfeldDef(eFeldtype: 'C', enAnzDezi: 20, ebPflicht: false, ebVorbelegen: false, elEmptyIsNull: false, eSAnzeige: "NE", ecFeldDBname: "aelboni") } ,
                { "abogvon" , new DDfeldDef(eFeldtype: 'D', ebPflicht: false, ebVorbelegen: false, elEmptyIsNull: false, ecFeldDBname: "abogvon", ebPflichtDb: false, ebNotInsert: false) } ,
                { "abogbis" , new DDfeldDef(eFeldtype: 'D', ebPflicht: false, ebVorbelegen: false, elEmptyIsNull: false, ecFeldDBname: "abogbis", ebPflichtDb: false, ebNotInsert: false) } ,
                { "abobetrag" , new DDfeldDef(eFeldtype: 'N', enAnzGanze: 8, enAnzDezi: 2, eSAnzeige: "GG0", ebPflicht: false, ebVorbelegen: false, elEmptyIsNull: false, ecFeldDBname: "abobetrag", ebPflichtDb: false, ebNotInsert: false) } ,
                { "aboproz" , new DDfeldDef(eFeldtype: 'N', enAnzGanze: 3, enAnzDezi: 2, eSAnzeige: "GG0", ebPflicht: false, ebVorbelegen: false, elEmptyIsNull: false, ecFeldDBname: "aboproz", ebPflichtDb: false, ebNotInsert: false) } ,
                { "abowaehrung" , new DDfeldDef(eFeldtype: 'C', enAnzDezi: 4, ebPflicht: false, ebVorbelegen: false, elEmptyIsNull: false, ecFeldDBname: "abowaehrung", ebPflichtDb: false, ebNotInsert: false) } ,
                { "abomankey" , new DDfeldDef(eFeldtype: 'I', ebPflicht: false, ebVorbelegen: false, elEmptyIsNull: false, ecFeldDBname: "abomankey", ebPflichtDb: false, ebNotInsert: false) } ,
                { "abobestpr" , new DDfeldDef(eFeldtype: 'L', ebPflicht: false, ebVorbelegen: false, elEmptyIsNull: false, ecFeldDBname: "abobestpr", ebPflichtDb: false, ebNotInsert: false) }

            };
            // Edit flag taken from ExeStart.DDvbkenn; like every other setting here, it is
            // assigned before fInit runs.
            elBerEdit_Main = ExeStart.DDvbkenn._vb_tabboni;
            fInit();
        }

        /// <summary>
        /// Each check adds to the same list and does not stop the later ones. The negative-value
        /// reverts at the end run after the amount-or-percent rule, so that rule sees the values as
        /// entered.
        /// </summary>
        override protected DDretPruefListe fRowPruefenPlus(System.Data.DataRow row)
        {
            DDretPruefListe cRetListe = new DDretPruefListe();

            string cOabon;
            decimal nOobet, nOoproz;
            // The lifted comparison on DateTime? is false when either date is null. An error is
            // therefore raised only when both dates are set, neither is flagged by
            // IsInvalidDateTime, and abogbis is earlier; the error text is the abogvon value.
            if ((row.Field<DateTime?>("abogbis") < row.Field<DateTime?>("abogvon")) &&
                         (!(row.Field<DateTime?>("abogvon")).IsInvalidDateTime()) & (!(row.Field<DateTime?>("abogbis")).IsInvalidDateTime()))
                cRetListe.fAddFeldFehlerText(ecDbTabName, "abogbis", (row.Field<DateTime?>("abogvon")).ToString());


            // Exactly one of abobetrag and aboproz must be non-zero: 5.00 with 0.00 passes, while
            // 0.00 with 0.00, or 5.00 with 3.00, puts an error on abobetrag.
            if ((row.Field<decimal>("abobetrag") == 0.00M && row.Field<decimal>("aboproz") == 0.00M) ||
                ((row.Field<decimal>("abobetrag") != 0.00M && row.Field<decimal>("aboproz") != 0.00M)))
                cRetListe.fAddFeldFehlerText(ecDbTabName, "abobetrag", dnI18n.Properties.Resources._t0702_betrag_oder_prozentsatz);

            // KoKtoNr Formatieren wenn eingegeben
            cOabon = row.HasVersion(System.Data.DataRowVersion.Original) ? row.Field<string>("abonummer", System.Data.DataRowVersion.Original) : "0";

            // Runs only when the number is changed; a new row has no original version and
            // compares against "0".
            if (cOabon != row.Field<string>("abonummer"))
            {
                // The lookup is keyed by the entered number.
                DDretDataTable oRetKKtoNr = new DDR000("koaelboni").fSelectRow(row["abonummer"]);
                // When the lookup fails or finds no row, the entered number is kept and no error
                // is added.
                if (oRetKKtoNr.elOk && oRetKKtoNr.fGetTopOne() != null)
                {
                    System.Data.DataRow oRowKKto = oRetKKtoNr.fGetTopOne();

                    // A hit with a non-blank kbabbez replaces the entered number with that row's
                    // kbabnummer. Otherwise a non-blank entry is rejected.
                    if (!string.IsNullOrWhiteSpace(oRowKKto.Field<string>("kbabbez")))
                    {
                        row.SetField<string>("abonummer", oRowKKto.Field<string>("kbabnummer"));
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(row.Field<string>("abonummer")))
                        {
                            cRetListe.fAddFeldFehlerText(ecDbTabName, "abonummer", row.Field<string>("abonummer"));
                            // Puts the previous number back; for a new row this writes "0",
                            // because the row has no original value.
                            row.SetField<string>("abonummer", cOabon);
                        }
                    }
                }
            }

            // A new row compares against 0M, so any negative entry counts as changed. For example,
            // an original 10.00 edited to -5.00 adds an error carrying the entered value and puts
            // 10.00 back.
            nOobet = row.HasVersion(System.Data.DataRowVersion.Original) ? row.Field<decimal>("abobetrag", System.Data.DataRowVersion.Original) : 0M;
            if (nOobet != row.Field<decimal>("abobetrag"))
            {
                if (row.Field<decimal>("abobetrag") < 0)
                {
                    cRetListe.fAddFeldFehlerText(ecDbTabName, "abobetrag", row.Field<decimal>("abobetrag").ToString());
                    row.SetField<decimal>("abobetrag", nOobet);
                }
            }
            // Same revert rule for aboproz; a new row entered as -1.00 is reset to 0.
            nOoproz = row.HasVersion(System.Data.DataRowVersion.Original) ? row.Field<decimal>("aboproz", System.Data.DataRowVersion.Original) : 0M;
            if (nOoproz != row.Field<decimal>("aboproz"))
            {
                if (row.Field<decimal>("aboproz") < 0)
                {
                    cRetListe.fAddFeldFehlerText(ecDbTabName, "aboproz", row.Field<decimal>("aboproz").ToString());
                    row.SetField<decimal>("aboproz", nOoproz);
                }
            }

            // The list is empty when every check passed.
            return cRetListe;

        }


    }

}
