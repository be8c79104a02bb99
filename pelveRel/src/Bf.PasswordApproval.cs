/*
 * Builds SQL fragments and numbers for several routines of the shared static class Bf: a SQL
 * expression for customer pre-order quantities chosen by the setting ve045, currency conversion
 * through the DDRwaeh and DDRwaeh9 rate tables, and sequence numbers from the m_get_lfdnr
 * procedure or the Db context. The password routines share the table prfu. fkennwort_protokoll
 * inserts an approval row. fKennwort_Pruefen_ob_Eingabe_erforderlich later searches such rows to
 * decide whether a password must be entered again, and compares the stored values through
 * fkennwort_pruefen_ob_eingabe_gleich. The insert stores the active client and workstation from
 * ExeStart, and most prfu lookups filter on that client.
 */
using pelveRel.DorteRex;
using pelveRel.MentionDbContext;
using zaldeTra.Services;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace pelveRel
{
    internal static partial class Bf
    {
        /// <summary>
        /// Vorbestellte Kunden bei Bedarf berücksichtigen?
        /// 1 = INL(0)
        /// </summary>
        /// <param name="nControl">1, 2, 3 => Unschärfevergleich</param>
        internal static string BedarfsBerechnung_get_Vorbestellte(int nControl, bool lAusStammdatenAEL = false)
        {
            // In modes 2, 3 and 4 this stays an empty string when nControl is outside 1 to 3, so
            // callers get no SQL expression at all. Any other value of ve045 yields the constant
            // zero.
            string cGRet = "";
            // Mode 2: with lAusStammdatenAEL the quantity is summed live from the order positions
            // in bestkp; without it the column mlkundbest of the outer query is used.
            if (ExeStart.DDve._ve045Mengen_Kundenvorbest_zum_Bedarf == 2)
            {   //keine UP und Überdispo
                if (lAusStammdatenAEL)
                {
                    // For nControl 1 and 2 the subquery is correlated with the outer row's mlidnr,
                    // mllager and mlmankey. It counts only positions of types B and L with reason
                    // blank or + and reservation V, joined to headers with bsstbear = 0.
                    if (nControl.In(1, 2))
                    {
                        // If BelSperrenKeinBedarf is not blank, its text is inserted verbatim into
                        // a NOT IN list on bssperr, so it must already be a valid SQL value list.
                        // If it is blank, the exclusion is left out.
                        cGRet = $@"
 isnull((select sum(bpstueck)
 from bestkp with(nolock)
 inner join bestkk with(nolock)on bsbelid=bpbelid and bsstbear=0 {(!string.IsNullOrWhiteSpace(fenvoBex.Global.BelSperrenKeinBedarf.Value) ? $"and bssperr not in({fenvoBex.Global.BelSperrenKeinBedarf.Value})" : "")}
 where bpbeltyp in('B','L')
 and bpgrund in(' ','+')
 and bpreserv='V'
 and bpidnr=mlidnr
 and bplager=mllager
 and bpmankey=mlmankey
 ),000000000.000)
";
                    }
                    else if (nControl == 3)
                    {
                        // Same subquery as for nControl 1 and 2, but the key columns are wrapped
                        // in min(), so the fragment can stand in an aggregated outer query where
                        // the plain columns are not allowed.
                        cGRet = $@"
 isnull((select sum(bpstueck)
 from bestkp with(nolock)
 inner join bestkk with(nolock)on bsbelid=bpbelid and bsstbear=0 {(!string.IsNullOrWhiteSpace(fenvoBex.Global.BelSperrenKeinBedarf.Value) ? $"and bssperr not in({fenvoBex.Global.BelSperrenKeinBedarf.Value})" : "")}
 where bpbeltyp in('B','L')
 and bpgrund in(' ','+')
 and bpreserv='V'
 and bpidnr=min(mlidnr)
 and bplager=min(mllager)
 and bpmankey=min(mlmankey)
 ),000000000.000)
"; ;
                    }
                }
                else
                {
                    // 1 reads mlkundbest of the row, 2 its maximum and 3 its sum over the outer
                    // query's group. A NULL becomes zero through isnull.
                    switch (nControl)
                    {
                        case 1:
                            cGRet = "isnull(mlkundbest,000000000.000)"; break;
                        case 2:
                            cGRet = "isnull(max(mlkundbest),000000000.000)"; break;
                        case 3:
                            cGRet = "isnull(sum(mlkundbest),000000000.000)"; break;
                    }
                }
            }
            else if (ExeStart.DDve._ve045Mengen_Kundenvorbest_zum_Bedarf == 3)
            {   //mit UP, ohne Überdispo
                // Mode 3 uses the same position filters as mode 2. The header join to bestkk, with
                // bsstbear = 0 and the optional bssperr exclusion, is only added when
                // lAusStammdatenAEL is set; without it every matching position counts, whatever
                // its header.
                if (nControl.In(1, 2))
                    cGRet = $@"
 isnull((select sum(bpstueck)
 from bestkp with(nolock)
 {(lAusStammdatenAEL ? $" inner join bestkk with(nolock)on bsbelid=bpbelid and bsstbear=0{(!string.IsNullOrWhiteSpace(fenvoBex.Global.BelSperrenKeinBedarf.Value) ? $" and bssperr not in({fenvoBex.Global.BelSperrenKeinBedarf.Value})" : "")}" : "")}
 where bpbeltyp in('B','L')
 and bpgrund in(' ','+')
 and bpreserv='V'
 and bpidnr=mlidnr
 and bplager=mllager
 and bpmankey=mlmankey
 ),000000000.000)
";
                else if (nControl == 3)
                    cGRet = $@"
 isnull((select sum(bpstueck)
 from bestkp with(nolock)
 {(lAusStammdatenAEL ? $" inner join bestkk with(nolock)on bsbelid=bpbelid and bsstbear=0{(!string.IsNullOrWhiteSpace(fenvoBex.Global.BelSperrenKeinBedarf.Value) ? $" and bssperr not in({fenvoBex.Global.BelSperrenKeinBedarf.Value})" : "")}" : "")}
 where bpbeltyp in('B','L')
 and bpgrund in(' ','+')
 and bpreserv='V'
 and bpidnr=min(mlidnr)
 and bplager=min(mllager)
 and bpmankey=min(mlmankey)
 ),000000000.000)
";
            }
            else if (ExeStart.DDve._ve045Mengen_Kundenvorbest_zum_Bedarf == 4)
            {   //sonstige Kunden, soweit aktiv
                // Mode 4 always joins the header and also requires bsstatkz = 'A'. nControl 1/2
                // and 3 again differ only in plain versus min() key columns.
                if (nControl.In(1, 2))
                    cGRet = $@"
 isnull((select sum(bpstueck)
 from bestkp with(nolock)
 inner join bestkk with(nolock)on bsbelid=bpbelid and bsstbear=0 and bsstatkz ='A'
 {(!string.IsNullOrWhiteSpace(fenvoBex.Global.BelSperrenKeinBedarf.Value) ? $"and bssperr not in({fenvoBex.Global.BelSperrenKeinBedarf.Value})" : "")}
 where bpbeltyp in('B','L')
 and bpgrund in(' ','+')
 and bpreserv='V'
 and bpidnr=mlidnr
 and bplager=mllager
 and bpmankey=mlmankey
 ),000000000.000)
";
                else if (nControl == 3)
                    cGRet = $@"
 isnull((select sum(bpstueck)
 from bestkp with(nolock)
 inner join bestkk with(nolock)on bsbelid=bpbelid and bsstbear=0 and bsstatkz ='A'
 {(!string.IsNullOrWhiteSpace(fenvoBex.Global.BelSperrenKeinBedarf.Value) ? $"and bssperr not in({fenvoBex.Global.BelSperrenKeinBedarf.Value})" : "")}
 where bpbeltyp in('B','L')
 and bpgrund in(' ','+')
 and bpreserv='V'
 and bpidnr=min(mlidnr)
 and bplager=min(mllager)
 and bpmankey=min(mlmankey)
 ),000000000.000)
";
            }
            else
                cGRet = "000000000.000";

            return cGRet;
        }

        internal static decimal BetragKurslesenUmrechnen(decimal betrag, string vonWaehrung, string inWaehrung, int vKDez = 2,
            DateTime? datum = null, bool isWaeh9 = false)
        {
            // A precision of 0 is replaced by 2 decimals, so 0 is never passed on to
            // BetragMitKursUmrechnen.
            if (vKDez == 0)
                vKDez = 2;

            // When the two currency codes are equal, the amount is returned unchanged and no rate
            // is read.
            if (vonWaehrung != inWaehrung)
            {
                decimal kurs = 0;
                decimal einheit = 0;
                // The rate is read for the foreign side. If the source is the house currency
                // ve006, the target code is used; otherwise the source code is used. Example:
                // house currency to USD reads USD, and USD to house currency also reads USD.
                string waehrung = vonWaehrung == ExeStart.DDve._ve006Waehrungskuerzel ? inWaehrung : vonWaehrung;

                // Without isWaeh9 the current rate from DDRwaeh is used, and the conversion date
                // is always now.
                if (!isWaeh9)
                {
                    var r = DorteRex.DDRTab.DDRwaeh.GetWaehrungFeld(waehrung);
                    kurs = r.Kurs;
                    einheit = r.Einheit;

                    betrag = BetragMitKursUmrechnen(betrag, vonWaehrung, inWaehrung, DateTime.Now, kurs, einheit, vKDez);
                }
                else
                {
                    // With a date, the dated rate from DDRwaeh9 is read first. Without a date,
                    // datum is set to now for the conversion call further down.
                    if (datum != null)
                    {
                        var r = DorteRex.DDRTab.DDRwaeh9.GetWaehrungFeld(waehrung, datum);
                        kurs = r.Kurs;
                        einheit = r.Einheit;
                    }
                    else
                        datum = DateTime.Now;

                    // Falls back to the undated DDRwaeh9 rate when no date was given or the dated
                    // lookup returned a zero rate.
                    if (kurs == 0)
                    {
                        var r = DorteRex.DDRTab.DDRwaeh9.GetWaehrungFeld(waehrung);
                        kurs = r.Kurs;
                        einheit = r.Einheit;
                    }

                    // If either rate or unit is still zero, the amount becomes 0. Otherwise datum
                    // is non-null on every path here, because it was either passed in or set to
                    // now above.
                    if (einheit != 0 && kurs != 0)
                    {
                        if (datum != null)
                        {
                            betrag = BetragMitKursUmrechnen(betrag, vonWaehrung, inWaehrung, datum.Value, kurs, einheit, vKDez);
                        }
                    }
                    else
                    {
                        betrag = 0;
                    }
                }
            }

            return betrag;
        }

        internal static DDretBool fkennwort_protokoll(int nBerechtigung, string cBenutzer, int npfkdnummer, string cpfbeltyp,
            int npfbelnr, int npfidnr, int npfposnr, int npfprotnr, object cpfVal1, object cpfVal2)
        {
            string cCmd;
            string cF1;

            // Each optional value is paired with its column name. Both stay empty together when
            // the value is 0, blank or empty, so the column list and the value list built below
            // stay aligned position by position.
            string cpfkdnummer1;
            if (npfkdnummer == 0)
            {
                cF1 = string.Empty;
                cpfkdnummer1 = string.Empty;
            }
            else
            {
                cF1 = "pfkdnummer";
                cpfkdnummer1 = SqlFuncString.CharExp(npfkdnummer);
            }

            string cF2;
            string cpfbeltyp1;
            if (string.IsNullOrWhiteSpace(cpfbeltyp))
            {
                cF2 = string.Empty;
                cpfbeltyp1 = string.Empty;
            }
            else
            {
                cF2 = "pfbeltyp";
                cpfbeltyp1 = SqlFuncString.CharExp(cpfbeltyp, false);
            }

            string cF3;
            string cpfbelnr1;
            if (npfbelnr == 0)
            {
                cF3 = string.Empty;
                cpfbelnr1 = string.Empty;
            }
            else
            {
                cF3 = "pfbelnr";
                cpfbelnr1 = SqlFuncString.CharExp(npfbelnr);
            }

            string cF4;
            string cpfidnr1;
            if (npfidnr == 0)
            {
                cF4 = string.Empty;
                cpfidnr1 = string.Empty;
            }
            else
            {
                cF4 = "pfidnr";
                cpfidnr1 = SqlFuncString.CharExp(npfidnr);
            }

            string cF5;
            string cpfposnr1;
            if (npfposnr == 0)
            {
                cF5 = string.Empty;
                cpfposnr1 = string.Empty;
            }
            else
            {
                cF5 = "pfposnr";
                cpfposnr1 = SqlFuncString.CharExp(npfposnr);
            }

            string cF6;
            string cpfprotnr1;
            if (npfprotnr == 0)
            {
                cF6 = string.Empty;
                cpfprotnr1 = string.Empty;
            }
            else
            {
                cF6 = "pfprotnr";
                cpfprotnr1 = SqlFuncString.CharExp(npfprotnr);
            }

            string cF7;
            string cpfval11;
            // pfval1 and pfval2 are objects, so ValueService.IsValueEmpty decides whether they are
            // empty, not a zero or blank test.
            if (ValueService.IsValueEmpty(cpfVal1))
            {
                cF7 = string.Empty;
                cpfval11 = string.Empty;
            }
            else
            {
                cF7 = "pfval1";
                cpfval11 = SqlFuncString.CharExp(cpfVal1);
            }

            string cF8;
            string cpfval21;
            if (ValueService.IsValueEmpty(cpfVal2))
            {
                cF8 = string.Empty;
                cpfval21 = string.Empty;
            }
            else
            {
                cF8 = "pfval2";
                cpfval21 = SqlFuncString.CharExp(cpfVal2);
            }
            
            // The given fields, each after its comma; the empty ones are left out.
            static string Angegeben(params string[] teile) => string.Concat(teile.Where(t => t.Length > 0).Select(t => ",\n" + t));

            // Angegeben gets the eight names and the eight values in the same order, so each
            // written column lines up with its value. Example: with only cpfbeltyp and npfbelnr =
            // 5 set, the extra columns are pfbeltyp and pfbelnr plus their two values. Date and
            // time come from DDsql, and the client from ExeStart.DDman.cAktiverMandant.
            cCmd = $@"
INSERT INTO prfu
(PFBENUTZER,
PFFREIGABE,
PFFUNCTION,
PFWSDATUM,
PFWSZEIT,
PFMANKEY{Angegeben(cF1, cF2, cF3, cF4, cF5, cF6, cF7, cF8)}
) VALUES (
{SqlFuncString.CharExp(ExeStart.DDdspath._dWorkStation, false)},
{SqlFuncString.CharExp(cBenutzer, false)},
{SqlFuncString.CharExp(nBerechtigung)},
{DDsql.fSysDateC(false)},
{DDsql.fSysTimeC(false)},
{ExeStart.DDman.cAktiverMandant}{Angegeben(cpfkdnummer1, cpfbeltyp1, cpfbelnr1, cpfidnr1, cpfposnr1, cpfprotnr1, cpfval11, cpfval21)})";

            // A BfSqlWrite on the transaction name oTranPrfu executes and commits the insert. Its
            // DDretBool is returned as is.
            BfSqlWrite sqlwrite = new BfSqlWrite("oTranPrfu");
            return sqlwrite.bTranConnExecCommit(cCmd, "fkennwort_protokoll");
        }

        internal static bool fKennwort_Pruefen_ob_Eingabe_erforderlich(int nBerechtigung, bool lPruefen,
           int npfkdnummer, string cpfbeltyp, int npfbelnr, int npfidnr, int npfposnr, int npfprotnr, object cpfval1, object cpfval2,
           bool lBelegBezogen, bool lOhneVal, string cUBelTyp, int nUBelNr)
        {
            // true means a password is required; it is logged as KennwortErforderlich=JA. It
            // starts true, so with lPruefen false, or when no step below finds a matching earlier
            // approval, the password is demanded.
            bool lFreigabe = true;

            if (lPruefen)
            {
                // cSQLUp1 filters for the current document, and cSQLUp2 for the superior document
                // nUBelNr/cUBelTyp. Customer, item and position go into both lists, but cpfbeltyp
                // only into cSQLUp1.
                List<string> cSQLUp1 = new List<string>();
                List<string> cSQLUp2 = new List<string>();

                if (npfkdnummer != 0)
                {
                    cSQLUp1.Add($"pfkdnummer = {SqlFuncString.CharExp(npfkdnummer)}");
                    cSQLUp2.Add($"pfkdnummer = {SqlFuncString.CharExp(npfkdnummer)}");
                }
                if (!string.IsNullOrWhiteSpace(cpfbeltyp))
                {
                    cSQLUp1.Add($"pfbeltyp = {SqlFuncString.CharExp(cpfbeltyp, false)}");
                }
                if (npfidnr != 0)
                {
                    cSQLUp1.Add($"pfidnr = {SqlFuncString.CharExp(npfidnr)}");
                    cSQLUp2.Add($"pfidnr = {SqlFuncString.CharExp(npfidnr)}");
                }
                if (npfposnr != 0)
                {
                    cSQLUp1.Add($"pfposnr = {SqlFuncString.CharExp(npfposnr)}");
                    cSQLUp2.Add($"pfposnr = {SqlFuncString.CharExp(npfposnr)}");
                }

                // SQLitem1 keeps the filters from before any document or log number was added. The
                // final prbel-based check reuses it.
                List<string> SQLitem1 = new List<string>(cSQLUp1);
                // Without a document number but with a log number, the lookup uses pfprotnr.
                // Otherwise both pfbelnr conditions are ANDed, which leaves rows whose pfbelnr
                // equals npfbelnr, and that includes 0 when npfbelnr is 0.
                if (npfbelnr == 0 && npfprotnr != 0)
                {
                    cSQLUp1.Add($"pfprotnr = {SqlFuncString.CharExp(npfprotnr)}");
                }
                else
                {
                    cSQLUp1.Add($"pfbelnr IN(0, {SqlFuncString.CharExp(npfbelnr)})");
                    cSQLUp1.Add($"pfbelnr = {SqlFuncString.CharExp(npfbelnr)}");
                }

                // The superior-document filter is only built when nUBelNr is set. With nUBelNr =
                // 0, every cSQLUp2 query below is skipped.
                if (nUBelNr != 0)
                {
                    cSQLUp2.Add($"pfbelnr = {SqlFuncString.CharExp(nUBelNr)}");
                    cSQLUp2.Add($"pfbeltyp = {SqlFuncString.CharExp(cUBelTyp, false)}");
                }

                if (cSQLUp1.Count > 0)
                {
                    bool lOkVal = false;

                    // Only the newest approval, the one with the highest pfsatzid for this
                    // function and client, is examined.
                    string cSQL = $@"
SELECT TOP 1
pfval1,
pfval2
FROM prfu WITH(NOLOCK)
WHERE pffunction = {SqlFuncString.CharExp(nBerechtigung)}
{cSQLUp1.JoinToAnd(true)}
AND pfmankey = {ExeStart.DDman.cAktiverMandant}
ORDER BY pfsatzid DESC";
                    DDretDataTable dt = DDRFreeSelect.bSuchToDataTable(cSQL);
                    // pruef_prot logs a step code with the filter, count or decision, so the log
                    // shows which query settled the result.
                    pruef_prot("bf.fKennwort...erforderlich", "1", $"FunktionNr={SqlFuncString.CharExp(nBerechtigung)};Where={SqlFuncString.CharExp(cSQLUp1.JoinToAnd(false), false)};Gefunden={SqlFuncString.CharExp((int)dt)}");

                    // A found row clears the requirement outright when lOhneVal is set. Otherwise
                    // it clears it only when both stored values equal the given ones.
                    if (dt.elOk && (int)dt == 1)
                    {
                        DataRow rw = dt.fGetTopOne();
                        if (lOhneVal)
                            lFreigabe = false;
                        else
                        {
                            lFreigabe = !fkennwort_pruefen_ob_eingabe_gleich(cpfval1, rw.GetString("pfval1"), cpfval2, rw.GetString("pfval2"));
                            pruef_prot("bf.fKennwort...erforderlich", "2", $"FunktionNr={SqlFuncString.CharExp(nBerechtigung)};SchonGepruftWert1={SqlFuncString.CharExp(rw.GetString("pfval1"), false)};SchonGepruftWert2={SqlFuncString.CharExp(rw.GetString("pfval2"), false)};ZumPrufenWert1={SqlFuncString.CharExp(cpfval1)};ZumPrufenwert2={SqlFuncString.CharExp(cpfval2)};KennwortErforderlich={(lFreigabe ? "JA" : "NEIN")}");
                        }
                    }
                    else
                        lOkVal = true;

                    // The superior document is consulted only when the first lookup settled
                    // nothing and returned no row.
                    if (lOkVal && (int)dt == 0 && nUBelNr != 0)
                    {
                        cSQL = $@"
SELECT TOP 1
pfval1,
pfval2
FROM prfu WITH(NOLOCK)
WHERE pffunction = {SqlFuncString.CharExp(nBerechtigung)}
{cSQLUp2.JoinToAnd(true)}
AND pfmankey = {ExeStart.DDman.cAktiverMandant}
ORDER BY pfsatzid DESC";
                        dt = DDRFreeSelect.bSuchToDataTable(cSQL);
                        pruef_prot("bf.fKennwort...erforderlich", "1U", $"FunktionNr={SqlFuncString.CharExp(nBerechtigung)};Where={SqlFuncString.CharExp(cSQLUp2.JoinToAnd(false), false)};Gefunden={SqlFuncString.CharExp((int)dt)}");

                        if (dt.elOk && (int)dt == 1)
                        {
                            DataRow rw = dt.fGetTopOne();
                            if (lOhneVal)
                                lFreigabe = false;
                            else
                            {
                                lFreigabe = !fkennwort_pruefen_ob_eingabe_gleich(cpfval1, rw.GetString("pfval1"), cpfval2, rw.GetString("pfval2"));
                                pruef_prot("bf.fKennwort...erforderlich", "2", $"FunktionNr={SqlFuncString.CharExp(nBerechtigung)};SchonGepruftWert1={SqlFuncString.CharExp(rw.GetString("pfval1"), false)};SchonGepruftWert2={SqlFuncString.CharExp(rw.GetString("pfval2"), false)};ZumPrufenWert1={SqlFuncString.CharExp(cpfval1)};ZumPrufenwert2={SqlFuncString.CharExp(cpfval2)};KennwortErforderlich={(lFreigabe ? "JA" : "NEIN")}");
                            }
                        }
                        else
                            lOkVal = true;
                    }

                    // lOkVal still true means neither lookup decided. The next branch searches for
                    // an approval given for the whole document.
                    if (lOkVal)
                    {
                        // This branch needs a log number, a document number and lBelegBezogen.
                        // lOkVal is reset and set back to true only if no document-level approval
                        // exists, so the superior-document branch can still run afterwards.
                        if ((npfprotnr > 0 && npfbelnr > 0) & lBelegBezogen)
                        {
                            //D.h. spätere artikelbezogene Freigabe Kennwortpflichtig?
                            lOkVal = false;
                            // Document-level approvals are stored with pfbelnr = 0 and tied to the
                            // document through the prbel join, using prboper = 'bsp', prbbelnr and
                            // prbbeltyp. The base filters come from SQLitem1.
                            cSQLUp1 = new List<string>(SQLitem1)
                            {
                                "pfbelnr = 0",
                                $"prbbelnr = {SqlFuncString.CharExp(npfbelnr)}",
                                $"prbbeltyp = {SqlFuncString.CharExp(cpfbeltyp, false)}",
                                $"pfmankey = {ExeStart.DDman.cAktiverMandant}"
                            };

                            cSQL = $@"
SELECT TOP 3 pfsatzid
FROM prfu WITH(NOLOCK)
{DDTabJoin.InnerJoin_prfu_prbel} AND prboper = 'bsp'
WHERE pffunction = {SqlFuncString.CharExp(nBerechtigung)}
{cSQLUp1.JoinToAnd(true)}";
                            // TOP 3 caps the rows counted, so only zero versus non-zero matters.
                            DDretInt nNot = DDRFreeSelect.bSuchCount(cSQL);
                            pruef_prot("bf.fKennwort...erforderlich", "3a", $"FunktionNr={SqlFuncString.CharExp(nBerechtigung)};Where={SqlFuncString.CharExp(cSQLUp1.JoinToAnd(false), false)};Gefunden={SqlFuncString.CharExp((int)nNot)}");

                            // When such an approval exists and lOhneVal is set, no password is
                            // needed. Otherwise the count is repeated with the values added, and
                            // the password is required only if no approval row has the same
                            // values.
                            if ((int)nNot > 0)
                            {
                                if (lOhneVal)
                                {
                                    lFreigabe = false;
                                    pruef_prot("bf.fKennwort...erforderlich", "4a", $"FunktionNr={SqlFuncString.CharExp(nBerechtigung)};KennwortErforderlich={(lFreigabe ? "JA" : "NEIN")}");
                                }
                                else
                                {
                                    // An empty value must match an empty stored column. For int
                                    // values, CharExp's output is wrapped in quotes; other types
                                    // use that output directly. The same rule is applied to
                                    // cpfval2.
                                    if (ValueService.IsValueEmpty(cpfval1))
                                        cSQLUp1.Add("pfval1 = ''");
                                    else if (cpfval1 is int)
                                        cSQLUp1.Add($"pfval1 = '{SqlFuncString.CharExp(cpfval1)}'");
                                    else
                                        cSQLUp1.Add($"pfval1 = {SqlFuncString.CharExp(cpfval1)}");

                                    if (ValueService.IsValueEmpty(cpfval2))
                                        cSQLUp1.Add("pfval2 = ''");
                                    else if (cpfval2 is int)
                                        cSQLUp1.Add($"pfval2 = '{SqlFuncString.CharExp(cpfval2)}'");
                                    else
                                        cSQLUp1.Add($"pfval2 = {SqlFuncString.CharExp(cpfval2)}");

                                    cSQL = $@"
SELECT TOP 3 pfsatzid
FROM prfu WITH(NOLOCK)
{DDTabJoin.InnerJoin_prfu_prbel} AND prboper = 'bsp'
WHERE pffunction = {SqlFuncString.CharExp(nBerechtigung)}
{cSQLUp1.JoinToAnd(true)}";
                                    nNot = DDRFreeSelect.bSuchCount(cSQL);
                                    pruef_prot("bf.fKennwort...erforderlich", "3b", $"FunktionNr={SqlFuncString.CharExp(nBerechtigung)};Where={SqlFuncString.CharExp(cSQLUp1.JoinToAnd(false), false)};Gefunden={SqlFuncString.CharExp((int)nNot)}");
                                    lFreigabe = (int)nNot == 0;
                                    pruef_prot("bf.fKennwort...erforderlich", "4b", $"FunktionNr={SqlFuncString.CharExp(nBerechtigung)};KennwortErforderlich={(lFreigabe ? "JA" : "NEIN")}");
                                }
                            }
                            else
                                lOkVal = true;
                        }
                    }

                    // This is the superior-document path. It runs only when nothing has decided so
                    // far and nUBelNr is set.
                    if (lOkVal && nUBelNr != 0)
                    {
                        if (npfprotnr > 0)
                        {
                            //Freigabe wurde schon für Einkaufskonditionen freigegeben?
                            //10.01.2023 Funktioniert nur wenn die Mehrfachfreigabe greift, sonst kommt INSERT-Fehler
                            cSQLUp2 = cSQLUp2.Select(x => x.Replace(SqlFuncString.CharExp(nUBelNr), "'0'")).ToList();
                            // The replace above rewrote every occurrence of nUBelNr's CharExp
                            // text, so the filter pfbelnr = nUBelNr became pfbelnr = '0'. The
                            // added conditions tie the approval to nUBelNr and cUBelTyp through
                            // prbel, just as the current-document search above does.
                            cSQLUp2 = new List<string>(cSQLUp2)
                            {
                                "pfbelnr = 0",
                                $"prbbelnr = {SqlFuncString.CharExp(nUBelNr)}",
                                $"prbbeltyp = {SqlFuncString.CharExp(cUBelTyp, false)}",
                                $"pfmankey = {ExeStart.DDman.cAktiverMandant}"
                            };

                            cSQL = $@"
SELECT TOP 3 pfsatzid
FROM prfu WITH(NOLOCK)
{DDTabJoin.InnerJoin_prfu_prbel} AND prboper = 'bsp'
WHERE pffunction = {SqlFuncString.CharExp(nBerechtigung)}
{cSQLUp2.JoinToAnd(true)}";
                            // The decision follows the same rule as the steps 3a and 3b. An
                            // approval found with lOhneVal clears the requirement; otherwise its
                            // stored values must match.
                            DDretInt nNot = DDRFreeSelect.bSuchCount(cSQL);
                            pruef_prot("bf.fKennwort...erforderlich", "3Ua", $"FunktionNr={SqlFuncString.CharExp(nBerechtigung)};Where={cSQLUp2.JoinToAnd(false)};Gefunden={SqlFuncString.CharExp((int)nNot)}");

                            if ((int)nNot > 0)
                            {
                                if (lOhneVal)
                                {
                                    lFreigabe = false;
                                    pruef_prot("bf.fKennwort...erforderlich", "4Ua", $"FunktionNr={SqlFuncString.CharExp(nBerechtigung)};KennwortErforderlich=NEIN");
                                }
                                else
                                {
                                    if (ValueService.IsValueEmpty(cpfval1))
                                        cSQLUp2.Add("pfval1 = ''");
                                    else if (cpfval1 is int)
                                        cSQLUp2.Add($"pfval1 = '{SqlFuncString.CharExp(cpfval1)}'");
                                    else
                                        cSQLUp2.Add($"pfval1 = {SqlFuncString.CharExp(cpfval1)}");

                                    if (ValueService.IsValueEmpty(cpfval2))
                                        cSQLUp2.Add("pfval2 = ''");
                                    else if (cpfval2 is int)
                                        cSQLUp2.Add($"pfval2 = '{SqlFuncString.CharExp(cpfval2)}'");
                                    else
                                        cSQLUp2.Add($"pfval2 = {SqlFuncString.CharExp(cpfval2)}");

                                    cSQL = $@"
SELECT TOP 3 pfsatzid
FROM prfu WITH(NOLOCK)
{DDTabJoin.InnerJoin_prfu_prbel} AND prboper = 'bsp'
WHERE pffunction = {SqlFuncString.CharExp(nBerechtigung)}
{cSQLUp2.JoinToAnd(true)}";
                                    nNot = DDRFreeSelect.bSuchCount(cSQL);
                                    pruef_prot("bf.fKennwort...erforderlich", "3Ub", $"FunktionNr={SqlFuncString.CharExp(nBerechtigung)};Where={cSQLUp2.JoinToAnd(false)};Gefunden={SqlFuncString.CharExp((int)nNot)}");
                                    lFreigabe = (int)nNot == 0;
                                    pruef_prot("bf.fKennwort...erforderlich", "4Ub", $"FunktionNr={SqlFuncString.CharExp(nBerechtigung)};KennwortErforderlich={(lFreigabe ? "JA" : "NEIN")}");
                                }
                            }

                        }

                        // This last check runs when a password is still required and the document
                        // is not handled as a whole. It searches prbel-linked approvals with the
                        // base filters SQLitem1.
                        if (lFreigabe && npfprotnr > 0 && npfbelnr > 0 && !lBelegBezogen)
                        {
                            cSQL = $@"
SELECT pfval1, pfval2
FROM prfu WITH(NOLOCK)
{DDTabJoin.InnerJoin_prfu_prbel} AND prboper = 'bsp'
WHERE pffunction = {SqlFuncString.CharExp(nBerechtigung)}
{SQLitem1.JoinToAnd(true)}";
                            dt = DDRFreeSelect.bSuchToDataTable(cSQL);
                            pruef_prot("bf.fKennwort...erforderlich", "3", $"FunktionNr={SqlFuncString.CharExp(nBerechtigung)};Where={SQLitem1.JoinToAnd(false)};Gefunden={SqlFuncString.CharExp((int)dt)}");

                            // Values are compared only on exactly one hit. No hit or several hits
                            // leave lFreigabe unchanged.
                            if ((int)dt == 1)
                            {
                                DataRow rw = dt.fGetTopOne();
                                lFreigabe = !fkennwort_pruefen_ob_eingabe_gleich(cpfval1, rw.GetString("pfval1"), cpfval2, rw.GetString("pfval2"));
                                pruef_prot("bf.fKennwort...erforderlich", "4", $"FunktionNr={SqlFuncString.CharExp(nBerechtigung)};SchonGepruftWert1={SqlFuncString.CharExp(rw.GetString("pfval1"), false)};SchonGepruftWert2={SqlFuncString.CharExp(rw.GetString("pfval2"), false)};ZumPrufenWert1={SqlFuncString.CharExp(cpfval1)};ZumPrufenWert2={SqlFuncString.CharExp(cpfval2)};KennwortErforderlich={(lFreigabe ? "JA" : "NEIN")}");
                            }
                        }

                    }
                }
            }

            // The final decision is logged once more, on every path, before returning.
            pruef_prot("bf.fKennwort...erforderlich", "5", $"FunktionNr={SqlFuncString.CharExp(nBerechtigung)};KennwortErforderlich={(lFreigabe ? "JA" : "NEIN")}");
            return lFreigabe;
        }

        internal static bool fkennwort_pruefen_ob_eingabe_gleich(object pfval1, string val1, object pfval2, string val2)
        {
            // The stored text is converted to the runtime type of the given value, so that Equals
            // compares like with like. Any type other than string, int, bool or DateTime leaves
            // null, which never equals the given value. A bool is always compared with false, so a
            // given true never matches and a given false always does.
            object chVal1 = null;
            if (pfval1 is string)
                chVal1 = val1.Trim();
            else if (pfval1 is int)
            {
                // Periods are turned into commas before parsing. Text that does not parse yields
                // 0. Example for strings: a given "AB" matches a stored "AB  " after the trim, but
                // the given value itself is not trimmed.
                int.TryParse(val1.Trim().Replace(".", ","), out int result);
                chVal1 = result;
            }
            else if (pfval1 is bool)
                chVal1 = false;
            else if (pfval1 is DateTime)
            {
                DateTime result;
                // A failed parse leaves DateTime.MinValue. Parsing uses the current culture.
                DateTime.TryParse(val1, out result);
                chVal1 = result;
            }

            object chVal2 = null;
            if (pfval2 is string)
                chVal2 = val2.Trim();
            else if (pfval2 is int)
            {
                int.TryParse(val2.Trim().Replace(".", ","), out int result);
                chVal2 = result;
            }
            else if (pfval2 is bool)
                chVal2 = false;
            else if (pfval2 is DateTime)
            {
                DateTime result;
                DateTime.TryParse(val2, out result);
                chVal2 = result;
            }

            // Both pairs must match. The given values must not be null, because Equals is called
            // on them.
            return pfval1.Equals(chVal1) && pfval2.Equals(chVal2);
        }


        public static DDretInt Get_Belegnr(string cKey, int nStellen = 9, int nAnzahl = 1, string cFiliale = "", int nEigBelLfdNr = 0, bool lOhneMandant = false)
        {
            // The current branch is used only when no branch was passed or nEigBelLfdNr is set, a
            // branch is configured, LFILEIGLFDNR is on, and cKey is one of the listed keys. In
            // every other case the branch is blanked, so a passed cFiliale is never used as given.
            if ((string.IsNullOrWhiteSpace(cFiliale) || nEigBelLfdNr != 0) && !string.IsNullOrWhiteSpace(ExeStart.DDfil.CFILIALE)
                && ExeStart.DDfil.LFILEIGLFDNR &&
                new List<string>()
                {
                    "KAG", "KBS", "KR1", "KR2", "KGS", "KNL", "KWE", "KWV", "VEI", "EIB", "KAX", "EAN", "EBS", "EWB", "ERS", "EWR",
                    "EER", "E2R", "EVE", "EWV", "LAA", "LAU", "LAW", "WKV", "WWA", "WR1", "WR2", "WGS", "WNL", "UPP", "UP2", "UP3",
                    "UPG", "UPT", "TOF", "XXX", "GPA", "GPE", "GCS", "KAA", "KAU", "KAE", "KAN", "ZBN", "XBN", "AUS"
                }.Contains(cKey))
            {
                cFiliale = ExeStart.DDfil.CFILIALE;
            }
            else
            {
                cFiliale = "";
            }

            // A requested count of 0 is treated as 1.
            if (nAnzahl == 0)
                nAnzahl = 1;

            // m_get_lfdnr receives the key, the client (0 with lOhneMandant), the count and the
            // branch. The number comes back in the single result column column1.
            string cbelnr = $"exec m_get_lfdnr {SqlFuncString.CharExp(cKey, false)}, {(lOhneMandant ? "0" : ExeStart.DDman.cAktiverMandant)}, {SqlFuncString.CharExp(nAnzahl)}, {SqlFuncString.CharExp(cFiliale, false)}";
            DDretDataTable dt = DDRFreeSelect.bSuchToDataTable(cbelnr);

            string cMessage = "";
            int lfdNr = 0;

            // Any result other than exactly one row returns 0 with an empty message.
            if ((int)dt == 1)
            {
                if (nStellen == 0)
                    nStellen = 9;

                lfdNr = dt.fGetTopOne().Field<int>("column1");
                // The limit is a string of nStellen nines. lfdNr + nAnzahl is padded on the right
                // with spaces, so only a number of exactly nStellen nines matches. Example:
                // nStellen 3, lfdNr 998 and nAnzahl 1 give "999", which returns -1 with the
                // message; lfdNr 997 gives "998" and passes. nStellen above 14 makes Substring
                // throw.
                if ((lfdNr + nAnzahl).ToString().PadRight(nStellen) == "999999999999999".Substring(1, nStellen))
                {
                    cMessage = dnI18n.Properties.Resources._t0035_1_die_hoechste_laufende_nr_ist_erreicht;
                    lfdNr = -1;
                }
            }

            // The caller gets -1 for an exhausted range. Otherwise it gets the fetched number, or
            // 0 when no single row came back.
            return new DDretInt(lfdNr, cMessage);
        }


        public static DDretInt GetLaufendeNummer(string key, int maxStellen = 9)
        {
            // maxStellen is capped at _maxLaufendeNummerStellen. It must be positive, because the
            // limit below is built from that many nines.
            if (maxStellen > _maxLaufendeNummerStellen)
                maxStellen = _maxLaufendeNummerStellen;

            // The Db context is disposed when the using block ends, also when an exception leaves
            // it.
            using (Db db = new Db(false))
            {
                DDretInt result = new DDretInt(0);

                try
                {
                    // Only a single returned value is used. No value or several values leave the
                    // result at 0.
                    var r = db.GetLaufendeNummer(key).ToList();

                    if (r.Count() == 1)
                    {
                        result.enIntValue = Convert.ToInt32(r.First());
                        // Example: maxStellen 4 gives the limit 9999. A value of 9999 returns -1
                        // with both messages; 9998 is kept.
                        if ((int)result >= Int32.Parse(new string('9', maxStellen)))
                        {
                            result.ecMessage = dnI18n.Properties.Resources._t0035_1_die_hoechste_laufende_nr_ist_erreicht + Environment.NewLine + dnI18n.Properties.Resources._t0035_2_keine_vergabe_moeglich;
                            result.enIntValue = -1;
                        }
                    }
                }
                catch (DataException ex)
                {
                    // Only DataException is caught. HandleExecutionException and fErrToRetInt turn
                    // it into an error DDretInt, and any other exception propagates to the caller.
                    var r = DbExtensions.HandleExecutionException(ex, null, "GetLaufendeNummer");
                    result = r.fErrToRetInt();
                }

                return result;
            }
        }
    }

}
