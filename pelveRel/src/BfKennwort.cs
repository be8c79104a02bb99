/*
 * Checks user passwords and function permissions against encrypted user records, computes due
 * dates that skip weekends and holiday intervals, builds parcel tracking links from carrier URL
 * templates, and formats exchange-rate texts. It also holds plain parameter carriers for notes,
 * price calculations and rounding. The worker classes keep state set by an init call
 * (InitKennwortFunc, InitTracking), which must run before their main method reads those fields.
 * Kennwortfunc, Get_Termin and TrackingSendung read tables through DDRFreeSelect.bSuchToDataTable
 * using SQL text assembled here, and Kennwortfunc writes a protocol entry only after a permission
 * check passes. fKennwort forwards its stored fields to shared check and protocol helpers.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using pelveRel.DorteRex;
using pelveRel.Linq;
using fenvoBex.Models;
using priteTor.Enum;
using dnI18n.Properties;
using zaldeTra;

namespace pelveRel;

internal static partial class Bf
{
    #region IDDfKennwort

    internal sealed partial class fKennwort : DDFactory.IDDfKennwort
    {
        /// <summary>Kennwortprotokoll schreiben</summary>
        public void Prot_Pruefen_Kennwort(bool kennwortOk) =>
                    pruef_prot(_funk, "3",
                    "FunktionNr=" + _berechtigung.CharExp() + ";" +
                    "Hinweis1=" + _hinweis1.CharExp(false) + ";" +
                    "Hinweis2=" + _hinweis2.CharExp(false) + ";" +
                    "Kennwort=" + (kennwortOk ? "OK" : "nicht OK"));

        /// <summary>Berechtigung definiert/vorhanden</summary>
        public bool Berechtigung_Definiert() => BfBasis.Berechtigung_Funktion_Definiert(_berechtigung, false);

        /// <summary>Eingabe erforderlich</summary>
        public bool Pruefe_Eingabe_Erforderlich() =>
                fKennwort_Pruefen_ob_Eingabe_erforderlich(_berechtigung, _pruefen, _pfkdnummer, _pfBelTyp, _pfbelnr, _pfidnr, _pfposnr, _pfprotnr, _pfval1, _pfval2, _belegBezogen, _ohneVal, _uBelTyp, _uBelNr);
    }

    #endregion IDDfKennwort

    #region DDkennwortfunc

    /// <summary>
    /// Checks a user name and password against the encrypted rows of vevezb, then checks whether
    /// that user may run the function numbered _berechtigung. InitKennwortFunc must run before
    /// ValidateInput, because the permission index and the protocol values come only from the
    /// fields it sets.
    /// </summary>
    internal sealed class Kennwortfunc : DDFactory.IDDkennwortfunc
    {
        //Die unten definierten Variablen müssen dem Baustein Kennwortfunc übergeben werden

        #region Variablen

        private int _berechtigung;
        /// <summary>
        /// _pfkdnummer through _pfval2 are only passed on to the protocol entry written after a
        /// passed check. They have no effect on the result.
        /// </summary>
        private int _pfkdnummer;
        private string _pfBelTyp;
        private int _pfbelnr;
        private int _pfidnr;
        private int _pfposnr;
        private int _pfprotnr;
        private object _pfval1;
        private object _pfval2;

        #endregion Variablen

        /// <summary>
        /// Stores the values for one check. berechtiung is a 1-based position in the permission
        /// strings. It must lie between 1 and the string length, which is at least 834 after
        /// padding, or the Substring calls in ValidateInput throw.
        /// </summary>
        public void InitKennwortFunc(int berechtiung, int pfkdnummer, string pfBelTyp, int pfbelnr, int pfidnr, int pfposnr, int pfprotnr, object pfval1,
            object pfval2)
        {
            _berechtigung = berechtiung;
            _pfkdnummer = pfkdnummer;
            _pfBelTyp = pfBelTyp;
            _pfbelnr = pfbelnr;
            _pfidnr = pfidnr;
            _pfposnr = pfposnr;
            _pfprotnr = pfprotnr;
            _pfval1 = pfval1;
            _pfval2 = pfval2;
        }

        /// <summary>
        /// Returns _None when the table read yields no data. Returns _t0512 when no row matches the
        /// user or none of the user's rows holds a non-blank password, and _t0508 when the stored
        /// password bytes differ. Otherwise it returns _Eingabe_Ok or _t0181, depending on the
        /// permission characters.
        /// </summary>
        public Kennwortfunc_Message ValidateInput(string benutzer, string kennwort)
        {
            // Stays _None only when the user table could not be read, since every other path sets
            // or returns another value.
            Kennwortfunc_Message return_kwFuncMessageName = Kennwortfunc_Message._None;

            //DataTable Lesen
            DDretDataTable benutzerTable = DDRFreeSelect.bSuchToDataTable("SELECT vykenn1, vykenn2, vykenn3, vykenn4, vymain FROM vevezb WITH(NOLOCK)", "vevezb");

            // A result whose int conversion is zero or less counts as no data, and then all checks
            // are skipped.
            DataTable benutzerDataTable = (int)benutzerTable > 0 ? benutzerTable.fGetDataTable() : null;

            if (benutzerDataTable is not null)
            {
                //Berechtigungsprüfung
                byte[] benutzerEnc = Cryptography.DsEncryptToByteArray(benutzer.Trim().ToUpper().PadRight(10));
                // Both values are padded to fixed width before encryption so that their bytes can
                // be compared with the stored vykenn1 and vykenn2 columns. The user name is
                // trimmed and upper-cased first, but the password is not, so its case and leading
                // spaces matter.
                byte[] kennwortEnc = Cryptography.DsEncryptToByteArray(kennwort.PadRight(10));
                if (!string.IsNullOrWhiteSpace(kennwort))
                {
                    // A non-blank password is also tried as a 20-character key against vykenn4. On
                    // a match, that row's stored user and password bytes replace the typed ones,
                    // so the later checks run for that row's user whatever name was entered.
                    byte[] schluesselEnc = Cryptography.DsEncryptToByteArray(kennwort.PadRight(20));
                    var row = benutzerDataTable.Where(x => x.Field<byte[]>("vykenn4").ArrayEquals(schluesselEnc)).FirstOrDefault();
                    if (row is not null)
                    {
                        benutzerEnc = row.Field<byte[]>("vykenn1");
                        kennwortEnc = row.Field<byte[]>("vykenn2");
                    }
                }

                // Selects all rows for the user, which may have been replaced above; one user can
                // own several rows.
                var rows = benutzerDataTable.Where(x => x.Field<byte[]>("vykenn1").ArrayEquals(benutzerEnc));

                if (rows.Any())
                {
                    string sgfVerz = null;
                    byte[] kennwortOld = null;
                    // The first row whose decrypted vykenn2 is not blank supplies the stored
                    // password, and sgfVerz keeps that same row's vymain padded to 834. Rows
                    // visited before it only overwrite sgfVerz for the moment.
                    foreach (var item in rows)
                    {
                        sgfVerz = item.Field<string>("vymain").PadRight(834);
                        if (!string.IsNullOrWhiteSpace(Cryptography.DsDecryptFromByteArray(item.Field<byte[]>("vykenn2"))))
                        {
                            kennwortOld = item.Field<byte[]>("vykenn2");
                            break;
                        }
                    }

                    // If none of the user's rows has a non-blank password, the result is an
                    // unknown user rather than a wrong password.
                    if (kennwortOld is null)
                    {
                        return Kennwortfunc_Message._t0512_Benutzer_ungueltig;
                    }
                    if (!kennwortOld.ArrayEquals(kennwortEnc))
                    {
                        return Kennwortfunc_Message._t0508_Kennwort_ungueltig;
                    }
                    // Collects the non-blank vykenn3 values of the user's rows; each one points to
                    // another entry through that entry's vykenn1 value.
                    byte[][] validKenn3s = benutzerDataTable.AsEnumerable().
                        Where(x => !string.IsNullOrWhiteSpace(Cryptography.DsDecryptFromByteArray(x.Field<byte[]>("vykenn3")
                        )) && x.Field<byte[]>("vykenn1").ArrayEquals(benutzerEnc)).
                        Select(oRow => oRow.Field<byte[]>("vykenn3")).ToArray();

                    // Reads vymain from every row whose vykenn1 equals one of those vykenn3
                    // values. These are the referenced permission strings merged below.
                    var oRows = benutzerDataTable.AsEnumerable().Where(
                        x => validKenn3s.Where(vykenn3 => vykenn3.ArrayEquals(x.Field<byte[]>("vykenn1"))).Any()
                        ).Select(oRow => oRow.GetString("vymain")).ToArray();

                    //String bearbeiten wie im Programm
                    var orz = oRows.Length;
                    // With exactly one referenced string, bea is that string padded to 834 and
                    // left unmerged. With none, bea is empty and is not used.
                    var bea = oRows.FirstOrDefault()?.PadRight(834) ?? string.Empty;

                    if (orz > 0)
                    {
                        // Each further referenced string is merged position by position: the two
                        // digits are combined with bitwise OR, and the position becomes 1 only
                        // when the result is exactly 1, otherwise A. Example: 1 and 0 give 1; 2
                        // and 0 give 2, so A; 1 and 2 give 3, so A. A space or letter counts as 0,
                        // so a space and 1 give 1.
                        for (int ii = 1; ii < orz; ii++)
                        {
                            StringBuilder sb = new StringBuilder();
                            for (int jj = 0; jj < 834; jj++)
                            {
                                sb.Append((Ziffer(bea[jj]) | Ziffer(oRows[ii].PadRight(834)[jj])) == 1 ? "1" : "A");
                            }
                            bea = sb.ToString();
                        }
                    }

                    //Berechtigung prüfen
                    bool kz = orz == 0
                        ? "12".Contains(sgfVerz.Substring(_berechtigung - 1, 1))
                        : bea.Substring(_berechtigung - 1, 1) == "1"
                            ? "12A ".Contains(sgfVerz.Substring(_berechtigung - 1, 1))
                            : "12".Contains(sgfVerz.Substring(_berechtigung - 1, 1));

                    // kz comes from the character at position _berechtigung of the user's own
                    // string sgfVerz. Without referenced strings, it must be 1 or 2. With them, a
                    // 1 at that position of the merged string also admits A or a space; otherwise
                    // only 1 or 2 pass. Example: a user character A passes only when the merged
                    // character is 1.
                    if (kz)
                    {
                        //Protokoll schreiben
                        fkennwort_protokoll(_berechtigung, benutzer.ToUpper(), _pfkdnummer, _pfBelTyp, _pfbelnr, _pfidnr, _pfposnr, _pfprotnr, _pfval1, _pfval2);

                        // The protocol entry above gets the upper-cased but untrimmed name as
                        // entered. This holds even when a vykenn4 match switched to another row's
                        // user.
                        return_kwFuncMessageName = Kennwortfunc_Message._Eingabe_Ok;
                    }
                    else
                    {
                        // Here the credentials matched, but the permission character did not allow
                        // the function.
                        return_kwFuncMessageName = Kennwortfunc_Message._t0181_Keine_Berechtigung_Fuer_Funktion;
                    }
                }
                else
                {
                    // Reached when no row's vykenn1 matches the encrypted user name.
                    return_kwFuncMessageName = Kennwortfunc_Message._t0512_Benutzer_ungueltig;
                }
            }

            return return_kwFuncMessageName;
        }

        /// <summary>
        /// Gives the digit value of a character and 0 for any non-digit, so padding spaces and the
        /// letter A count as 0 in the merge.
        /// </summary>
        private static int Ziffer(char c) => c >= '0' && c <= '9' ? c - '0' : 0;
    }

    #endregion DDkennwortfunc

    #region DDGet_Termin

    /// <summary>
    /// Termin berechnen und setzen.
    /// </summary>
    internal sealed class Get_Termin : DDFactory.IDDGet_Termin
    {
        /// <summary>
        /// Liefert einen Ersatztermin für ein Datum, definiert durch die Bundesländer auf die die Feiertage Zutreffen, und die Entsprechenden Feiertage.
        /// </summary>
        /// <param name="datum">Datum, das ersetzt werden soll.</param>
        /// <param name="tage">Anzahl an Tagen, die zusätzlich zu dem Datum berechnet werden sollen.</param>
        /// <param name="art">
        /// Art der Berechnung, wie folgt:
        /// <br/>0 = Das Ergebnis wird ermittelt, indem die übergebene Zahl (Tage) klassisch auf das Datum addiert wird.</br>
        /// <br/>1 = Führt dazu, dass das Ergebnis auf 2 Ebenen begutachtet wird.<br/>
        /// 1.Ebene: Wenn Tage positiv, wird das Ergebnis vorwärts auf die nächste Woche projiziert, wenn Tage neagtiv, wird das Ergebnis auf die letzte Woche projiziert.<br/>
        /// 2. Ebene: Es wird geprüft, ob sich eine Feiertagszahl unter Berücksichtigung der 1.Ebene innerhalb des Ergebnisdatums befindet, 
        /// wenn ja, wird das Datum vorwärts oder rückwärts auf den noch nächsten Tag gesetzt und nochmals diese 1. und 2.Ebene geprüft, bis kein Feiertag mehr gefunden wird.
        /// <br/>2 = Führt dazu, dass das Ergebnis auf 2 Ebehen begutachtet wird.<br/>
        /// 1.Ebene: Es werden jeweils Anzahl an Tage projiziert (+Tage/-Tage) und geprüft, auf welchen Tag dies fällt (Montag = 0, Dienstag = 1, ...)<br/>
        /// 2. Ebene: Wenn die angegebenen Tage ein Feiertag ist oder auf ein Wochenende fällt, dann wird der Tag vorwärts/rückwärts projiziert, bis es fündig wird.
        /// </param>
        /// <param name="plz">Falls für die Berechnung eine PLZ zugrunde gelegt werden soll, den die PLZ hier.</param>
        /// <param name="landKz">Falls für die Berechnung ein Landeskürzel zugrunde gelegt werden soll, dann das Landkürzel hier.</param>
        /// <returns>Datum des Ersatztermins.</returns>
        public DateTime RestDatum(DateTime datum, int tage, int art, string landKz = "", string plz = "")
        {
            // resDatum stays datum for art values other than 0, 1 and 2, although the holiday
            // table is still read for them.
            DateTime resDatum = datum;
            if (art == 0)
            {
                // art 0 ignores weekends and holidays entirely.
                resDatum = datum.AddDays(tage);
            }
            else
            {
                //Feiertage für das Bundesland Laden:
                string filtered;
                // Region filters apply only with art 2. art 1 always uses just the rows whose
                // flandkz, fplzvon and fplzbis are all empty.
                if (art == 2 && (!string.IsNullOrWhiteSpace(landKz) || !string.IsNullOrWhiteSpace(plz)))
                {
                    // When landKz equals ExeStart.DDfimand.ADLANDKZ, rows without a flandkz are
                    // chosen by a postal-code range that contains plz. Any other landKz selects
                    // its own rows. The all-empty rows are always added with OR; SQL binds AND
                    // before OR, so each branch stays separate.
                    filtered = (landKz?.Trim().ToUpper() == ExeStart.DDfimand.ADLANDKZ)
                            ? (" flandkz = '' and fplzvon <= " + plz.CharExp(false) + " and fplzbis >= " + plz.CharExp(false))
                            : " flandkz = " + landKz.CharExp(false);
                    filtered += " or flandkz = '' and fplzvon = '' and fplzbis = ''";
                }
                else
                {
                    filtered = " flandkz = '' and fplzvon = '' and fplzbis = ''";
                }

                string sqlStatement = "SELECT * FROM Feiertag WITH(NOLOCK) WHERE " + filtered;
                // If the read fails or returns no rows, the elOk and enCount checks make both
                // loops skip holidays, and only weekends are moved.
                DDretDataTable table = DDRFreeSelect.bSuchToDataTable(sqlStatement);
                if (art == 1)
                {
                    // Adds tage, then moves the date off weekends and holiday intervals until it
                    // lands on a weekday outside every interval. It moves forward when tage is
                    // zero or more and backward when tage is negative. Example: a Saturday result
                    // becomes the next Monday with tage 3 and the previous Friday with tage -3.
                    resDatum = datum.AddDays(tage);
                    bool fEnd = false;
                    while (!fEnd)
                    {
                        // dow counts from Monday as 0, so 5 is Saturday and 6 is Sunday.
                        int dow = DayOfWeek(resDatum, System.DayOfWeek.Monday);
                        if (dow == 5)
                        {
                            resDatum = tage >= 0 ? resDatum.AddDays(2) : resDatum.AddDays(-1);
                        }
                        else if (dow == 6)
                        {
                            resDatum = tage >= 0 ? resDatum.AddDays(1) : resDatum.AddDays(-2);
                        }
                        else
                        {
                            bool wasFerie = false;
                            // Rows whose fDatumV to fDatumB interval contains the date are ordered
                            // by latest end first. Forward moves to the day after that row's end;
                            // backward moves to the day before the same row's start. The loop then
                            // repeats the weekend and holiday checks on the new date. The
                            // comparison uses full DateTime values, so any time of day in datum
                            // takes part.
                            if (table.elOk && table.enCount > 0)
                            {
                                //im Intervall suchen und den hintersi nehmen:
                                var sorted = table.DataTable.AsEnumerable().
                                    Where(row => resDatum >= row.Field<DateTime>("fDatumV") &&
                                    resDatum <= row.Field<DateTime>("fDatumB")).
                                    OrderByDescending(row => row.Field<DateTime>("fDatumB"));
                                DataTable results = sorted.Any() ? sorted.CopyToDataTable() : null;
                                if (results is not null && results.Rows.Count > 0)
                                {
                                    resDatum = tage >= 0 ? results.Rows[0].Field<DateTime>("fDatumB").AddDays(1) : results.Rows[0].Field<DateTime>("fDatumV").AddDays(-1);
                                    wasFerie = true;
                                }
                            }
                            if (!wasFerie)
                            {
                                fEnd = true;
                                break;
                            }
                        }
                    }
                }
                else if (art == 2)
                {
                    // Counts tage working days one at a time, starting on the day next to datum.
                    // Weekends and holiday intervals are skipped without counting, and i grows
                    // only on a free weekday. Example: Friday with tage 2 starts on Saturday,
                    // jumps to Monday, counts it and steps to Tuesday, counts Tuesday and returns
                    // Tuesday. With tage 0, the loop never runs and datum plus one day is returned
                    // unchecked.
                    resDatum = tage >= 0 ? datum.AddDays(1) : datum.AddDays(-1);
                    int i = 1;
                    while (i <= Math.Abs(tage))
                    {
                        int dow = DayOfWeek(resDatum, System.DayOfWeek.Monday);
                        if (dow >= 5)
                        {
                            // Saturday moves 2 days forward or 1 back, and Sunday moves 1 forward
                            // or 2 back, landing on Monday or Friday.
                            resDatum = tage >= 0 ? resDatum.AddDays(dow == 5 ? 2 : 1) : resDatum.AddDays(dow == 5 ? -1 : -2);
                        }
                        else
                        {
                            bool wasFerie = false;
                            // Uses the same interval search as for art 1; a jump out of a holiday
                            // interval does not count as a working day.
                            if (table.elOk && table.enCount > 0)
                            {
                                //im Intervall suchen und den hintersi nehmen:
                                var sorted = table.DataTable.AsEnumerable().
                                    Where(row => resDatum >= row.Field<DateTime>("fDatumV") &&
                                    resDatum <= row.Field<DateTime>("fDatumB")).
                                    OrderByDescending(row => row.Field<DateTime>("fDatumB"));
                                DataTable results = sorted.Any() ? sorted.CopyToDataTable() : null;
                                if (results is not null && results.Rows.Count > 0)
                                {
                                    resDatum = tage >= 0 ? results.Rows[0].Field<DateTime>("fDatumB").AddDays(1) : results.Rows[0].Field<DateTime>("fDatumV").AddDays(-1);
                                    wasFerie = true;
                                }
                            }
                            if (!wasFerie)
                            {
                                i++;
                                // The last counted day is not stepped past, so the result is that
                                // day itself.
                                if (i <= Math.Abs(tage))
                                {
                                    resDatum = tage >= 0 ? resDatum.AddDays(1) : resDatum.AddDays(-1);
                                }
                            }
                        }
                    }
                }
            }
            return resDatum;
        }

        /// <summary>
        /// Gives the day's position relative to startOfWeek, in the range 0 to 6. With Monday as
        /// the start, Sunday gives (0 - 1 + 7) % 7 = 6. Adding 7 keeps the value non-negative
        /// before the modulo.
        /// </summary>
        private static int DayOfWeek(DateTime dt, DayOfWeek startOfWeek) => ((int)dt.DayOfWeek - (int)startOfWeek + 7) % 7;
    }

    #endregion DDGet_Termin

    #region DDInsert_Notizen

    /// <summary>
    /// Carries the values of one notes entry as settable properties and has no logic of its own.
    /// </summary>
    internal class NotizenInsert
    {
        #region public static void Insert_Notizen(...)

        internal int Control { get; set; }

        internal bool ReturnSQLString { get; set; }
        internal int Nummer { get; set; }
        internal string BelegTyp { get; set; }
        internal int BelegNr { get; set; }
        internal string? WorkStationName { get; set; }
        internal DateTime? WorkStationDatum { get; set; }
        internal string? WorkStationZeit { get; set; }
        internal int BearbeiterNr { get; set; }
        internal string Kategorie { get; set; }
        internal string Ansprechpartner { get; set; }
        internal bool IstStamm { get; set; }
        internal string Notizen { get; set; }

        #endregion public static void Insert_Notizen(...)
    }

    #endregion DDInsert_Notizen

    #region DDVerkaufBerechnung

    /// <summary>
    /// Holds the inputs of a sale price calculation as plain properties, with no logic of its own.
    /// </summary>
    internal class VerkaufBerechnung
    {
        /// <summary>
        /// Lists the two values ReturnType can select. ReturnType is nullable, so it can also be
        /// left unset.
        /// </summary>
        internal enum Return { Ek, Proz }

        #region PreisRechnung

        internal string? ArtikelTyp { get; set; }
        internal decimal Verkauf { get; set; }
        internal decimal FixVkPreisProzent { get; set; }
        internal decimal Einkauf { get; set; }
        internal byte AApId { get; set; }
        internal bool KeineRundung { get; set; }
        internal decimal MwStSatz { get; set; }
        internal string? Waehrung { get; set; }
        internal decimal WaehrungKurs { get; set; }
        internal decimal WaehrungEinheit { get; set; }
        internal decimal VerkaufBrutto { get; set; }
        internal bool Brutto { get; set; }
        internal decimal KategorieProzent { get; set; }
        internal int LieferantenNummer { get; set; }
        internal int ArtikelIdNummer { get; set; }
        internal decimal Einkauf2 { get; set; }
        internal decimal Einkauf2Prozent { get; set; }
        internal DateTime? Einkauf2Datum { get; set; }
        internal decimal KategorieEinkauf2Prozent { get; set; }
        internal bool Gruppe { get; set; }
        internal decimal RabattProz { get; set; }
        internal Return? ReturnType { get; set; }
        internal decimal Einkauf3 { get; set; }
        internal byte VerkaufDez { get; set; }
        internal byte Formel { get; set; }
        internal decimal FormelX { get; set; }
        internal decimal FormelY { get; set; }
        /// <summary>
        /// Nullable; when set, it groups the further inputs kept in FremdMandantBerechnung.
        /// </summary>
        internal FremdMandantBerechnung? FremdMandant { get; set; }
        internal DataTable? KategorienArtikelVerkaufsPreise { get; set; }

        #endregion PreisRechnung
    }

    /// <summary>
    /// Further inputs reached through VerkaufBerechnung.FremdMandant, including the price row
    /// VerkaufsPreis. It holds only properties.
    /// </summary>
    internal class FremdMandantBerechnung
    {
        public int FremdMandantenNummer { get; set; }
        public int MandantKatArtikel { get; set; }
        public string WaehrungsKuerzel { get; set; }
        public bool HandelsSpanne { get; set; }
        public bool VerkaufVonEinkauf2 { get; set; }
        public bool VerkaufVonEinkauf3 { get; set; }
        public bool SonderEinkauf2NurFuerSonderLaeger { get; set; }
        public DataRow VerkaufsPreis { get; set; }
    }

    #endregion DDVerkaufBerechnung

    #region DDTrackingSendung

    /// <summary>
    /// Builds a tracking link for one shipment row. InitTracking copies the row's fields.
    /// Get_UrlText maps the carrier code to a URL template and fills in the packet number, the
    /// belNr text and, when the template asks for it, the postal code found through Get_SQL.
    /// </summary>
    internal sealed class TrackingSendung : DDFactory.IDDTrackingSendung
    {
        #region Internal Felder

        /// <summary>
        /// These fields are filled only by InitTracking. Get_UrlText may overwrite carrier with X
        /// when it resolves the code to a vstabxxx entry, so after a call the field no longer holds
        /// the row's value.
        /// </summary>
        private string packetNr;
        private string carrier;
        private string belNr;
        private string udNrKenn;
        private int stamm;

        /// <summary>
        /// Read only when the row has a udsvkenn column; otherwise they stay 0 and empty, and
        /// Get_SQL then picks its arms without versandNr.
        /// </summary>
        private int versandNr;
        private string udsvkenn;

        #endregion Internal Felder

        /// <summary>Get URL</summary>
        DDretString DDFactory.IDDTrackingSendung.Get_UrlText()
        {
            DataRow rowUrl, rowOadr;
            DDretString return_ddDiaLink = new DDretString();
            string strUrl = string.Empty;
            int x = 0;
            // An X type from GetBelTyp means the carrier text yields a vstabxxx number through
            // GetBelNr.
            if (carrier.GetBelTyp() == "X")
            {
                x = carrier.GetBelNr();
                carrier = "X";
            }

            string sqlForAll = "SELECT * FROM vsvorein WITH(NOLOCK)";
            // The first vsvorein row supplies the URL templates for the codes U, T and G. It may
            // be null, which the U and G branches check.
            DataRow rowUps = DDRFreeSelect.bSuchToDataTable(sqlForAll).fGetTopOne();
            // Contains tests for a substring, so any carrier that is part of UTGX skips the
            // lookup, including an empty one. An empty carrier then matches no branch below and
            // ends with the invalid packet number message.
            if (!"UTGX".Contains(carrier.ToUpper()))
            {
                // Any other code is looked up as xxverskdnr. A row whose trimmed value equals the
                // code exactly supplies xxnr and turns the carrier into X.
                sqlForAll = "SELECT xxnr, xxverskdnr FROM vstabxxx WITH(NOLOCK) WHERE xxverskdnr = " + carrier.CharExp(false);
                DDretDataTable drulxxx = DDRFreeSelect.bSuchToDataTable(sqlForAll);
                if (drulxxx.elOk && drulxxx.enCount > 0)
                {
                    var whereCol = drulxxx.fGetDataTable().AsEnumerable().
                        Where(x => x.GetStringEndTrimmed("xxverskdnr") == carrier);
                    if (whereCol.Any())
                    {
                        x = whereCol.FirstOrDefault().GetInt("xxnr");
                        carrier = "X";
                    }
                }
            }

            if (carrier == "U")
            {
                if (rowUps is not null)
                {
                    // The packet number is appended to the trimmed template and also fills the X
                    // and P tokens, while belNr fills the B token.
                    strUrl = rowUps.GetStringAllTrimmed("vvupsurl") + packetNr;

                    return_ddDiaLink.ecString =
                        strUrl.Replace("XXXXXXXXXX", packetNr).
                            Replace("PPPPPPPPPP", packetNr).
                            Replace("BBBBBBBBBB", belNr);
                }
            }
            else if (carrier == "T" && packetNr.Length == 24)
            {
                // T needs a 24-character packet number and returns the vvtofurl template without
                // inserting the number, together with the _t0828 message.
                return_ddDiaLink.ecMessage = Resources._t0828_paketnummer_ist_in_zwischenablage;
                return_ddDiaLink.ecString = rowUps.GetStringAllTrimmed("vvtofurl");
            }
            else if (carrier == "G" && packetNr.Length == 18)
            {
                if (rowUps is not null)
                {
                    // G needs an 18-character packet number. Unlike U, the template is not trimmed
                    // and nothing is appended.
                    strUrl = rowUps.GetString("vvgpaurl");

                    return_ddDiaLink.ecString =
                        strUrl.Replace("XXXXXXXXXX", packetNr).
                            Replace("PPPPPPPPPP", packetNr).
                            Replace("BBBBBBBBBB", belNr);
                }
            }
            else if (carrier == "X")
            {
                // If the carrier yielded no number, it is taken from udsvkenn through GetBelNr.
                if (x == 0)
                {
                    x = udsvkenn.GetBelNr();
                }
                sqlForAll = "SELECT xxurl, xxpaknr FROM vstabxxx WITH(NOLOCK) WHERE xxnr = " + x.CharExp();
                DDretDataTable drulv = DDRFreeSelect.bSuchToDataTable(sqlForAll);
                // A missing row or a blank xxurl means there is no tracking for this carrier, and
                // the else branch sets elOk to false.
                if (drulv.elOk && (rowUrl = drulv.fGetTopOne()) is not null && !string.IsNullOrWhiteSpace(rowUrl.GetString("xxurl")))
                {
                    // An xxpaknr of 0 adds the _t0828 message, but the URL is still built.
                    if (rowUrl.GetInt("xxpaknr") == 0)
                    {
                        return_ddDiaLink.ecMessage = Resources._t0828_paketnummer_ist_in_zwischenablage;
                    }

                    strUrl = rowUrl.GetStringEndTrimmed("xxurl");

                    // Only one packet token is filled: the X token wins over the P token, and
                    // without either the packet number is appended. Example: template a=XXXXXXXXXX
                    // with packet 123 gives a=123, and template abc gives abc123.
                    if (strUrl.Contains("XXXXXXXXXX"))
                        strUrl = strUrl.Replace("XXXXXXXXXX", packetNr);
                    else if (strUrl.Contains("PPPPPPPPPP"))
                        strUrl = strUrl.Replace("PPPPPPPPPP", packetNr);
                    else strUrl += packetNr;

                    // Next, the N token takes the packet number, or else the B token takes belNr,
                    // so a template containing both fills only N.
                    if (strUrl.Contains("NNNNNNNNNN"))
                        strUrl = strUrl.Replace("NNNNNNNNNN", packetNr);
                    else if (strUrl.Contains("BBBBBBBBBB"))
                        strUrl = strUrl.Replace("BBBBBBBBBB", belNr);

                    // The Z token is replaced by the postal code from Get_SQL. It becomes an empty
                    // string when udNrKenn is blank or no address row is found.
                    if (strUrl.Contains("ZZZZZZZZZZ"))
                    {
                        // PLZ
                        string findplz = string.Empty;
                        if (!string.IsNullOrWhiteSpace(udNrKenn))
                        {
                            sqlForAll = Get_SQL();

                            DDretDataTable adrDt = DDRFreeSelect.bSuchToDataTable(sqlForAll);
                            if (adrDt.elOk && (rowOadr = adrDt.fGetTopOne()) is not null)
                            {
                                findplz = rowOadr.GetString("adplz");
                            }
                        }
                        strUrl = strUrl.Replace("ZZZZZZZZZZ", findplz);
                    }

                    return_ddDiaLink.ecString = strUrl;
                }
                else
                {
                    return_ddDiaLink.ecMessage = Resources._t0827_1_tracking_bei_diesem_spediteur;
                    return_ddDiaLink.elOk = false;
                }
            }
            else
            {
                // Also reached for T or G when the packet number has the wrong length.
                return_ddDiaLink.ecMessage = Resources._t0815_paket_nr_ungueltig;
                return_ddDiaLink.elOk = false; ;
            }
            return return_ddDiaLink;
        }

        /// <summary>
        /// Must run before Get_UrlText. belNr becomes empty when ubbelnr is missing or 0 and
        /// otherwise holds the number as text; CharExp(false) is applied in both cases.
        /// </summary>
        void DDFactory.IDDTrackingSendung.InitTracking(DataRow rowUps)
        {
            packetNr = rowUps.GetStringEndTrimmed("udpaketnr");
            carrier = rowUps.GetStringTrimmedInUpperCase("udcarrier");
            belNr = ((rowUps.ContainsColumn("ubbelnr")) ? (rowUps.GetInt("ubbelnr") == 0 ? string.Empty : rowUps.GetInt("ubbelnr").ToString()) : string.Empty).CharExp(false);
            udNrKenn = rowUps.GetString("udnrkenn");
            stamm = rowUps.GetInt("udnummer");
            versandNr = rowUps.ContainsColumn("udsvkenn") ? rowUps.GetInt("udvsnr") : 0;
            udsvkenn = rowUps.ContainsColumn("udsvkenn") ? rowUps.GetString("udsvkenn") : string.Empty;
        }

        /// <summary>
        /// Picks the address query by udNrKenn. KV and L use one table when versandNr is not 0 and
        /// another when it is 0, and any other value reads adressen by adnummer. Every query
        /// returns adplz for stamm. The guarded arms come first so that versandNr decides between
        /// each pair.
        /// </summary>
        internal string Get_SQL() => udNrKenn switch
        {
            //LS_LIEF
            "KV" when versandNr != 0 =>
                   "\r\n" +
                    " SELECT adplz\r\n" +
                    " FROM kunden WITH(NOLOCK)\r\n " +
                     DDTabJoin.InnerJoin_Kunden_Adressen + "\r\n" +
                    " WHERE kdnummer = " + stamm.CharExp() + " and krmankey = " + ExeStart.DDman.cKunden + " \r\n" +
                    " and krlfdnr = " + versandNr.CharExp(),

            //LS_LKNR
            "KV" =>
                    "\r\n" +
                     " SELECT adplz\r\n" +
                     " FROM kundenan WITH(NOLOCK)\r\n " +
                      DDTabJoin.InnerJoin_Kundenan_Adressen + "\r\n" +
                     " WHERE krnummer = " + stamm.CharExp() + " and kdmankey = " + ExeStart.DDman.cKunden,

            //WE_LIEF
            "L" when versandNr != 0 =>
                    "\r\n" +
                     " SELECT adplz\r\n" +
                     " FROM liefan WITH(NOLOCK)\r\n " +
                      DDTabJoin.InnerJoin_Liefan_Adressen + "\r\n" +
                     " WHERE lanummer = " + stamm.CharExp() + " and lamankey = " + ExeStart.DDman.cLief + "\r\n" +
                     " and lalfdnr = " + versandNr.CharExp(),

            //WE_KANR
            "L" =>
                     "\r\n" +
                      " SELECT adplz\r\n" +
                      " FROM lief WITH(NOLOCK)\r\n " +
                       DDTabJoin.InnerJoin_Lief_Adressen + "\r\n" +
                      " WHERE lfnummer = " + stamm.CharExp() + " and lfmankey = " + ExeStart.DDman.cLief,

            //ADNR
            _ => "\r\n" +
                      " SELECT adplz\r\n" +
                      " FROM adressen WITH(NOLOCK)\r\n" +
                      " WHERE adnummer = " + stamm.CharExp(),
        };
    }

    #endregion DDTrackingSendung

    #region DDGerundetePreise

    /// <summary>
    /// Stores the parameters of one rounding. The cast of art to RundungsArt does not check the
    /// value, so any byte is kept even when no enum member matches it.
    /// </summary>
    internal class GerundetePreise
    {
        public GerundetePreise(byte art, int dec, decimal zahl, byte rich)
        {
            var zanArt = (RundungsArt)(art);
            var zanDecimals = dec;
            var zanZahl = zahl;
            var zanRich = rich;

            Art = zanArt;
            Dezimal = zanDecimals;
            Zahl = zanZahl;
            Rich = zanRich;
        }

        #region Felder

        internal RundungsArt Art { get; set; }
        internal int Dezimal { get; set; }
        internal decimal Zahl { get; set; }
        internal byte Rich { get; set; }

        #endregion Felder
    }

    #endregion DDGerundetePreise

    #region DDWaeh_KursText

    /// <summary>
    /// Builds a one-line exchange-rate text of the form amount currency = rate currency from a rate
    /// and a unit, with an optional inverse form.
    /// </summary>
    internal sealed class Waeh_KursText : DDFactory.IDDWaeh_KursText
    {
        /// <summary>
        /// Ermittelung des Kurstextes in 4 Varianten.
        /// </summary>
        /// <param name="waeh">Währungswert</param>
        /// <param name="kurs">Kurswert</param>
        /// <param name="einh">Einheitwert</param>
        /// <param name="zuWaeh">Zu Währung</param>
        /// <param name="invers">Invers</param>
        /// <param name="decStellen">Die Nummer der Decimalsstellen</param>
        public string GetKursText(string waeh, decimal kurs, decimal einh, string zuWaeh, bool invers, int decStellen)
        {
            // Stays empty when both currencies are still the same after the substitution below.
            string ret = string.Empty;

            // Equal currencies are replaced only when the _altWaeh_EWU flag is set and waeh is
            // FMALTWAEH. The text then compares waeh with FMWAEHRUNG, using the stored _aEuroKurs
            // rate and unit.
            if (waeh.EqualsUpperTrimmed(zuWaeh))
            {
                if (ExeStart.DDwaeh._altWaeh_EWU && waeh == ExeStart.DDfimand.FMALTWAEH)
                {
                    zuWaeh = ExeStart.DDfimand.FMWAEHRUNG;
                    kurs = Convert.ToDecimal(ExeStart.DDwaeh._aEuroKurs_EuKurs);
                    einh = Convert.ToDecimal(ExeStart.DDwaeh._aEuroKurs_EuEinh);
                }
            }
            if (!waeh.EqualsUpperTrimmed(zuWaeh))
            {
                decimal l = decimal.One;
                if (invers)
                {
                    // In the inverse form, the rate is 1/kurs to six places, or 0 when kurs is 0.
                    // A unit below 1 becomes the left-hand amount as its rounded reciprocal; a
                    // unit of 1 or more scales the rate instead. Example: kurs 0.5 and einh 1 give
                    // 1 waeh = 2 zuWaeh, and einh 0.01 gives 100 waeh = 2 zuWaeh.
                    var rateToZuWaeh = kurs == decimal.Zero ? decimal.Zero : decimal.Round(decimal.One / kurs, 6, MidpointRounding.AwayFromZero);
                    if (einh < decimal.One)
                    {
                        l = decimal.Round(decimal.One / einh, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        rateToZuWaeh = decimal.Round(rateToZuWaeh * einh, 6, MidpointRounding.AwayFromZero);
                    }

                    string sRateToWaeh = FormatAndRemoveZeroDecimals(rateToZuWaeh, decStellen);
                    string sLoad = FormatAndRemoveZeroDecimals(l, decStellen);

                    ret = sLoad + " " + waeh.Trim() + " = " + sRateToWaeh + " " + zuWaeh.Trim();
                }
                else
                {
                    // In the direct form, a unit below 1 is folded into the rate and the left-hand
                    // amount stays 1; otherwise the unit itself is shown. Example: kurs 1.5, einh
                    // 100 and decStellen 2 give 100 zuWaeh = 1.50 waeh, with the current culture's
                    // separator. kurs 0.5 and einh 0.1 give 1 zuWaeh = 5 waeh.
                    if (einh < decimal.One)
                    {
                        kurs = decimal.Round(kurs / einh, 6, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        l = einh;
                    }

                    //Kurstext zusammenstellen
                    string sKurs = FormatAndRemoveZeroDecimals(kurs, decStellen);
                    string sEinh = FormatAndRemoveZeroDecimals(l, decStellen);

                    ret = sEinh + " " + zuWaeh.Trim() + " = " + sKurs + " " + waeh.Trim();
                }
            }
            return ret;
        }

        /// <summary>
        /// Prints whole numbers without decimals and all other values with exactly decimalStellen
        /// places, using a custom format string built at run time.
        /// </summary>
        private static string FormatAndRemoveZeroDecimals(decimal nummer, int decimalStellen)
        {
            return IsInt(nummer) ? ((int)nummer).ToString() : string.Format("{0:0." + new string('0', decimalStellen) + "}", nummer);
        }

        /// <summary>
        /// Treats a value as whole when its remainder by 1 is zero or less. Example: 2.000 leaves 0
        /// and counts as whole, while 2.5 leaves 0.5 and does not.
        /// </summary>
        private static bool IsInt(decimal nummer) => nummer % decimal.One <= decimal.Zero;
    }

    #endregion DDWaeh_KursText
}
