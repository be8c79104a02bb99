/*
 * Describes the columns and keys of several database tables for the shared DDW000 base class, with
 * one sealed subclass per table. Each constructor sets ecDbTabName and up to four primary-key
 * field names, and sometimes a ManKey field name and value. It then builds a DDtabFelderDef with
 * one DDfeldDef per column, stores it in eFelder, sets an elBer member, and calls fInit last. Some
 * classes override fRowPruefenPlus to add checks that span two columns of a DataRow, reporting
 * failures into a DDretPruefListe under the table name and one field. DDWliefabau also computes an
 * amount and sets filters, and DDWliefwkz overrides fRowKalkulieren.
 */
using System;
using System.Data;
using zaldeTra;
using fenvoBex;
using dnI18n;
using pelveRel.DDFactory;
using garraTro;

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Table kundboni, keyed by the single column xsatzid; its only extra rule is the date-range
    /// check in fRowPruefenPlus.
    /// </summary>
    internal sealed class DDWkundboni : DDW000
    {

        public DDWkundboni()
        {
            ecDbTabName = "kundboni";
            ecPrimKeyFeldName1 = "xsatzid";

            DDtabFelderDef _eFelder = new DDtabFelderDef();

            _eFelder.Add("xsatzid", new DDfeldDef("I", 00, 0, 0, 0, "", false, 1, -1, true, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kbokdnummer", new DDfeldDef("I", 00, 0, 0, 0, "G0", false, 0, -1, false, false, false, false, "kunden", false, false, "", "", -1, false));
            _eFelder.Add("kbobonummer", new DDfeldDef("C", 20, 00, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kboogvon", new DDfeldDef("D", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kboogbis", new DDfeldDef("D", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kbomankey", new DDfeldDef("I", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            // fInit runs only after the table name, key name, column definitions and
            // elBerEdit_Main are all set; every constructor here keeps that order.
            eFelder = _eFelder;
            // Takes ExeStart.DDvbkenn._vb_tabboni, the same value DDWliefabau assigns.
            elBerEdit_Main = ExeStart.DDvbkenn._vb_tabboni;

            fInit();
        }

        /// <summary>
        /// Flags kboogbis when the range ends before it starts. The lifted &lt; on DateTime? yields
        /// false when either value is null, so a row missing one or both dates passes. Both dates
        /// must also not be reported by IsInvalidDateTime. Example: if both dates are valid and
        /// kboogvon is a day after kboogbis, the check adds one error on kboogbis.
        /// </summary>
        protected override DDretPruefListe fRowPruefenPlus(DataRow row)
        {
            DDretPruefListe oRtn = new DDretPruefListe();
            if (row.Field<DateTime?>("kboogbis") < row.Field<DateTime?>("kboogvon")
                && !row.Field<DateTime?>("kboogvon").IsInvalidDateTime()
                && !row.Field<DateTime?>("kboogbis").IsInvalidDateTime())
            {
                // The error text is kboogvon's ToString(), so the message carries the start value
                // that the end fell below.
                oRtn.fAddFeldFehlerText(ecDbTabName, "kboogbis", row.Field<DateTime?>("kboogvon").ToString());
            }
            return oRtn;
        }

    }
}

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Table KUNDKON has a four-part key of kxmankey, kxnummer, kxssid and kxgueltig; DDWliefkon
    /// repeats this layout with lx-prefixed columns.
    /// </summary>
    internal sealed class DDWkundkon : DDW000
    {

        public DDWkundkon()
        {
            ecDbTabName = "KUNDKON";
            ecPrimKeyFeldName1 = "kxmankey";
            ecPrimKeyFeldName2 = "kxnummer";
            ecPrimKeyFeldName3 = "kxssid";
            ecPrimKeyFeldName4 = "kxgueltig";

            // kxmankey is both the first key part and the ManKey field. Its value,
            // ExeStart.DDman.nKunden, is also passed into the kxmankey definition below.
            ecManKeyFeldName = "kxmankey";
            enManKeyWert = ExeStart.DDman.nKunden;

            DDtabFelderDef _eFelder = new DDtabFelderDef();

            _eFelder.Add("kxnummer", new DDfeldDef("I", 00, 0, 0, 0, "G0", false, 2, -1, false, false, false, false, "kunden", false, false, "", "", -1, false));
            _eFelder.Add("kxssid", new DDfeldDef("I", 00, 0, 0, 0, "", false, 3, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kxkonto", new DDfeldDef("I", 00, 0, 0, 0, "G0", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kxgueltig", new DDfeldDef("D", 00, 0, 0, 0, "NE", false, 4, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kxmankey", new DDfeldDef("I", 00, 0, 0, 0, "", false, 1, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kxtime", new DDfeldDef("D", 00, 0, 0, 0, "", false, 0, -1, false, true, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kxuser", new DDfeldDef("C", 20, 00, 0, 0, "", false, 0, -1, false, true, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kxapp", new DDfeldDef("C", 20, 00, 0, 0, "", false, 0, -1, false, true, false, false, "", false, false, "", "", -1, false));

            eFelder = _eFelder;
            elBerEdit_Main = ExeStart.DDvbkenn._vb_ekon;

            fInit();
        }

    }

    /// <summary>
    /// Table kundminderkz, keyed by kuxmkdnummer and kuxmkz. Unlike KUNDKON, its ManKey column
    /// kuxmkdmankey is not a key part, though it still takes enManKeyWert from
    /// ExeStart.DDman.nKunden.
    /// </summary>
    internal sealed class DDWkundminderkz : DDW000
    {
        public DDWkundminderkz()
        {
            ecDbTabName = "kundminderkz";
            ecPrimKeyFeldName1 = "kuxmkdnummer";
            ecPrimKeyFeldName2 = "kuxmkz";
            ecManKeyFeldName = "kuxmkdmankey";
            enManKeyWert = ExeStart.DDman.nKunden;

            DDtabFelderDef _eFelder = new DDtabFelderDef();

            _eFelder.Add("kuxmkdnummer", new DDfeldDef("I", 00, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "kunden", false, false, "", "", -1, false));
            _eFelder.Add("kuxmkdmankey", new DDfeldDef("I", 00, 0, 0, 0, "", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kuxmkz", new DDfeldDef("C", 10, 00, 0, 0, "NE", false, 3, -1, false, false, false, false, "kovkekminder", false, false, "", "", -1, false));
            _eFelder.Add("xBez", new DDfeldDef("C", 256, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kuxmbem", new DDfeldDef("C", 254, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            eFelder = _eFelder;
            elBerEdit_Main = ExeStart.DDvbkenn._vb_eort;

            fInit();
        }
    }

    /// <summary>
    /// Table kundpoid keys on kupkdnummer and kuppgpoid. It sets only the ManKey field name. The
    /// kupkdmankey definition takes -1 in the position where the other ManKey columns in this
    /// document take enManKeyWert.
    /// </summary>
    internal sealed class DDWkundpoid : DDW000
    {

        public DDWkundpoid()
        {
            ecDbTabName = "kundpoid";
            ecPrimKeyFeldName1 = "kupkdnummer";
            ecPrimKeyFeldName2 = "kuppgpoid";

            ecManKeyFeldName = "kupkdmankey";

            DDtabFelderDef _eFelder = new DDtabFelderDef();

            _eFelder.Add("kupkdnummer", new DDfeldDef("I", 00, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kuppgpoid", new DDfeldDef("I", 00, 0, 0, 0, "", false, 2, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kupkdmankey", new DDfeldDef("I", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kupleitcodierung", new DDfeldDef("L", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kupbenutzer", new DDfeldDef("C", 100, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kupkennwort", new DDfeldDef("C", 100, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kupcontact", new DDfeldDef("C", 100, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kupaccountno", new DDfeldDef("C", 10, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kupsendrefno", new DDfeldDef("C", 50, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kupktoinhaber", new DDfeldDef("C", 70, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kupktobank", new DDfeldDef("C", 50, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kupktoiban", new DDfeldDef("C", 34, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kupktobix", new DDfeldDef("C", 11, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kupspediteur", new DDfeldDef("I", 02, 00, 0, 99, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kuptermstrade", new DDfeldDef("C", 03, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kuptermsedit", new DDfeldDef("I", 00, 0, 0, 04, "LIST", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kupexporttyp", new DDfeldDef("C", 50, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kupexportdesc", new DDfeldDef("C", 50, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("kupzicopies", new DDfeldDef("I", 1, 00, 0, 9, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            eFelder = _eFelder;
            // Sets elBerNichtDefiniert rather than assigning elBerEdit_Main from
            // ExeStart.DDvbkenn.
            elBerNichtDefiniert = true;

            fInit();
        }

    }
}

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Same layout as KUNDKON with lx columns, taking its ManKey value from ExeStart.DDman.nLief
    /// and the same _vb_ekon value for elBerEdit_Main.
    /// </summary>
    internal sealed class DDWliefkon : DDW000
    {
        public DDWliefkon()
        {
            ecDbTabName = "LIEFKON";
            ecPrimKeyFeldName1 = "lxmankey";
            ecPrimKeyFeldName2 = "lxnummer";
            ecPrimKeyFeldName3 = "lxssid";
            ecPrimKeyFeldName4 = "lxgueltig";

            ecManKeyFeldName = "lxmankey";
            enManKeyWert = ExeStart.DDman.nLief;

            DDtabFelderDef _eFelder = new DDtabFelderDef();

            _eFelder.Add("lxnummer", new DDfeldDef("I", 00, 0, 0, 0, "G0", false, 2, -1, false, false, false, false, "lief", false, false, "", "", -1, false));
            _eFelder.Add("lxssid", new DDfeldDef("I", 00, 0, 0, 0, "", false, 3, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lxkonto", new DDfeldDef("I", 00, 0, 0, 0, "G0", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lxgueltig", new DDfeldDef("D", 00, 0, 0, 0, "NE", false, 4, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lxmankey", new DDfeldDef("I", 00, 0, 0, 0, "", false, 1, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lxtime", new DDfeldDef("D", 00, 0, 0, 0, "", false, 0, -1, false, true, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lxuser", new DDfeldDef("C", 20, 00, 0, 0, "", false, 0, -1, false, true, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lxapp", new DDfeldDef("C", 20, 00, 0, 0, "", false, 0, -1, false, true, false, false, "", false, false, "", "", -1, false));

            eFelder = _eFelder;
            elBerEdit_Main = ExeStart.DDvbkenn._vb_ekon;

            fInit();
        }
    }

    /// <summary>
    /// Table liefabau, keyed by xsatzid and implementing ILiefabau. Beyond its column list, it
    /// computes lfawert, checks lfawefw against lfaproz, and narrows rows by lfaliefnr and
    /// lfaaridnr.
    /// </summary>
    internal sealed class DDWliefabau : DDW000, ILiefabau
    {
        public DDWliefabau()
        {
            ecDbTabName = "liefabau";
            ecPrimKeyFeldName1 = "xsatzid";

            DDtabFelderDef _eFelder = new DDtabFelderDef();

            _eFelder.Add("xsatzid", new DDfeldDef("I", 00, 0, 0, 0, "", false, 0, -1, true, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lfadatum", new DDfeldDef("D", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lfaliefnr", new DDfeldDef("I", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "lief", false, false, "", "", -1, false));
            _eFelder.Add("lfaaridnr", new DDfeldDef("I", 00, 0, 0, 0, "G0", false, 0, -1, false, false, false, false, "ael", false, false, "", "", -1, false));
            _eFelder.Add("lfakat", new DDfeldDef("C", 10, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lfagvon", new DDfeldDef("D", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lfagbis", new DDfeldDef("D", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lfaallelaeger", new DDfeldDef("L", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lfaukey", new DDfeldDef("C", 03, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lfaukey2", new DDfeldDef("C", 03, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lfabelegnr", new DDfeldDef("C", 15, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lfabemerk", new DDfeldDef("M", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lfaval", new DDfeldDef("I", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lfawert", new DDfeldDef("N", 15, 02, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999999.99", "", -1, false));
            _eFelder.Add("lfawaehrung", new DDfeldDef("C", 04, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lfaukurs", new DDfeldDef("N", 15, 06, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "999999.999999", "", -1, false));
            _eFelder.Add("lfaueinh", new DDfeldDef("N", 15, 06, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lfamankey", new DDfeldDef("I", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lfabea", new DDfeldDef("I", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "9999", "", -1, false));
            _eFelder.Add("lfatime", new DDfeldDef("D", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lfauser", new DDfeldDef("C", 40, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lfaproz", new DDfeldDef("N", 06, 02, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "999.99", "", -1, false));
            _eFelder.Add("lfawefw", new DDfeldDef("N", 15, 02, 00, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "99999999.99", "", -1, false));
            _eFelder.Add("lfaboni", new DDfeldDef("L", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            eFelder = _eFelder;
            elBerEdit_Main = ExeStart.DDvbkenn._vb_tabboni;

            fInit();
        }

        /// <summary>
        /// Writes lfawert from lfawefw, expressed in the currency code
        /// ExeStart.DDve._ve006Waehrungskuerzel. lfawefw, lfaukurs and lfaueinh must be non-null,
        /// since Field&lt;decimal&gt; throws on DBNull. lfawaehrung must be non-null whenever
        /// lfawefw is nonzero, because ToUpper is called on it.
        /// </summary>
        public void UpdateEuroBetrag(DataRow row)
        {
            decimal ivBetragWefw = row.Field<decimal>("lfawefw");
            string cvWaehrung = row.Field<string>("lfawaehrung");
            decimal cvKurs = row.Field<decimal>("lfaukurs");
            decimal cvEinheit = row.Field<decimal>("lfaueinh");

            decimal iEuroBetrag;

            // A zero amount also resets the row's currency to the configured code, with rate and
            // unit both 1, so the row carries no foreign-currency values afterwards.
            if (ivBetragWefw == 0m)
            {
                row.SetField("lfawaehrung", ExeStart.DDve._ve006Waehrungskuerzel);
                row.SetField("lfaukurs", 1);
                row.SetField("lfaueinh", 1);
                iEuroBetrag = 0m;
            }
            else
            {
                // Only the row's code is uppercased; the configured code is compared as it stands,
                // with ordinal, case-sensitive string equality. Example: lfawefw 100 with a
                // matching code sets lfawert to 100 unchanged.
                if (cvWaehrung.ToUpper() == ExeStart.DDve._ve006Waehrungskuerzel)
                {
                    iEuroBetrag = ivBetragWefw;
                }
                else
                {
                    // Other currencies go through Bf.BetragMitKursUmrechnen with the row's own
                    // lfaukurs and lfaueinh, passing the current local time as the date argument.
                    iEuroBetrag = Bf.BetragMitKursUmrechnen(ivBetragWefw, cvWaehrung, ExeStart.DDve._ve006Waehrungskuerzel, DateTime.Now, cvKurs, cvEinheit);
                }
            }

            // lfawert is overwritten on every path, and is set to 0 when lfawefw is 0.
            row.SetField("lfawert", iEuroBetrag);

        }

        /// <summary>
        /// Requires exactly one of lfawefw and lfaproz to be nonzero. Because &amp;&amp; binds
        /// tighter than ||, the condition reads as both zero or both nonzero. Example: 50 and 0
        /// passes, while 0 and 0 fails and 50 and 2.5 fails, each failure reported on lfawefw. Both
        /// columns must be non-null for Field&lt;decimal&gt;.
        /// </summary>
        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            DDretPruefListe oRtn = new DDretPruefListe();

            if (oRow.Field<decimal>("lfawefw") == 0m && oRow.Field<decimal>("lfaproz") == 0m
                || oRow.Field<decimal>("lfawefw") != 0m && oRow.Field<decimal>("lfaproz") != 0m)
            {
                oRtn.fAddFeldFehlerText(ecDbTabName, "lfawefw", dnI18n.Properties.Resources._t0702_betrag_oder_prozentsatz);
            }
            return oRtn;
        }

        /// <summary>
        /// Parses both filter texts. A null, empty or non-numeric text leaves TryParse's out value
        /// at 0, so that filter is skipped, as is any number of zero or below. A qualifying field
        /// gets elZusatzFilterPflicht set and the raw filter string rather than the parsed number.
        /// Nothing set by an earlier call is cleared here.
        /// </summary>
        public override void fInitFilter(string cFilterWert = null, string cFilterWert2 = null)
        {
            Int32.TryParse(cFilterWert, out int iLiefId);
            Int32.TryParse(cFilterWert2, out int iArId);
            if (iArId > 0)
            {
                ecZusatzFilterFeldName = "lfaaridnr";
                ecZusatzFilterFeldWert = cFilterWert2;
                eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
                eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
            }
            // lfaliefnr is handled second, so when both filters apply the class-level name and
            // value end up on lfaliefnr while both field definitions stay marked. Example: "12"
            // and "7" mark lfaaridnr with "7" and lfaliefnr with "12", leaving
            // ecZusatzFilterFeldName at lfaliefnr and ecZusatzFilterFeldWert at "12".
            if (iLiefId > 0)
            {
                ecZusatzFilterFeldName = "lfaliefnr";
                ecZusatzFilterFeldWert = cFilterWert;
                eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
                eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
            }
        }

    }

    /// <summary>
    /// Table LIEFWKZ, keyed by xsatzid, with lwmankey as ManKey field holding
    /// ExeStart.DDman.nAktiverMandant rather than nKunden or nLief.
    /// </summary>
    internal sealed class DDWliefwkz : DDW000
    {
        public DDWliefwkz()
        {
            ecDbTabName = "LIEFWKZ";
            ecPrimKeyFeldName1 = "xsatzid";
            ecManKeyFeldName = "lwmankey";
            enManKeyWert = ExeStart.DDman.nAktiverMandant;

            DDtabFelderDef _eFelder = new DDtabFelderDef();

            _eFelder.Add("xsatzid", new DDfeldDef("I", 00, 0, 0, 0, "", false, 1, -1, true, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lwmankey", new DDfeldDef("I", 00, 0, 0, 0, "", false, 0, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lwhkenn", new DDfeldDef("C", 06, 00, 0, 0, "", false, 0, -1, false, false, false, false, "koherst", false, false, "", "", -1, false));
            _eFelder.Add("lwlfnummer", new DDfeldDef("I", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "lief", false, false, "", "", -1, false));
            _eFelder.Add("lwproz", new DDfeldDef("N", 15, 02, 00, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lwdvon", new DDfeldDef("D", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lwdbis", new DDfeldDef("D", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lwsonder", new DDfeldDef("N", 15, 02, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lwabbetrag", new DDfeldDef("N", 15, 02, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lwnotizen", new DDfeldDef("M", -1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lwidnr", new DDfeldDef("I", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "ael", false, false, "", "", -1, false));
            _eFelder.Add("lwbetrag", new DDfeldDef("N", 19, 04, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lwwaehrung", new DDfeldDef("C", 04, 00, 0, 0, "", false, 0, -1, false, false, false, false, "kowaeh", false, false, "", "", -1, false));
            _eFelder.Add("lweink", new DDfeldDef("I", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kobea", false, false, "", "", -1, false));
            _eFelder.Add("lwukey1", new DDfeldDef("C", 03, 00, 0, 0, "", false, 0, -1, false, false, false, false, "koekupd", false, false, "", "", -1, false));
            _eFelder.Add("lwukey2", new DDfeldDef("C", 03, 00, 0, 0, "", false, 0, -1, false, false, false, false, "koekupd", false, false, "", "", -1, false));
            _eFelder.Add("lwabdirect", new DDfeldDef("I", 00, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _eFelder.Add("lwlflist", new DDfeldDef("C", 254, 00, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            eFelder = _eFelder;
            // Sets elBerEditVorhanden instead of assigning elBerEdit_Main.
            elBerEditVorhanden = true;

            fInit();
        }

        /// <summary>
        /// lwbetrag and lwproz must not both be positive; that case adds an error on lwproz whose
        /// text joins two resource strings with " + ". They also must not both be zero, which adds
        /// an error on lwbetrag with empty text. A negative value falls through both tests:
        /// lwbetrag -5 with lwproz 3 gives no error.
        /// </summary>
        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            DDretPruefListe oRtn = new DDretPruefListe();
            if (oRow.Field<decimal>("lwbetrag") > 0m && oRow.Field<decimal>("lwproz") > 0m)
            {
                oRtn.fAddFeldFehlerText(ecDbTabName, "lwproz", mellaVio.Properties.Resources._tsg_44 + " + " + dnI18n.Properties.Resources._tsg_120);
            }
            else
                if (oRow.Field<decimal>("lwbetrag") == 0m && oRow.Field<decimal>("lwproz") == 0m)
            {
                oRtn.fAddFeldFehlerText(ecDbTabName, "lwbetrag", "");
            }
            return oRtn;
        }

        /// <summary>
        /// Adds lwbetragsave into lwabbetrag in place, so each call raises it again: with
        /// lwbetragsave 10 and lwabbetrag 5, one call leaves 15 and a second leaves 25. The DataRow
        /// must carry lwbetragsave as a non-null decimal column, and that column is not among the
        /// definitions in this class.
        /// </summary>
        protected override void fRowKalkulieren(DataRow oRow) => oRow.SetField("lwabbetrag", oRow.Field<decimal>("lwbetragsave") + oRow.Field<decimal>("lwabbetrag"));
    }
}
