/*
 * Defines kosellout, keyed by xsatzid, whose rows refer to kosellkat, ael, koherst, kowaeh and
 * kolandkz, with separate mandant fields for the active mandant, ael and kunden. A row check
 * requires sodatumvon and sodatumbis to be either both empty or both set.
 */
using System;
using System.Data;

namespace pelveRel.DDWrite.DDWTab
{
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	internal sealed class DDWkosellout : DDW000
	{
        public DDWkosellout()
		{
			        ecDbTabName = "kosellout";
            ecPrimKeyFeldName1 = "xsatzid";

            ecManKeyFeldName = "somankey";
            enManKeyWert = ExeStart.DDman.nAktiverMandant;

            DDtabFelderDef FelderList = new DDtabFelderDef();

            // xsatzid is the only field here with true as the tenth argument, and kosiproj defines
            // its xsatzid the same way.
            FelderList.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNeed, false, 1, -1, true, false, false, false ));
            FelderList.Add("sokalkkatkz", new DDfeldDef("C", 50, 0, 0, 0, PruefID.NeedValue, false, 0, -1, false, false, false, false, "kosellkat"));
            FelderList.Add("sokzzusch", new DDfeldDef("C", 50, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false ));
            // somankey gets key position 2 and the active mandant value, the same value stored in
            // enManKeyWert above.
            FelderList.Add("somankey", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNegNoNeed, false, 2, enManKeyWert, false, false, false, false ));
            FelderList.Add("soidnr", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NeedValue, false, 0, -1, false, false, false, false, "ael"));
            // soaelmankey and sokdmankey take DDman.nAel and DDman.nKunden in the argument slot
            // that holds -1 for ordinary fields.
            FelderList.Add("soaelmankey", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNegNoNeed, false, 0, ExeStart.DDman.nAel, false, false, false, false ));
            // soherst and sowaeh pass UPPER as their last argument, like the kowaeh fields in
            // kosiproj.
            FelderList.Add("soherst", new DDfeldDef("C", 6, 0, 0, 0, PruefID.NeedValue, false, 0, -1, false, false, false, false, "koherst", false, false, "UPPER"));
            FelderList.Add("sobetrag", new DDfeldDef("N", 15, 2, 0, 0, PruefID.NoNeg, false, 0, -1, false, false, false, false ));
            FelderList.Add("soekpreis2", new DDfeldDef("N", 15, 2, 0, 0, PruefID.NoNegNoNeed, false, 0, -1, false, false, false, false ));
            FelderList.Add("sowaeh", new DDfeldDef("C", 4, 0, 0, 0, PruefID.NeedValue, false, 0, -1, false, false, false, false, "kowaeh", false, false, "UPPER"));
            FelderList.Add("solkz", new DDfeldDef("C", 3, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false, "kolandkz"));
            FelderList.Add("soohnekdlist", new DDfeldDef("C", 0, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false ));
            FelderList.Add("sokdmankey", new DDfeldDef("I", 0, 0, 0, 0, PruefID.NoNegNoNeed, false, 0, ExeStart.DDman.nKunden, false, false, false, false ));
            FelderList.Add("sodatumvon", new DDfeldDef("D", 0, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false ));
            FelderList.Add("sodatumbis", new DDfeldDef("D", 0, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false ));
            FelderList.Add("sobemerk", new DDfeldDef("C", 254, 0, 0, 0, PruefID.NoNeed, false, 0, -1, false, false, false, false ));



            eFelder = FelderList;

            
            elBerNichtDefiniert = true;
            fInit();
		}

        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            DDfehlerDef ret_Feld = new DDfehlerDef("", "", "", 0);
            DDretPruefListe oRetList = new DDretPruefListe();


            // Field<DateTime?> gives null for a DBNull cell, so each branch catches exactly one
            // missing end of the date range. Both empty or both set returns an empty list.
            if (oRow.Field<DateTime?>("sodatumvon") == null && oRow.Field<DateTime?>("sodatumbis") != null)
            {

                // If only sodatumbis is set, the message goes on sodatumvon, built from two
                // resource strings joined by a space.
                oRetList.fAddFeldFehlerText(this.ecDbTabName, "sodatumvon",
                    mellaVio.Properties.Resources._tsg_884 + " " +
                    dnI18n.Properties.Resources._tsg_3416
                    );

            }
            else if (oRow.Field<DateTime?>("sodatumvon") != null && oRow.Field<DateTime?>("sodatumbis") == null)
            {
                // If only sodatumvon is set, the same message is attached to sodatumbis instead.
                oRetList.fAddFeldFehlerText(this.ecDbTabName, "sodatumbis",
                    mellaVio.Properties.Resources._tsg_884 + " " +
                    dnI18n.Properties.Resources._tsg_3416
                    );
            }



            return oRetList;
        }


    }
}
