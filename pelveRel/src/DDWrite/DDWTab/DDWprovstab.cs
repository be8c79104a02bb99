/*
 * Describes PROVSTAB and checks its rows. The constructor keys the table by xsatzid and psmankey
 * and takes enManKeyWert from ExeStart.DDman.nAktiverMandant. It then registers the fields and
 * calls fInit. fRowPruefenPlus validates a single DataRow against three independent rules and
 * collects a field error for each rule that fails in a DDretPruefListe, which it returns to the
 * caller.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data;

using dnI18n;
using zaldeTra;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWprovstab : DDW000
    {
        // constructor
        public DDWprovstab()
        {
            #region tabellen constanten
            this.ecDbTabName = "PROVSTAB";
            this.ecPrimKeyFeldName1 = "xsatzid";
            // psmankey is both the second key column and the mankey column, so the mankey value
            // forms part of the key.
            this.ecPrimKeyFeldName2 = "psmankey";
            this.ecManKeyFeldName = "psmankey";
            // PROVGTAB and PROVKD use nKunden here, but this table uses nAktiverMandant.
            // psmankey's manKeyWert reads this value below, so it has to be set first.
            this.enManKeyWert =   ExeStart.DDman.nAktiverMandant;

            // This is the same CAST pattern as in PROVGTAB, applied to xsatzid: an SQL expression
            // that turns the integer key into text.
            this.ecGetNameFeld = "CAST(xsatzid as VARCHAR(10))";

            #endregion tabellen constanten

            #region felder definition (dictionary)
            DDtabFelderDef oDB = new DDtabFelderDef();

            // xsatzid is marked primkey and ordered first. psmankey, the other key column, has
            // reihenfg 2.
            oDB.Add("xsatzid", new DDfeldDef("I", //dbtyp
                0, //dblen
                0,
                0,
                0,
                "NE",
                primkey: true,
                reihenfg: 1,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // psbea, pskat, psherst and psgruppe make up the group that fRowPruefenPlus weighs
            // against psidnr.
            oDB.Add("psbea", new DDfeldDef("I", //dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1,
                keycode: "kobea",
                valedit: "9999"));

            oDB.Add("psmankey", new DDfeldDef("I", //dbtyp
                0, //dblen 
                0,
                0,
                0,
                reihenfg: 2,
                zeigtext: false,
                caption: "",
                manKeyWert: enManKeyWert,
                readOnly: false,
                topicid: -1));

            // pskenn is a one-character text field. pskenn, psherst and pskat each pass valedit
            // "UPPER".
            oDB.Add("pskenn", new DDfeldDef("C",	//dbtyp
                1, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1,
                valedit: "UPPER"));
            oDB.Add("psherst", new DDfeldDef("C",	//dbtyp
                6, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1,
                keycode: "koherst",
                valedit: "UPPER"));

            // psdatumab and psdatumbis bound the range that is checked at the end of
            // fRowPruefenPlus.
            oDB.Add("psdatumab", new DDfeldDef("D",	//dbtyp
                0, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));
            oDB.Add("psdatumbis", new DDfeldDef("D",	//dbtyp
                0, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("psgruppe", new DDfeldDef("I",	//dbtyp
                0, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1,
                keycode: "kogesber",
                valedit: "99"));

            // psprozent and psbetrag are both "N" 15 with 2 decimals. fRowPruefenPlus accepts a
            // row only when exactly one of them is filled.
            oDB.Add("psprozent", new DDfeldDef("N",	//dbtyp
                15, //dblen 
                2, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1,
                valedit: "99.99"));
            oDB.Add("psbetrag", new DDfeldDef("N",	//dbtyp
                15, //dblen 
                2, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1,
                valedit: "99999.99"));

            // psnurbea is stored as "I" but passes "BIT" as its sixth positional string. Besides
            // xsatzid's "NE", it is the only field in this table with a sixth positional string.
            oDB.Add("psnurbea", new DDfeldDef("I",	//dbtyp
                0, //dblen 
                0, //dbdez
                0,
                0, 
                "BIT",
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("pskat", new DDfeldDef("C",	//dbtyp
                10, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1,
                keycode: "kokatar",
                valedit: "UPPER"));
            // pskomp is the only "L" field in any of these tables.
            oDB.Add("pskomp", new DDfeldDef("L",	//dbtyp
                0, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // psidnr, with keycode ael, is the single field on the other side of the first rule in
            // fRowPruefenPlus.
            oDB.Add("psidnr", new DDfeldDef("I",	//dbtyp
                0, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1,
                keycode: "ael"));

            // felder
            this.eFelder = oDB;
            this.elBerEdit_Main = ExeStart.DDvbkenn._vb_eprov;
            #endregion felder definition (dictionary)

            this.fInit();

        }

        /// <summary>
        /// Returns an empty DDretPruefListe when all rules hold. Each rule adds its own entry, so
        /// one row can produce up to three messages, and a failed rule doesn't stop the rules after
        /// it.
        /// </summary>
        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            DDretPruefListe oRet = new DDretPruefListe();

            // prüfen, ob bei den einzelnen Datensätze mindestens ein Wert in einem von zwei Bereichen eingetragen ist
            string[] cFelderO1 = { "pskat", "psherst", "psgruppe", "psbea" };      // hier muß min. ein Wert gesetzt sein
            // && binds tighter than ||, so this reads (A && B) || (!B && !A), with A meaning
            // psidnr is empty and B meaning the group is empty. The result is true exactly when A
            // equals B. A row passes only when one side is filled and the other is not, as
            // IsFieldEmpty reports them. For example, a row with all five fields empty fails.
            bool oOneOFtwo = (oRow.IsFieldEmpty(new string[] { "psidnr" }) && oRow.IsFieldEmpty(cFelderO1) ||  // ist im 2ten Bereich ein Wert gesetzt?
                            !oRow.IsFieldEmpty(cFelderO1) && !oRow.IsFieldEmpty(new string[] { "psidnr" }));        // noch prüfen, ob im 1ten Berreih min. ein Wert gesetzt ist, bzw. einer doppelt gesetzt ist
            if (oOneOFtwo)
            {
                // The error is attached to psidnr, whichever side caused it.
                oRet.fAddFeldFehlerText(this.ecDbTabName, "psidnr", dnI18n.Properties.Resources._t0701_nummer_oder_hersteller_oder_g_bereich);
            }

            // prüfen, ob in Betrag oder Prozent ein Wert steht
            oOneOFtwo = (oRow.IsFieldEmpty("psbetrag") && oRow.IsFieldEmpty("psprozent") ||
                            !oRow.IsFieldEmpty("psbetrag") && !oRow.IsFieldEmpty("psprozent"));
            // The same equality test applies to the two value fields. psbetrag 10.00 together with
            // psprozent 5.00 fails, and so does a row where both are empty.
            if (oOneOFtwo)
            {
                // The error is reported on psbetrag even when psprozent is also involved.
                oRet.fAddFeldFehlerText(this.ecDbTabName, "psbetrag", dnI18n.Properties.Resources._t0702_betrag_oder_prozentsatz);
            }

            // prüfen, ob gültigkeitsbereich richtig ist
            if (oRow.IsFieldEmpty("psdatumab", "psdatumbis"))
            {
                // This branch is reached when IsFieldEmpty reports the date pair as empty. The
                // message joins two resource texts with ": ".
                oRet.fAddFeldFehlerText(this.ecDbTabName, "psdatumab", dnI18n.Properties.Resources._tsg_2909 + ": " + dnI18n.Properties.Resources._tsg_41);
            }
            else if (oRow.Field<DateTime>("psdatumab") > oRow.Field<DateTime>("psdatumbis"))
            {
                // Field<DateTime> throws on a DBNull value, so this comparison relies on the check
                // above having returned false for the pair. The test is strict: equal start and
                // end dates pass. A start one day after the end produces this message, showing
                // both dates in ToShortDateString form, which follows the current culture.
                oRet.fAddFeldFehlerText(this.ecDbTabName, "psdatumab", dnI18n.Properties.Resources._tsg_236 + ": " + 
                    oRow.Field<DateTime>("psdatumab").ToShortDateString() + " > " + oRow.Field<DateTime>("psdatumbis").ToShortDateString());
            }

            return oRet;

        }

    }
}
