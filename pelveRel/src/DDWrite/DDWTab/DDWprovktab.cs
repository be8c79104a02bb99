/*
 * Describes the PROVKTAB table for the DDW000 base. The constructor sets the table name, five key
 * fields, the mandant key taken from the active mandant and the column definitions, then calls
 * fInit. fRowPruefenPlus adds row checks on top of the column definitions. Its checks form one
 * else-if chain, so each call reports at most one error, and an empty list means the row passed
 * them all.
 */
using fenvoBex;
using dnI18n;
using System.Data;


namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWprovktab : DDW000
    {
        public DDWprovktab() : base() // -> ecDbTabName = "PROVKTAB"
        {
            ecDbTabName = "PROVKTAB";
            // xsatzid is key field 1 and the pb* fields are 2 to 5. The same numbers appear as the
            // eighth argument or elOrderIndex below: xsatzid 1, pbmankey 2, pbart 3, pbdatumab 4,
            // pbnummer 5.
            ecPrimKeyFeldName1 = "xsatzid";

            ecPrimKeyFeldName2 = "pbmankey";     
            ecPrimKeyFeldName3 = "pbart";     
            ecPrimKeyFeldName4 = "pbdatumab";     
            ecPrimKeyFeldName5 = "pbnummer";

            ecManKeyFeldName = "pbmankey";
            // The mandant number is read once, when the instance is built, and the pbmankey
            // definition below receives the same value.
            enManKeyWert = ExeStart.DDman.nAktiverMandant;
            var oneTabFelder = new DDtabFelderDef();
            oneTabFelder.Add("pbmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 2, enManKeyWert));
            oneTabFelder.Add("pbart", new DDfeldDef("C", 1, 0, 0, 0, "NE", false, 3));
            oneTabFelder.Add("pbnummer", new DDfeldDef("I", 0, 0, 0, 0, "", false, 5));
            oneTabFelder.Add("pbben", new DDfeldDef("C", 30, 0, 0, 0, "", false, 0));
            oneTabFelder.Add("pbdatumab", new DDfeldDef("D", 0, 0, 0, 0, "NE", false, 4));
            oneTabFelder.Add("pbdatumbis", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0));
            oneTabFelder.Add("pbgruppe", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0));
            oneTabFelder.Add("pbbetrag", new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0));
            oneTabFelder.Add("pbproze", new DDfeldDef("N", 15, 2, 0, 0, elOutputFormat: "GG0"));
            oneTabFelder.Add("pbprozg", new DDfeldDef("N", 15, 2, 0, 0, elOutputFormat: "GG0"));
            oneTabFelder.Add("pbprozf", new DDfeldDef("N", 15, 2, 0, 0, elOutputFormat: "GG0"));
            oneTabFelder.Add("pbprozp", new DDfeldDef("N", 15, 2, 0, 0, elOutputFormat: "GG0"));
            oneTabFelder.Add("pbpk1", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 0));
            oneTabFelder.Add("pbpk2", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 0));
            oneTabFelder.Add("pbpkm", new DDfeldDef("N", 15, 1, 0, 0, elOutputFormat: "GG0"));
            oneTabFelder.Add("pbpke", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0));
            oneTabFelder.Add("pbpkg", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0));
            oneTabFelder.Add("pbpkf", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0));
            oneTabFelder.Add("pbpkp", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0));
            // The twelve pbziel fields share one definition and differ only in name.
            oneTabFelder.Add("pbziel1", new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "99999999999.99"));
            oneTabFelder.Add("pbziel2", new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "99999999999.99"));
            oneTabFelder.Add("pbziel3", new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "99999999999.99"));
            oneTabFelder.Add("pbziel4", new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "99999999999.99"));
            oneTabFelder.Add("pbziel5", new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "99999999999.99"));
            oneTabFelder.Add("pbziel6", new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "99999999999.99"));
            oneTabFelder.Add("pbziel7", new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "99999999999.99"));
            oneTabFelder.Add("pbziel8", new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "99999999999.99"));
            oneTabFelder.Add("pbziel9", new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "99999999999.99"));
            oneTabFelder.Add("pbziel10", new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "99999999999.99"));
            oneTabFelder.Add("pbziel11", new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "99999999999.99"));
            oneTabFelder.Add("pbziel12", new DDfeldDef("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "99999999999.99"));
            oneTabFelder.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, elPrimKey: true, elOrderIndex: 1));
            eFelder = oneTabFelder;

            elBerNichtDefiniert = true;
            // fInit comes after every assignment above, including eFelder and elBerNichtDefiniert,
            // so it is given the complete table description.
            fInit();
        }

        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            var retPruefListe = new DDretPruefListe();

            // && binds tighter than ||, so this reads (pbart not "1" and pbnummer <= 0) or
            // pbnummer < 0. pbart "1" with pbnummer 0 passes, pbart "2" with pbnummer 0 fails, and
            // any negative pbnummer fails whatever pbart holds.
            if (oRow.GetString("pbart") != "1" && oRow.GetInt("pbnummer") <= 0 || oRow.GetInt("pbnummer") < 0)
            {
                // This check and the pbben check report through fAddFeldFehlerText on the field
                // itself; the two checks below use fixed resource texts instead.
                retPruefListe.fAddFeldFehlerText(ecDbTabName, "pbnummer");
            }
            // Art Kunde oder Lieferant & BezeichnungProvisionsArt leer = Meldung
            else if ((oRow.GetString("pbart") == "1" || oRow.GetString("pbart") == "2") && oRow.IsFieldEmpty("pbben"))
            {
                retPruefListe.fAddFeldFehlerText(ecDbTabName, "pbben");
            }
            // AP + GP + FP + PP sind <> 100%
            else if ((oRow.Field<decimal>("pbproze") != 0
                   || oRow.Field<decimal>("pbprozg") != 0
                   || oRow.Field<decimal>("pbprozf") != 0
                   || oRow.Field<decimal>("pbprozp") != 0)
                  && (oRow.Field<decimal>("pbproze")
                    + oRow.Field<decimal>("pbprozg")
                    + oRow.Field<decimal>("pbprozf")
                    + oRow.Field<decimal>("pbprozp")) != 100)
            {
                // Reached when at least one of the four percentages is non-zero and their sum is
                // not 100. For example, 50+30+20+0 = 100 passes, 50+30+0+0 = 80 fails, and all
                // four at 0 passes. The error is attached to pbproze.
                retPruefListe.fAddFehler(new DDretBool(false, dnI18n.Properties.Resources._t0700_summe_prozentsaetze_ergibt_nicht_100), "pbproze");
            }
            // Provisionsknick: sobald P.1, P.2 oder Provision angegeben ist, müssen alle drei größer 0 sein
            else if ((oRow.Field<int>("pbpk1") != 0 || oRow.Field<int>("pbpk2") != 0 || oRow.Field<decimal>("pbpkm") != 0)
                  && (oRow.Field<int>("pbpk1") <= 0 || oRow.Field<int>("pbpk2") <= 0 || oRow.Field<decimal>("pbpkm") <= 0))
            {
                // Triggered when any of pbpk1, pbpk2 and pbpkm is non-zero but one of them is zero
                // or negative. For example, pbpk1 5, pbpk2 0 and pbpkm 2.5 fails, while all three
                // at 0 passes. The error is reported on pbpk1.
                retPruefListe.fAddFehler(new DDretBool(false, dnI18n.Properties.Resources._t0705_angaben_zu_prozentknick_unvollstaendig), "pbpk1");
            }
            // Only the first failing check in the chain is added, so later problems in the same
            // row appear only once the earlier ones are corrected.
            return retPruefListe;
        }
    }
}
