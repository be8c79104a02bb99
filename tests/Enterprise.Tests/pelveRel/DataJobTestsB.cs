/*
 * Drives business functions of the program against a live SQL Server database and checks what they
 * return or store: running numbers, currency conversion, tax rates, cash closing, password
 * approvals, stock bookings, goods receipts, purchase documents, notices, evaluations, help desk,
 * own stock and a few lists. Most tests start with Init from Settings, often with extra settings
 * or rights, and some reload the example settings from Beispiel with replaced values; several then
 * run InitializeGlobals so the globals are read before the function under test. Rows go through
 * the program's writers by way of NeueZeile, Schreiben and Stammsatz where a form would write
 * them, otherwise through Sql and Wert, under keys from Neu and NeuerKey. A few tests undo
 * process-wide changes in finally blocks: a replaced global, a client row and the session totals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ExeStart;
using fenvoBex.Models;
using global::pelveRel;
using global::pelveRel.DDFactory;
using global::pelveRel.Logistik;
using Xunit;
using static Enterprise.Tests.pelveRel.Daten;
using static Enterprise.Tests.pelveRel.Settings;
using Resources = dnI18n.Properties.Resources;

namespace Enterprise.Tests.pelveRel
{
    /// <summary>
    /// Data-job tests: the business functions, an evaluation and the help desk run on the SQL Server
    /// stand-in (127.0.0.1:1433, database mention with pelveRel/sql/schema.sql applied), as the
    /// program calls them. Each test writes its own rows, through the program's own writer where one
    /// exists and lets the example user write, else with parameters on bfSql's connection, under keys
    /// of its own run.
    /// </summary>
    [Collection("AppGlob")]
    public class DataJobTestsB
    {
        /// <summary>
        /// A new row as a table form holds it: the read's empty table (fSelectLeer), text empty, numbers 0, dates empty,
        /// then the given values.
        /// </summary>
        private static DataRow NeueZeile(string tabelle, params (string feld, object wert)[] werte)
        {
            // The empty select yields the table with the columns the writer expects; its result
            // must be ok before its table is used.
            var leer = DDFactoryRead.CreateRead(tabelle).fSelectLeer();
            Assert.True(leer.elOk, leer.ecMessage);
            var table = leer.fGetDataTable();
            // NewRow makes a detached row, so every default and value is set before the row joins
            // the table.
            var row = table.NewRow();
            // Strings get "", dates DBNull, bools false and every other type a zero of its own
            // type through Convert.ChangeType, for example 0 for int and 0m for decimal.
            foreach (DataColumn column in table.Columns)
                row[column] = column.DataType == typeof(string) ? "" : column.DataType == typeof(DateTime) ? DBNull.Value
                    : column.DataType == typeof(bool) ? false : Convert.ChangeType(0, column.DataType);
            // Given values override the defaults; a null becomes DBNull.
            foreach (var (feld, wert) in werte)
                row[feld] = wert ?? DBNull.Value;
            // Added only now, so the table holds the finished row.
            table.Rows.Add(row);
            return row;
        }

        private static void Schreiben(string tabelle, params (string feld, object wert)[] werte)
        {
            var row = NeueZeile(tabelle, werte);
            // A new insert through the table's writer, as the form's save runs it.
            var result = DDFactoryWrite.CreateWrite(tabelle).fInsert(row);
            // On failure the message lists each column in error with its text, as column: error.
            Assert.True(result.elOk, result.ecMessage + " " + string.Join(", ", row.GetColumnsInError().Select(c => c.ColumnName + ": " + row.GetColumnError(c))));
        }

        /// <summary>A row of master data through its writer; one that an earlier run wrote is there already.</summary>
        private static void Stammsatz(string tabelle, params (string feld, object wert)[] werte)
        {
            // Message 29 is the writer's answer to a key already stored, as the duplicate
            // katkonten insert shows, so a row left by an earlier run counts as success.
            var result = DDFactoryWrite.CreateWrite(tabelle).fInsert(NeueZeile(tabelle, werte));
            Assert.True(result.elOk || result.enMessageId == 29, result.ecMessage);
        }

        /// <summary>The processor 1 of the example settings, as user (kobea, right 97) and help-desk processor (hdbea).</summary>
        private static void Bearbeiter()
        {
            // Processor 1 gets the name DDbea.KOBNAME, and the same number is written as help-desk
            // processor.
            Stammsatz("kobea", ("kobnummer", 1), ("kobname", DDbea.KOBNAME));
            Stammsatz("hdbea", ("hbbnummer", 1));
        }

        #region running numbers

        [Fact]
        public void RunningNumbersOfAKeyFollowOneAnother()
        {
            Init();
            // A key no other run has, so its numbering starts fresh.
            var key = NeuerKey("Q", 10);

            // Two single numbers drawn one after the other.
            var erste = Bf.Get_Belegnr(key);
            var zweite = Bf.Get_Belegnr(key);
            // A block of three numbers of nine places: the call gives the first and keeps the two
            // after it, so if block is 3 the next single number is 6.
            var block = Bf.Get_Belegnr(key, 9, 3);
            var danach = Bf.Get_Belegnr(key);

            Assert.True(erste.enIntValue > 0, erste.ecMessage);
            Assert.Equal(erste.enIntValue + 1, zweite.enIntValue);
            Assert.Equal(zweite.enIntValue + 1, block.enIntValue);
            Assert.Equal(block.enIntValue + 3, danach.enIntValue);
            // No message is attached while numbers remain.
            Assert.Equal("", danach.ecMessage);
        }

        [Fact]
        public void RunningNumberStopsAtTheLastNumberOfItsPlaces()
        {
            Init();
            var key = NeuerKey("Q", 10);

            // With one place the last number is 8, whose successor 9 is all nines.
            var nummern = Enumerable.Range(0, 8).Select(_ => Bf.Get_Belegnr(key, 1)).ToList();

            // Eight draws: 1 to 7, then -1 on the eighth.
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, -1 }, nummern.Select(n => n.enIntValue));
            // The refused draw carries the limit message alone.
            Assert.Equal(Resources._t0035_1_die_hoechste_laufende_nr_ist_erreicht, nummern.Last().ecMessage);
        }

        [Fact]
        public void RunningNumberOfTheContextCountsUpToItsLimit()
        {
            Init();
            // A DSB key of its own for the context's counter.
            var key = NeuerKey("DSB", 10);

            // Nine draws of one place.
            var nummern = Enumerable.Range(0, 9).Select(_ => Bf.GetLaufendeNummer(key, 1)).ToList();

            // This counter gives 1 to 8 before -1, one number more than Get_Belegnr above.
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, -1 }, nummern.Select(n => n.enIntValue));
            // Its message joins the limit text and the no-assignment text.
            Assert.StartsWith(Resources._t0035_1_die_hoechste_laufende_nr_ist_erreicht, nummern.Last().ecMessage);
            Assert.EndsWith(Resources._t0035_2_keine_vergabe_moeglich, nummern.Last().ecMessage);
        }

        #endregion

        #region exchange rates

        [Theory]
        [InlineData("2024-03-01", 110, false, 100)]   // the January rate 1.10
        [InlineData("2024-07-01", 120, false, 100)]   // the June rate 1.20
        [InlineData("2023-12-01", 120, false, 0)]     // no rate yet: nothing to convert with
        [InlineData("2024-03-01", 120, true, 100)]    // a fixed-rate (EWU) currency: its newest rate, whatever the date
        public void AmountIsConvertedWithTheRateInForceOnTheRowsDate(string datum, decimal betrag, bool ewu, decimal expected)
        {
            // Right 766 lets the user edit the currency table.
            Init(("_vbkenn", "766", "1"));
            // A currency key of its own, four characters long.
            var waehrung = NeuerKey("X", 4);
            // kouewu is 1 only for the fixed-rate case.
            Schreiben("kowaeh", ("koukey", waehrung), ("koutext", "Testwährung " + waehrung), ("kouewu", ewu ? 1 : 0));
            // Two rates for one unit with two decimals against EUR: the earlier 1.10 and the later
            // 1.20.
            Sql("INSERT INTO kowaeh2 (koukey2, koudatum2, koukurs2, koueinh2, koudez2, koubkey2) VALUES (@p0, @p1, @p2, 1, 2, 'EUR')",
                waehrung, new DateTime(2024, 1, 1), 1.10m);
            Sql("INSERT INTO kowaeh2 (koukey2, koudatum2, koukurs2, koueinh2, koudez2, koubkey2) VALUES (@p0, @p1, @p2, 1, 2, 'EUR')",
                waehrung, new DateTime(2024, 6, 1), 1.20m);
            // A table with amount, currency, date, rate and unit, handed to RowBetragToMandWaeh by
            // column name.
            var table = new DataTable();
            table.Columns.Add("preis", typeof(decimal));
            table.Columns.Add("waeh", typeof(string));
            table.Columns.Add("datum", typeof(DateTime));
            table.Columns.Add("kurs", typeof(decimal));
            table.Columns.Add("einh", typeof(decimal));
            // No rate on the row: BetragUmrechnen looks it up.
            var row = table.Rows.Add(betrag, waehrung, DateTime.Parse(datum), 0m, 0m);

            // 110 at the earlier rate 1.10 gives 100, 120 at 1.20 gives 100, a date before both
            // rates gives 0, and the fixed-rate currency takes 1.20 even for a date when 1.10 was
            // in force, so 120 gives 100.
            Assert.Equal(expected, bfBelInfo.RowBetragToMandWaeh(row, "preis", "waeh", "datum", "kurs", "einh"));
        }

        [Fact]
        public void BeforeTheEuroAnAmountGoesIntoTheMainCurrencyTheInverseWayOfOutOfIt()
        {
            Init(("_vbkenn", "766", "1"));
            var waehrung = NeuerKey("X", 4);
            // A currency without the fixed-rate flag.
            Schreiben("kowaeh", ("koukey", waehrung), ("koutext", "Testwährung " + waehrung));
            // Before 1999 a rate is the main currency's price of the unit: 1 of the currency costs 1.70 DEM.
            Sql("INSERT INTO kowaeh2 (koukey2, koudatum2, koukurs2, koueinh2, koudez2, koubkey2) VALUES (@p0, @p1, @p2, 1, 2, 'DEM')",
                waehrung, new DateTime(1998, 1, 1), 1.70m);
            // The settings are reloaded with DEM in place of EUR as the main currency, so DEM is
            // the currency converted into and out of.
            AppGlob.Instance.VfpDotNetXmlInit(Beispiel().Replace("<_ve.6>EUR<", "<_ve.6>DEM<"));
            // A date after the rate.
            var datum = new DateTime(1998, 6, 1);

            // Into the currency: 170 DEM divided by 1.70 gives 100.
            Assert.Equal(100m, Bf.BetragUmrechnen(170m, "DEM", waehrung, datum));
            // Out of it: 100 times 1.70 gives 170 DEM.
            Assert.Equal(170m, Bf.BetragUmrechnen(100m, waehrung, "DEM", datum));
        }

        [Fact]
        public void RateSetsOfAClientCarryTheUnitOfTheirRate()
        {
            Init(("_vbkenn", "766", "1"));
            var waehrung = NeuerKey("X", 4);
            Schreiben("kowaeh", ("koukey", waehrung), ("koutext", "Testwährung " + waehrung));
            // The rate is given for 100 units.
            Sql("INSERT INTO kowaeh2 (koukey2, koudatum2, koukurs2, koueinh2, koudez2, koubkey2) VALUES (@p0, @p1, 110, 100, 2, 'EUR')", waehrung, new DateTime(2024, 1, 1));
            // A client whose own, country and old currency is that currency.
            var mandant = Neu();
            // A new client whose three currency fields are the test currency; the row is deleted
            // in finally so later reads of fimand do not see it.
            Sql("INSERT INTO fimand (fmmankey, fmwaehrung, fmwaehland, fmaltwaeh) VALUES (@p0, @p1, @p1, @p1)", mandant, waehrung);
            try
            {
                // Rereads the clients' currencies into Global.EuroKurs.
                ExeInit.ReadMandWaeh();
                // Single picks this client's entry out of all clients.
                var kurs = fenvoBex.Global.EuroKurs.Value.Values.Single(k => k.Mandant == mandant);

                // All three units equal the 100 of the rate row.
                Assert.Equal((100m, 100m, 100m), (kurs.Einh, kurs.Einh2, kurs.Einh3));
            }
            finally
            {
                Sql("DELETE FROM fimand WHERE fmmankey = @p0", mandant);
            }
        }

        #endregion

        #region tax rates

        /// <summary>The example settings with a tax key of its own (nMwst), so that only this run's tax rates count.</summary>
        private static int EigenerSteuerschluessel()
        {
            // A tax key between 100,000 and 2,000,000,000, put into the example settings so the
            // client reads only this run's rates.
            var mwst = Neu(100000, 2000000000);
            AppGlob.Instance.VfpDotNetXmlInit(Beispiel().Replace("<_MAN.nMwst>1<", $"<_MAN.nMwst>{mwst}<"));
            return mwst;
        }

        [Fact]
        public void TaxRatesAreTheRatesInForceOfTheClientsTaxIds()
        {
            // Rates are written under this key below.
            var mwst = EigenerSteuerschluessel();
            // Id 1: 16 %, then 19 %; id 3: 7 %; no id 2.
            foreach (var (id, tag, satz) in new[] { (1, new DateTime(2020, 1, 1), 16m), (1, new DateTime(2021, 1, 1), 19m), (3, new DateTime(2020, 1, 1), 7m) })
                Sql("INSERT INTO kostsatz (kossid, kossdat, kosslandkz, kossmankey, kosssatz) VALUES (@p0, @p1, '', @p2, @p3)", id, tag, mwst, satz);

            // Reads the rates of the new key into the globals.
            DDFactoryRead.CreateExeinit().InitializeGlobals();

            // Indexed by tax id minus 1: id 1's later 19 % gives 0.19, the missing id 2 gives 0,
            // id 3's 7 % gives 0.07.
            Assert.Equal(new[] { 0.19m, 0m, 0.07m }, fenvoBex.Global.SteuerSaetze.Value);
            // Ids with a rate are flagged true, the gap false.
            Assert.Equal(new[] { true, false, true }, fenvoBex.Global.SteuerSaetzeJa.Value);
            // The standard id is 1.
            Assert.Equal(1, fenvoBex.Global.StandardMwst.Value);
        }

        [Fact]
        public void WithoutTaxRatesTheStandardTaxIdIsOneAndTheListEmpty()
        {
            EigenerSteuerschluessel();

            // No rates exist under the new key.
            DDFactoryRead.CreateExeinit().InitializeGlobals();

            // The standard id stays 1 with no rates at all.
            Assert.Equal(1, fenvoBex.Global.StandardMwst.Value);
            Assert.Empty(fenvoBex.Global.SteuerSaetze.Value);
        }

        #endregion

        #region cash closing

        [Fact]
        public void CashClosingCheckNamesTheRegistersWhoseLastDayIsOpen()
        {
            // Right 207 lets the user edit the registers.
            Init(("_vbkenn", "207", "1"), ("_vbkenn", "766", "1"));
            // EUR and the registers are master data that an earlier run may have left, hence
            // Stammsatz.
            Stammsatz("kowaeh", ("koukey", "EUR"), ("koutext", "Euro"));
            // Registers 901 and 902, both in EUR.
            foreach (var kasse in new[] { 901, 902 })
                Stammsatz("kokassn", ("koknnummer", kasse), ("koknname", "Kasse " + kasse), ("koknwaeh", "EUR"));
            // 901 closed its last day, 902 closed an earlier one but not its last.
            Schreiben("kassprot", ("kpknnummer", 901), ("kpdatum", new DateTime(2024, 5, 10)), ("kpclose", 1));
            Schreiben("kassprot", ("kpknnummer", 902), ("kpdatum", new DateTime(2024, 5, 3)), ("kpclose", 1));
            // 902's last day, still open.
            Schreiben("kassprot", ("kpknnummer", 902), ("kpdatum", new DateTime(2024, 5, 10)), ("kpclose", 0));

            // The weekly cash-closing check, as the service runs it.
            var result = global::dnView.Services.BfService.WoechentlicherKassenAbschlussPruefen();

            Assert.False(result.elOk);
            Assert.StartsWith(Resources._t1070_1_kein_wochenabschluss, result.ecMessage);
            // The register numbers follow the last "(" plus the text of _tsg_388 and a space, up
            // to the closing ")", and are split on ", "; a tail of "902, 903)" gives 902 and 903.
            var kassen = result.ecMessage.Substring(result.ecMessage.LastIndexOf("(" + Resources._tsg_388 + " ") + Resources._tsg_388.Length + 2)
                .TrimEnd(')').Split(new[] { ", " }, StringSplitOptions.None);
            // Registers of other runs may be named too, so only 901 and 902 are checked.
            Assert.Contains("902", kassen);
            Assert.DoesNotContain("901", kassen);
        }

        #endregion

        #region password approvals

        /// <summary>
        /// Function 50 for this document and the change from "alt" to neu, as BfService.fKennwort hands it on; a protocol number
        /// makes the check document-related.
        /// </summary>
        private static IDDfKennwort Kennwort(int kunde, string belTyp, int belNr, int protokoll = 0, string uBelTyp = "", int uBelNr = 0, string neu = "neu")
        {
            var kennwort = DDFactoryBf.CreatefKennwortClass();
            // Function 50 with the change from alt to neu; protokoll > 0 is also passed as a flag,
            // so a protocol number switches the check to document-related.
            kennwort.fKennwortInit(50, "", "", true, kunde, belTyp, belNr, 0, 0, protokoll, "alt", neu, protokoll > 0, false, uBelTyp, uBelNr, false, false);
            return kennwort;
        }

        [Fact]
        public void ApprovalOfAnOrderIsLoggedAndSparesThePasswordForItAndForDocumentsNamingItAsParent()
        {
            Init();
            // A new customer, order and invoice number.
            int kunde = Neu(), auftrag = Neu(), rechnung = Neu();
            // Logged as after a right password: function, customer and document, no item, position or protocol number.
            var log = Kennwort(kunde, "B", auftrag).Protokollieren();

            // The approval is stored.
            Assert.True(log.elOk, log.ecMessage);
            // The same order with the same change needs no password now.
            Assert.False(Kennwort(kunde, "B", auftrag).Pruefe_Eingabe_Erforderlich());
            // An invoice that names the order as parent document needs none either.
            Assert.False(Kennwort(kunde, "R", rechnung, uBelTyp: "B", uBelNr: auftrag).Pruefe_Eingabe_Erforderlich());
            // Another change of the same order, or a document of its own, still needs the password.
            Assert.True(Kennwort(kunde, "B", auftrag, neu: "anders").Pruefe_Eingabe_Erforderlich());
            // An invoice without the parent still asks.
            Assert.True(Kennwort(kunde, "R", rechnung).Pruefe_Eingabe_Erforderlich());
        }

        [Fact]
        public void ApprovalOfAProtocolLinkedToAnOrderSparesThePasswordOfItsDocumentRelatedCheck()
        {
            Init();
            int kunde = Neu(), auftrag = Neu(), protokoll = Neu();
            // An approval for the protocol alone, with document number 0.
            Assert.True(Kennwort(kunde, "B", 0, protokoll).Protokollieren().elOk);
            // prbel links the protocol to the order.
            Sql("INSERT INTO prbel (prbid, prbprotnr, prbbelnr, prbbeltyp, prboper) VALUES (@p0, @p1, @p2, 'B', 'bsp')", Neu(), protokoll, auftrag);

            // The order's check with that protocol needs no password.
            Assert.False(Kennwort(kunde, "B", auftrag, protokoll).Pruefe_Eingabe_Erforderlich());
        }

        [Fact]
        public void PasswordOfAUserInTwoGroupsGivesTheRightOfTheSecondGroup()
        {
            Init();
            // New keys for the user and both groups.
            string benutzer = NeuerKey("U", 10), gruppe1 = NeuerKey("G", 10), gruppe2 = NeuerKey("G", 10);
            // Each key is padded to 10 characters and stored encrypted.
            byte[] Kenn(string text) => global::zaldeTra.Cryptography.DsEncryptToByteArray(text.PadRight(10));
            // The user in two groups, with no right of his own; only the second group has function 50.
            foreach (var (kenn1, kenn2, kenn3, main) in new[] { (benutzer, "geheim", gruppe1, ""), (benutzer, "", gruppe2, ""), (gruppe1, "", "", "AAAAA"), (gruppe2, "", "", new string('A', 49) + "1") })
                Sql("INSERT INTO vevezb (vykenn1, vykenn2, vykenn3, vykenn4, vymain) VALUES (@p0, @p1, @p2, @p3, @p4)", Kenn(kenn1), Kenn(kenn2), Kenn(kenn3), Kenn(""), main);
            // Of the two group rows only the second's vymain has a 1, at its 50th character; the
            // user's own rows carry no vymain.
            var kennwort = DDFactoryBf.CreateKennwortfuncClass();
            // Set up for function 50; the other arguments are zero or empty.
            kennwort.InitKennwortFunc(50, 0, "", 0, 0, 0, 0, "", "");

            // The user's password from the first row is accepted through the second group.
            Assert.Equal(priteTor.Enum.Kennwortfunc_Message.PasswordOk, kennwort.ValidateInput(benutzer, "geheim"));
        }

        #endregion

        #region stock removal

        /// <summary>
        /// A new article booked into the locations A and B of an outgoing zone in store HL, with the given removal method
        /// (setting 1851; rights 788 and 330 let the user edit location types and locations), and its removal of 7 for a
        /// delivery note position, ready to book: the booking's table gets a row for each location it takes from.
        /// </summary>
        private static (int idNr, BuchenBestaendeJeLagerOrt abbuchen) Auslagerung(string methode, decimal mengeA, decimal mengeB)
        {
            // Setting 1851 gets the method given; rights 788 and 330 are on.
            Init(("_ve", "1851", methode), ("_vbkenn", "788", "1"), ("_vbkenn", "330", "1"));
            // Location type 91 and its two locations are master data, so a repeated run finds them
            // there.
            Stammsatz("kolagp", ("lpplvstype", 91), ("lppdesc", "Auslagerzone"), ("lppfunc", 1), ("lppprio", 1), ("lppkomm", 1));
            Stammsatz("kolago", ("kolago1", "A"), ("kolagob", "Regal A"), ("kolvstype", 91));
            Stammsatz("kolago", ("kolago1", "B"), ("kolagob", "Regal B"), ("kolvstype", 91));
            // An article id of its own; no ael row is written for it.
            var idNr = Neu(900000, 2000000000);
            foreach (var (lagerort, menge) in new[] { ("A", mengeA), ("B", mengeB) })
            {
                // Each location gets a fresh booking object, reset by Bestand0 and booked in with
                // control BUCHEN.
                var einbuchen = new BuchenBestaendeJeLagerOrt();
                einbuchen.Bestand0();
                einbuchen.BookInventory.Control = "BUCHEN";
                einbuchen.BookInventory.IdNr = idNr;
                einbuchen.BookInventory.Lager = "HL";
                einbuchen.BookInventory.Lago1 = lagerort;
                einbuchen.BookInventory.Menge = menge;
                einbuchen.BookInventory.ManKey = DDman.nAktiverMandant;
                // The booking in must succeed before the removal is prepared.
                var gebucht = einbuchen.BBL(null);
                Assert.True(gebucht.elOk, gebucht.ecMessage);
            }
            // The log table the removal fills, one row per location taken from, with article,
            // position, quantity, store and location.
            var protokoll = new DataTable();
            foreach (var (name, type) in new[] { ("boidnr", typeof(int)), ("boposnr", typeof(int)), ("bostueck", typeof(decimal)), ("bolager", typeof(string)), ("bolago1", typeof(string)) })
                protokoll.Columns.Add(name, type);
            // The removal of 7 with control LAGBUC for delivery note 1, position 1, with no
            // location given, so setting 1851 picks them; returned unbooked.
            var abbuchen = new BuchenBestaendeJeLagerOrt();
            abbuchen.Bestand0();
            abbuchen.BookInventory.Control = "LAGBUC";
            abbuchen.BookInventory.IdNr = idNr;
            abbuchen.BookInventory.Lager = "HL";
            abbuchen.BookInventory.Menge = 7;
            abbuchen.BookInventory.BelTyp = "L";
            abbuchen.BookInventory.BelNr = 1;
            abbuchen.BookInventory.PosNr = 1;
            abbuchen.BookInventory.Table = protokoll;
            return (idNr, abbuchen);
        }

        [Fact]
        public void StockIsTakenFromTheLocationWithTheLowestQuantityFirst()
        {
            // Method 1 of setting 1851: the lowest quantity first.
            var (idNr, abbuchen) = Auslagerung("1", 5m, 8m);
            // The log table handed in above, read after the booking.
            var protokoll = abbuchen.BookInventory.Table;

            // The removal books now.
            var result = abbuchen.BBL(null);

            Assert.True(result.elOk, result.ecMessage);
            // Lowest first: A's 5 are taken whole, then 2 of B's 8.
            Assert.Equal("A:5 B:2", string.Join(" ", protokoll.AsEnumerable().OrderBy(r => r.Field<string>("bolago1"))
                .Select(r => $"{r.Field<string>("bolago1").Trim()}:{r.Field<decimal>("bostueck"):0}")));
            // Summed per location: A no longer appears, B keeps 8 − 2 = 6.
            var bestand = Sql("SELECT aolago1, SUM(ammenge) AS menge FROM aellago INNER JOIN aellagm ON amaokey = aokey WHERE aoidnr = @p0 GROUP BY aolago1", idNr);
            Assert.Equal("B:6", string.Join(" ", bestand.AsEnumerable().Select(r => $"{r.Field<string>("aolago1").Trim()}:{r.Field<decimal>("menge"):0}")));
            // One location log row per location taken from.
            Assert.Equal(2, Sql("SELECT bolago1 FROM lagerplago WHERE boidnr = @p0", idNr).Rows.Count);
        }

        [Fact]
        public void StockIsTakenFromTheLocationItCameInFirst()
        {
            // Method 2 of setting 1851: first in, first out.
            var (idNr, abbuchen) = Auslagerung("2", 8m, 5m);
            // The log table of the removal.
            var protokoll = abbuchen.BookInventory.Table;
            // A's 8 came in yesterday, B's 5 today: the lowest quantity would be B.
            Sql("UPDATE aellagm SET amdate = @p1 WHERE amaokey IN (SELECT aokey FROM aellago WHERE aoidnr = @p0 AND aolago1 = 'A')", idNr, DateTime.Today.AddDays(-1));

            // The removal books after the date change.
            var result = abbuchen.BBL(null);

            Assert.True(result.elOk, result.ecMessage);
            var zeile = Assert.Single(protokoll.AsEnumerable());
            // First in, first out: all 7 come from A, though B's 5 is the lower quantity.
            Assert.Equal("A:7", $"{zeile.Field<string>("bolago1").Trim()}:{zeile.Field<decimal>("bostueck"):0}");
            var bestand = Sql("SELECT aolago1, SUM(ammenge) AS menge FROM aellago INNER JOIN aellagm ON amaokey = aokey WHERE aoidnr = @p0 GROUP BY aolago1 ORDER BY aolago1", idNr);
            // A keeps 8 − 7 = 1, B its 5.
            Assert.Equal("A:1 B:5", string.Join(" ", bestand.AsEnumerable().Select(r => $"{r.Field<string>("aolago1").Trim()}:{r.Field<decimal>("menge"):0}")));
        }

        [Fact]
        public void BookingOffReservedOrFreeStockTakesTheReservedStockFirst()
        {
            Init();
            // A new article with a key of its own.
            var artikel = Artikel(NeuerKey("A", 20));
            // Stock 10 with 3 reserved in mlresbest.
            Sql("INSERT INTO aellager (mlidnr, mlmankey, mllager, mlbestand, mlresbest) VALUES (@p0, @p1, 'HL', 10, 3)", artikel, DDman.nAktiverMandant);

            // The transaction object is disposed at the end of the block, after both bookings.
            using (var buchung = new BfSqlAelTran())
            {
                // 5 off: the 3 reserved, then 2 of the free stock.
                buchung.ResOderBest = -5;
                // Booked off in store HL with key MBB.
                var result = buchung.BestandBuchen(artikel, "HL", "MBB");
                Assert.True(result.elOk, result.ecMessage);
                // Valued from the master data in store NL, where it has no row yet: the row is added on the open connection, which stays open for the update.
                result = buchung.InventPreisUpdate(artikel, "NL", 2m, 0m, 0m, 0m, 0m, "STAMMDATEN");
                Assert.True(result.elOk, result.ecMessage);
            }

            // 10 and 3 become 8 and 0: the reserved 3 go first, then 2 of the free.
            var lager = Sql("SELECT mlbestand, mlresbest FROM aellager WHERE mlidnr = @p0 AND mllager = 'HL'", artikel).Rows[0];
            Assert.Equal("8:0", $"{lager["mlbestand"]:0}:{lager["mlresbest"]:0}");
            // The NL row now exists with the valuation 2.
            Assert.Equal(2m, Wert("SELECT mlinventbew FROM aellager WHERE mlidnr = @p0 AND mllager = 'NL'", artikel));
            // Each changed stock field is logged (B free, V reserved), and the valuation.
            Assert.Equal("I9E:0 MBB:-2 MVB:-3", string.Join(" ", Sql("SELECT bekey, bemenge FROM prbest WHERE beidnr = @p0 ORDER BY bekey", artikel).AsEnumerable()
                .Select(r => $"{r.Field<string>("bekey").Trim()}:{r["bemenge"]:0}")));
        }

        #endregion

        #region demand

        [Theory]
        [InlineData("2")]
        [InlineData("3")]
        public void PreOrderedQuantityOfTheArticleMasterDataCountsWithoutLockCodes(string einstellung)
        {
            // Setting 45 at 2 or 3: the master data count the reserved positions of the open B and L documents.
            Init(("_ve", "45", einstellung));
            // A new article with its HL row.
            var artikel = Artikel(NeuerKey("A", 20));
            Sql("INSERT INTO aellager (mlidnr, mlmankey, mllager) VALUES (@p0, @p1, 'HL')", artikel, DDman.nAktiverMandant);
            // An open order header of type B and its new id.
            var belid = Convert.ToInt32(Wert("INSERT INTO bestkk (bsbeltyp, bsmankey) VALUES ('B', @p0); SELECT CAST(SCOPE_IDENTITY() AS int)", DDman.nAktiverMandant));
            // A reserved position (V) of 4 in store HL.
            Sql("INSERT INTO bestkp (bpbelid, bpbeltyp, bpidnr, bplager, bpmankey, bpreserv, bpstueck) VALUES (@p0, 'B', @p1, 'HL', @p2, 'V', 4)", belid, artikel, DDman.nAktiverMandant);
            // The lock-code global is process-wide, so it is kept here and restored in finally.
            var sperren = fenvoBex.Global.BelSperrenKeinBedarf;
            // No lock codes, so no document is left out of the demand.
            fenvoBex.Global.BelSperrenKeinBedarf = new Lazy<string>(() => "");
            try
            {
                // Both control values must give 4; for 3 the statement is grouped by mlidnr.
                foreach (var nControl in new[] { 1, 3 })
                    Assert.Equal(4m, Wert($"SELECT {Bf.BedarfsBerechnung_get_Vorbestellte(nControl, true)} FROM aellager WHERE mlidnr = @p0{(nControl == 3 ? " GROUP BY mlidnr" : "")}", artikel));
            }
            finally
            {
                fenvoBex.Global.BelSperrenKeinBedarf = sperren;
            }
        }

        #endregion

        #region goods receipts

        /// <summary>A receipt of 1 of the article from the supplier for the order (0: without an order) and its position in status E, its id.</summary>
        private static int Wareneingang(int lieferant, int artikel, int belid, string lager, int posnr = 1, string contid = "") =>
            Convert.ToInt32(Wert("INSERT INTO webestlp (lpliefnr, lpbelid, lpbelnr, lpposnr, lpidnr, lplager, lpmgist, lpstatus, lpmankey, lpdatum, lpcontid) VALUES (@p0, @p1, @p1, @p6, @p2, @p3, 1, 'E', @p4, @p5, @p7); SELECT CAST(SCOPE_IDENTITY() AS int)",
                lieferant, belid, artikel, lager, DDman.nAktiverMandant, DateTime.Today, posnr, contid));

        /// <summary>
        /// Writes a bare article with the given number and returns its id from SCOPE_IDENTITY.
        /// </summary>
        private static int Artikel(string aranummer) =>
            Convert.ToInt32(Wert("INSERT INTO ael (aranummer, arben) VALUES (@p0, 'Schraube'); SELECT CAST(SCOPE_IDENTITY() AS int)", aranummer));

        /// <summary>An order of 5 of the article from the supplier into the store, with the given positions, its id.</summary>
        private static int Bestellung(int lieferant, int artikel, string lager, params int[] positionen)
        {
            // The order id, also used as its number.
            var belid = Neu();
            Sql("INSERT INTO bestlk (lbbelid, lbbeltyp, lbbelnr, lbmankey, lbliefnr, lbwaehrung) VALUES (@p0, 'B', @p0, @p1, @p2, 'EUR')", belid, DDman.nAktiverMandant, lieferant);
            // Every position is for 5 of the article in the store given.
            foreach (var posnr in positionen)
                Sql("INSERT INTO bestlp (lpbelid, lpbeltyp, lpbelnr, lpposnr, lpidnr, lplager, lpmankey, lpliefnr, lpstueck, lpwaehrung) VALUES (@p0, 'B', @p0, @p1, @p2, @p3, @p4, @p5, 5, 'EUR')",
                    belid, posnr, artikel, lager, DDman.nAktiverMandant, lieferant);
            return belid;
        }

        /// <summary>
        /// The goods receipt lines of a supplier invoice (F) of the supplier, as opening the document builds them; with
        /// the lines of the document it is copied from (mode T) when given.
        /// </summary>
        private static DataTable Wareneingaenge(int lieferant, DataTable kopie = null, DDretDataTable geladen = null)
        {
            // The document header: no status character, EUR at rate 1 for 1 unit.
            var kopf = new DataTable();
            foreach (var (name, type) in new[] { ("lbstatkz", typeof(string)), ("lbwaehrung", typeof(string)), ("lbukurs", typeof(decimal)), ("lbueinh", typeof(decimal)) })
                kopf.Columns.Add(name, type);
            kopf.Rows.Add("", "EUR", 1m, 1m);
            // The settings row: a supplier invoice (F) taking receipts of orders (B), opened new
            // (A) or copied (T).
            var abw = BfEk.DataTableAbwCreate();
            abw.Rows[0]["yyBelTyp"] = "F";
            abw.Rows[0]["yyWEBelegTyp"] = "B";
            abw.Rows[0]["yyBearbArt"] = kopie == null ? "A" : "T";
            // The supplier master row, which needs only lfnummer.
            var stamm = new DataTable();
            stamm.Columns.Add("lfnummer", typeof(int));
            stamm.Rows.Add(lieferant);
            // The currency table built from the header, passed by ref for the init to fill.
            var waehrungen = BfEk.Ek_DataTableWeWaeInit(kopf).TableWeWae;
            // Null on first opening; a loaded table marks a refresh.
            DDretDataTable positionen = geladen;

            // Copy lines or an empty table; the init fills positionen by ref.
            BfEk.Ek_DataTableWeInit(geladen != null, ref waehrungen, stamm.Rows[0], kopie ?? new DataTable(), abw, kopf, false, ref positionen);

            Assert.NotNull(positionen);
            return positionen.DataTable;
        }

        [Theory]
        [InlineData("DEF")]
        [InlineData("HL")]
        public void OrderLineListsItsReceiptsAndTakesThePositionOfTheFirst(string lager)
        {
            // DEF is the defect store of the workstation.
            Init(("_ws", "228", "DEF"));
            // One order position 1 into the store under test.
            int lieferant = Neu(), artikel = Artikel(NeuerKey("A", 20)), belid = Bestellung(lieferant, artikel, lager, 1);
            // Two receipts of 1 for that position, in the order written.
            var ids = new[] { Wareneingang(lieferant, artikel, belid, lager), Wareneingang(lieferant, artikel, belid, lager) };

            // The order's line, picked by lpbelid.
            var zeile = Assert.Single(Wareneingaenge(lieferant).AsEnumerable(), r => r.GetInt("lpbelid") == belid);

            // xStatIds lists the receipt ids comma-separated in the order written.
            Assert.Equal(string.Join(",", ids), zeile.GetString("xStatIds"));
            // lpposnr takes the first receipt's id modulo 100000; an id of 123456789 gives 56789.
            Assert.Equal(ids[0] % 100000, zeile.GetInt("lpposnr"));
        }

        [Fact]
        public void ReceiptUnderAnotherPositionOfTheOrderCountsForItsLine()
        {
            Init();
            int lieferant = Neu(), artikel = Artikel(NeuerKey("A", 20)), belid = Bestellung(lieferant, artikel, "HL", 1);
            // A receipt under position 9, which the order does not have.
            Wareneingang(lieferant, artikel, belid, "HL", 9);

            var zeile = Assert.Single(Wareneingaenge(lieferant).AsEnumerable(), r => r.GetInt("lpbelid") == belid);

            Assert.Equal(1m, zeile.GetDec("xMgIst"));
            Assert.Equal(DateTime.Today, zeile.GetDateTime("xWeDatum"));
        }

        [Fact]
        public void BacklogOfTheWarehouseSystemIsCountedPerOrderLine()
        {
            // Interface 5: receipts in container R are the line's backlog.
            Init(("_ve", "1334", "5"));
            // An order with positions 1 and 2.
            int lieferant = Neu(), artikel = Artikel(NeuerKey("A", 20)), belid = Bestellung(lieferant, artikel, "HL", 1, 2);
            foreach (var posnr in new[] { 1, 2 })
                Wareneingang(lieferant, artikel, belid, "HL", posnr, "R");

            var zeilen = Wareneingaenge(lieferant).AsEnumerable().Where(r => r.GetInt("lpbelid") == belid);

            // Each line counts its own one receipt in container R.
            Assert.Equal(new[] { 1m, 1m }, zeilen.Select(r => r.GetDec("xWMSR")));
        }

        [Fact]
        public void InvoiceCopiedFromAnOrderKeepsTheDeliveredQuantityOfItsLine()
        {
            Init();
            int lieferant = Neu(), artikel = Artikel(NeuerKey("A", 20)), belid = Bestellung(lieferant, artikel, "HL", 1);
            // The order's line with 2 of its 5 delivered.
            var kopie = new DataTable();
            // The columns of the copied order line the init reads; every quantity but lpteilst is
            // 0.
            foreach (var (name, type) in new[] { ("lpbeltyp", typeof(string)), ("lpbelnr", typeof(int)), ("lpposnr", typeof(int)), ("lpidnr", typeof(int)), ("lpteilst", typeof(decimal)),
                ("lpbest2", typeof(decimal)), ("lpresbst", typeof(decimal)), ("lpfakbst", typeof(decimal)), ("lpbestwe", typeof(decimal)), ("lprepbest", typeof(decimal)), ("lperled", typeof(decimal)) })
                kopie.Columns.Add(name, type);
            // Position 1 of the order, with 2 delivered in lpteilst.
            kopie.Rows.Add("B", belid, 1, artikel, 2m, 0m, 0m, 0m, 0m, 0m, 0m);

            var zeile = Assert.Single(Wareneingaenge(lieferant, kopie).AsEnumerable());

            // The invoice line keeps the 2.
            Assert.Equal(2m, zeile.GetDec("lpteilst"));
        }

        [Fact]
        public void RefreshKeepsAnOrderLineWithoutReceipts()
        {
            Init();
            int lieferant = Neu(), artikel = Artikel(NeuerKey("A", 20)), belid = Bestellung(lieferant, artikel, "HL", 1);
            // The first opening, without a refresh.
            var geladen = Wareneingaenge(lieferant);

            // A refresh with the loaded table and its row count.
            var zeile = Assert.Single(Wareneingaenge(lieferant, null, new DDretDataTable(geladen.Rows.Count, geladen)).AsEnumerable());

            Assert.Equal(belid, zeile.GetInt("lpbelid"));
            // The line is still there and marked current.
            Assert.True(zeile.GetBool("xAktuell"));
        }

        [Fact]
        public void RefreshAddsANewOrderLine()
        {
            Init();
            int lieferant = Neu(), artikel = Artikel(NeuerKey("A", 20));
            // Loaded while the supplier has no order yet.
            var geladen = Wareneingaenge(lieferant);
            // The order is written only after loading.
            var belid = Bestellung(lieferant, artikel, "HL", 1);

            // The refresh adds its line.
            var zeile = Assert.Single(Wareneingaenge(lieferant, null, new DDretDataTable(geladen.Rows.Count, geladen)).AsEnumerable());

            Assert.Equal(belid, zeile.GetInt("lpbelid"));
        }

        [Fact]
        public void ReceiptWithoutAnOrderIsListedWithItsArticleAndQuantity()
        {
            Init();
            int lieferant = Neu();
            var aranummer = NeuerKey("A", 20);
            // A receipt with order id 0.
            Wareneingang(lieferant, Artikel(aranummer), 0, "HL");

            var zeile = Assert.Single(Wareneingaenge(lieferant).AsEnumerable());

            Assert.Equal(aranummer, zeile.GetString("aranummer").Trim());
            // The receipt's quantity 1.
            Assert.Equal(1m, zeile.GetDec("xMgIst"));
        }

        #endregion

        #region reading purchase documents

        /// <summary>
        /// A purchase document of the type (its first character) of a new supplier, with header shipping and its lines
        /// (quantity, price, article weight and reason code, no date), read as the job that deletes an order line reads it: the
        /// supplier first, then the document (mode A).
        /// </summary>
        /// <remarks>The workstation's extra purchase columns (setting 255 of _ws) must be set, e.g. all off.</remarks>
        private static BfEk.BelegLesen Einkaufsbeleg(string typ, decimal versand, params (decimal stueck, decimal preis, decimal gewicht, string grund)[] zeilen)
        {
            // The program's globals, as after its start (the demand of the lines reads them).
            DDFactoryRead.CreateExeinit().InitializeGlobals();
            // A new supplier and document; belnr has four digits, and typ plus belnr gives the
            // document text, e.g. HG1234 for belnr 1234.
            int lieferant = Neu(), belid = Neu(), belnr = Neu(1000, 9999);
            Sql("INSERT INTO lief (lfnummer, lfmankey, lfadnummer) VALUES (@p0, @p1, @p2)", lieferant, DDman.nLief, Adresse("Lieferant"));
            // The header's type is the first character of typ; versand is the header shipping.
            Sql("INSERT INTO bestlk (lbbelid, lbbeltyp, lbbelnr, lbmankey, lbliefnr, lbwaehrung, lbversand) VALUES (@p0, @p1, @p2, @p3, @p4, 'EUR', @p5)",
                belid, typ.Substring(0, 1), belnr, DDman.nAktiverMandant, lieferant, versand);
            // Positions count from 1.
            var posnr = 0;
            // Each line gets its own article with that line's weight.
            foreach (var (stueck, preis, gewicht, grund) in zeilen)
            {
                var artikel = Convert.ToInt32(Wert("INSERT INTO ael (aranummer, arben, argewicht) VALUES (@p0, 'Schraube', @p1); SELECT CAST(SCOPE_IDENTITY() AS int)", NeuerKey("A", 20), gewicht));
                // No date column is written, so lptermin1 stays NULL.
                Sql("INSERT INTO bestlp (lpbelid, lpbeltyp, lpbelnr, lpposnr, lpidnr, lplager, lpmankey, lpliefnr, lpstueck, lpekpreis, lpwaehrung, lpgrund) VALUES (@p0, @p1, @p2, @p3, @p4, 'HL', @p5, @p6, @p7, @p8, 'EUR', @p9)",
                    belid, typ.Substring(0, 1), belnr, ++posnr, artikel, DDman.nAktiverMandant, lieferant, stueck, preis, grund);
            }

            // The read runs inside a BfSqlAelTran, disposed on return.
            using (var tran = new BfSqlAelTran())
            {
                // The supplier's master data are read first, as the delete job does before the
                // document.
                tran.TmpStamm = BfEk.Ek_HolenStamm(lieferant).TmpStamm;
                // Read by id and by type plus number, in mode A.
                var beleg = BfEk.Ek_BelegLesen(tran, belid, typ + belnr, "A", 0, false);
                // A header means the document was found.
                Assert.NotNull(beleg.TableBelKopf);
                return beleg;
            }
        }

        [Theory]
        [InlineData("HG", "G")]   // a credit note in H: G is its status character
        [InlineData("F", "")]     // an invoice: the digit after F starts its number
        public void ReadPurchaseDocumentHeaderTakesTheStatusCharacterOfItsType(string typ, string statkz)
        {
            // All ten extra purchase columns off.
            Init(("_ws", "255", "0000000000"));
            var beleg = Einkaufsbeleg(typ, 0m);

            // The status character read from the header.
            Assert.Equal(statkz, beleg.TableBelKopf.Rows[0].GetString("lbstatkz").Trim());
        }

        [Fact]
        public void ReadPurchaseDocumentKeepsALineWithoutADate()
        {
            Init(("_ws", "255", "0000000000"));
            // One line with a blank reason code.
            var beleg = Einkaufsbeleg("B", 0m, (1m, 10m, 0m, " "));

            // Its date stays NULL.
            Assert.True(Assert.Single(beleg.TableBelPos.AsEnumerable()).IsNull("lptermin1"));
        }

        [Theory]
        [InlineData("0", "0.00 3.75 2.50")]   // by value: 2 at 15 and 1 at 10 take 30 and 10 of 40, their group head nothing
        [InlineData("1", "0.00 2.50 5.00")]   // by weight (setting 523): 2 of 1 kg and 1 of 2 kg take half each
        public void ReadPurchaseDocumentSharesTheHeaderShippingOutToItsLines(string nachGewicht, string versandJeStueck)
        {
            // Setting 523 picks sharing by value (0) or weight (1).
            Init(("_ws", "255", "0000000000"), ("_ve", "523", nachGewicht));
            // Shipping 10 on three lines: 1 at 40 weighing 4 with reason G, 2 at 15 weighing 1
            // with +, 1 at 10 weighing 2 with a blank.
            var beleg = Einkaufsbeleg("B", 10m, (1m, 40m, 4m, "G"), (2m, 15m, 1m, "+"), (1m, 10m, 2m, " "));

            // Shipping per piece of each line, in position order, two decimals.
            Assert.Equal(versandJeStueck, string.Join(" ", beleg.TableBelPos.AsEnumerable().OrderBy(r => r.GetInt("lpposnr")).Select(r => $"{r.GetDec("lpversand"):0.00}")));
        }

        #endregion

        #region delivery date notice

        [Fact]
        public void DateTypeChangeNoticeNamesTheNewAndTheOldDateType()
        {
            // Sales processors are informed (setting 878), with the notice text EMT.
            Init(("_ve", "878", "1"));
            // A new article, processor number and customer.
            int artikel = Artikel(NeuerKey("A", 20)), bearbeiter = Neu(), kunde = Kunde("Terminkunde");
            // The notice text EMT is created if missing.
            Sql("IF NOT EXISTS (SELECT * FROM vetexte WHERE vekey = 'EMT' AND vemankey = @p0 AND vesprach = '') INSERT INTO vetexte (vekey, vemankey, vesprach) VALUES ('EMT', @p0, '')", DDman.nBelegtexte);
            // It is then set: NNNNNNN takes the article number, the first QQQQQQQ the new date
            // type and the second the old, as the expected text shows.
            Sql("UPDATE vetexte SET vetextbez = 'Termin', vetext = 'NNNNNNN: Terminart QQQQQQQ, bisher QQQQQQQ' WHERE vekey = 'EMT' AND vemankey = @p0 AND vesprach = ''", DDman.nBelegtexte);
            // The processor's mail address is where the notice goes.
            Sql("INSERT INTO kobea (kobnummer, kobmankey, kobemail) VALUES (@p0, @p1, 'verkauf@example.org')", bearbeiter, DDman.nBearbeiter);
            // A customer order of the processor that reserves the article.
            var belid = Convert.ToInt32(Wert("INSERT INTO bestkk (bsbeltyp, bsbelnr, bsmankey, bsbeakz, bskundennr, bskdmankey) VALUES ('B', @p0, @p1, @p2, @p3, @p4); SELECT CAST(SCOPE_IDENTITY() AS int)",
                Neu(), DDman.nAktiverMandant, bearbeiter, kunde, DDman.nKunden));
            // A reserved position of the article in that order.
            Sql("INSERT INTO bestkp (bpbelid, bpbeltyp, bpbelnr, bpposnr, bpidnr, bpreserv, bpmankey, bpkundennr) VALUES (@p0, 'B', @p0, 1, @p1, 'V', @p2, @p3)", belid, artikel, DDman.nAktiverMandant, kunde);
            // The purchase position whose date type changes from F to K.
            var position = new DataTable();
            // Columns of the purchase position; the X columns hold the old values.
            foreach (var (name, type) in new[] { ("lpidnr", typeof(int)), ("lpkdbelnr", typeof(int)), ("lpkdbeltyp", typeof(string)), ("lptermin", typeof(DateTime)), ("lpterminX", typeof(DateTime)),
                ("lptermart", typeof(string)), ("lptermartX", typeof(string)), ("aranummer", typeof(string)), ("arben", typeof(string)) })
                position.Columns.Add(name, type);
            // New date type K, old F, the date unchanged.
            position.Rows.Add(artikel, 0, "", DateTime.Today, DateTime.Today, "K", "F", "A4711", "Schraube");
            var info = DDFactoryBf.CreateEk_VkTerminInfoClass();

            // The init accepts the row.
            Assert.True(info.InitTerminInfo(position.Rows[0]));
            // One mail, giving its text and address.
            var (_, text, email) = Assert.Single(info.EmailErstellen(true));

            Assert.Equal(("A4711: Terminart K, bisher F", "verkauf@example.org"), (text, email));
        }

        [Fact]
        public void ConsolidatedNoticeDeclinedGoesToTheFixedAddressOnly()
        {
            // Setting 878 = 2: processors only after a yes; every notice also to the fixed address (2114).
            Init(("_ve", "878", "2"), ("_ve", "2114", "termine@example.org"));
            // One row per notice, with processor, customer, document, subject, text, name and mail
            // address.
            var termine = new DataTable();
            foreach (var (name, type) in new[] { ("qVkBea", typeof(int)), ("qKundenNr", typeof(int)), ("qVkBelTyp", typeof(string)), ("qVkBelNr", typeof(int)),
                ("qBetreff", typeof(string)), ("qTextEmail", typeof(string)), ("qKdName", typeof(string)), ("qEmail", typeof(string)) })
                termine.Columns.Add(name, type);
            termine.Rows.Add(1, 4711, "B", 12, "Termin", "Text", "Kunde", "verkauf@example.org");

            // false answers no to informing the processors.
            var mails = DDFactoryBf.CreateEk_VkTerminInfo_KonsolidiertClass().TerminAenderungInformieren(termine, false);

            // Only the fixed address is left as recipient.
            Assert.Equal(new[] { "termine@example.org" }, mails.Select(m => m.Item3));
        }

        #endregion

        #region evaluation

        /// <summary>
        /// Two cash protocols of a register of their own (closed with 50, open with 75) and an evaluation whose own
        /// statement reads them, followed by the given text; gives the evaluation's number.
        /// </summary>
        private static int Kassenauswertung(string bedingung)
        {
            Init();
            // The program's start (GlobalInit, as the first view model runs it): prices, VAT, defaults, client;
            // the info tables' price fields are built from it.
            DDFactoryRead.CreateExeinit().InitializeGlobals();
            // A register number of its own.
            var kasse = Neu(100000, 2000000000);
            // Closed with change money 50.
            Schreiben("kassprot", ("kpknnummer", kasse), ("kpdatum", new DateTime(2024, 5, 3)), ("kpwechgeld", 50m), ("kpclose", 1));
            // Open with 75.
            Schreiben("kassprot", ("kpknnummer", kasse), ("kpdatum", new DateTime(2024, 5, 10)), ("kpwechgeld", 75m), ("kpclose", 0));
            var auswertung = Neu(100000, 2000000000);
            // The header holds the evaluation's own SELECT; its one detail row is a field not shown.
            Sql("INSERT INTO iaheader (ihnr, ihname, ihbea, ihpublic, ihbeschr) VALUES (@p0, @p1, 1, 1, @p2)", auswertung, "Kassenprotokoll " + kasse,
                $"SELECT kpdatum, kpwechgeld, kpclose FROM kassprot WHERE kpknnummer = {kasse}{bedingung}");
            // One detail row, captioned Datum.
            Sql("INSERT INTO iadetail (ianr, iatyp, iakon1, iaid, iawidth, iacalctyp) VALUES (@p0, 1, 'Datum', 1, 10, ' ')", auswertung);
            return auswertung;
        }

        [Fact]
        public void EvaluationWithItsOwnStatementShowsTheRowsItSelects()
        {
            // Sorted by date, so the closed protocol comes first.
            var auswertung = Kassenauswertung(" ORDER BY kpdatum");

            // Gives the rows and the field list.
            var (rows, fields) = global::dnView.Services.BfService.GetEvalutation(auswertung, "", new EvaluationModel());

            Assert.NotNull(rows);
            // Both rows as date:change:closed.
            Assert.Equal("20240503:50:1 20240510:75:0", string.Join(" ", rows.AsEnumerable()
                .Select(r => $"{r.Field<DateTime>("kpdatum"):yyyyMMdd}:{r.Field<decimal>("kpwechgeld"):0}:{r.Field<int>("kpclose")}")));
            Assert.Equal("Datum", Assert.Single(fields).IaKon1);
            // The run is logged in iaprot with its row count 2.
            Assert.Equal(2, Sql("SELECT inscount FROM iaprot WHERE insnr = @p0", auswertung).Rows[0].Field<int>("inscount"));
        }

        [Fact]
        public void EvaluationThatIsNotThereIsReportedAsNotFound()
        {
            Init();
            DDFactoryRead.CreateExeinit().InitializeGlobals();
            // The first evaluation of a session, with a number no evaluation has.
            DsInfo.Header = null;

            // Init with a number no evaluation has.
            var init = DDFactoryBf.CreateEvaluationClass().Init(Neu(100000, 2000000000), false, 0);

            Assert.False(init.elOk);
            Assert.StartsWith(Resources._t1054_auswertung_nicht_gefunden, init.ecMessage);
        }

        [Fact]
        public void EvaluationEndingInAUserFilterSelectsByItsValue()
        {
            // The statement ends with a user filter: number, caption "Abgeschlossen", value 1.
            var auswertung = Kassenauswertung(" AND kpclose = ?{T=N;B=Abgeschlossen;W=1}");
            var evaluation = DDFactoryBf.CreateEvaluationClass();

            // BfService.GetEvalutation's steps; the user filter window is confirmed with the value as given.
            var init = evaluation.Init(auswertung, false, 0);
            Assert.True(init.elOk, init.ecMessage);
            // Builds the filter's SQL from the value given in the statement, 1.
            Assert.True(evaluation.Filter_User_Sql("").elOk);
            evaluation.Filter_User_Refresh();
            var sql = evaluation.BuildSql();
            Assert.True(sql.elOk, sql.ecMessage);

            // Only the closed protocol, with 50, passes kpclose = 1.
            Assert.Equal(50m, Assert.Single(evaluation.GetInfoShow().fGetDataTable().AsEnumerable()).Field<decimal>("kpwechgeld"));
        }

        [Fact]
        public void EvaluationBuiltFromTheInfoTablesSelectsTheFieldsOfItsTable()
        {
            Init();
            DDFactoryRead.CreateExeinit().InitializeGlobals();
            var kasse = Neu(100000, 2000000000);
            // A register with change money 50.
            Schreiben("kassprot", ("kpknnummer", kasse), ("kpdatum", new DateTime(2024, 5, 3)), ("kpwechgeld", 50m), ("kpclose", 1));
            var ohneWechselgeld = Neu(100000, 2000000000);
            // A second register with NULL change money.
            Sql("INSERT INTO kassprot (kpknnummer, kpdatum, kpwechgeld) VALUES (@p0, @p1, NULL)", ohneWechselgeld, new DateTime(2024, 5, 3));
            // The info tables: kassprot, its register number and change money.
            var tabelle = Neu(10000000, 2000000000);
            // The table's own entry has a blank field name; its fields follow at ids tabelle + 1
            // and + 2.
            Sql("INSERT INTO itab (field_id, field_dbf, field_name, field_type, field_long) VALUES (@p0, 'kassprot', ' ', 'C', 'Kassenprotokoll')", tabelle);
            Sql("INSERT INTO itab (field_id, field_dbf, field_name, field_type, field_len, field_dec, field_long) VALUES (@p0, 'kassprot', 'kpknnummer', 'N', 10, 0, 'Kasse')", tabelle + 1);
            Sql("INSERT INTO itab (field_id, field_dbf, field_name, field_type, field_len, field_dec, field_long) VALUES (@p0, 'kassprot', 'kpwechgeld', 'N', 15, 2, 'Wechselgeld')", tabelle + 2);
            var auswertung = Neu(100000, 2000000000);
            // ihfileid links the evaluation to the table entry; its statement is empty, so it is
            // built from the fields.
            Sql("INSERT INTO iaheader (ihnr, ihfileid, ihname, ihbea, ihpublic, ihbeschr) VALUES (@p0, @p1, 'Wechselgeld je Kasse', 1, 1, '')", auswertung, tabelle);
            // Detail rows for column 1 (register) and 2 (change money).
            foreach (var (feld, spalte, name) in new[] { (tabelle + 1, 1, "Kasse"), (tabelle + 2, 2, "Wechselgeld") })
                Sql("INSERT INTO iadetail (ianr, iatyp, iakon1, iaid, iacol, iawidth, iaiddbf, iacalctyp) VALUES (@p0, 1, @p1, @p2, @p3, 10, @p4, 'N')",
                    auswertung, name, feld, spalte, tabelle);
            // The info tables are read once a session.
            DsInfo.Itab = null;
            var evaluation = DDFactoryBf.CreateEvaluationClass();

            // BfService.GetEvalutation's steps; the filter window (infofilt) is confirmed with the filters as given.
            var init = evaluation.Init(auswertung, false, 0);
            Assert.True(init.elOk, init.ecMessage);
            // The caption is the header's name.
            Assert.Equal("Wechselgeld je Kasse", evaluation.GetCaption());
            // The filter window opens.
            Assert.True(evaluation.OpenInfoFilt());
            var (_, felder, filter) = evaluation.GetFilterParameters();
            evaluation.CheckInternFilterWerte(filter, felder);
            var sql = evaluation.BuildSql();
            Assert.True(sql.elOk, sql.ecMessage);
            // The remaining steps run as the service runs them.
            evaluation.GruppenFilterSetzenUndSortieren();
            evaluation.GesammtSumme();
            evaluation.NurSummen(true, false);
            evaluation.AddExtraColumnsIfExist("", "", false);
            evaluation.LoggResults(sql);

            var rows = evaluation.GetInfoShow().fGetDataTable();
            var fields = evaluation.GetFields();
            // Feldname gives each field's column name in the result.
            var zeile = Assert.Single(rows.AsEnumerable(), r => Convert.ToInt32(r[fields[0].Feldname]) == kasse);
            Assert.Equal(50m, zeile.Field<decimal>(fields[1].Feldname));
            // No change money shows 0, not the field's 2 decimals.
            Assert.Equal(0m, Assert.Single(rows.AsEnumerable(), r => Convert.ToInt32(r[fields[0].Feldname]) == ohneWechselgeld).Field<decimal>(fields[1].Feldname));
            // Captions in column order.
            Assert.Equal(new[] { "Kasse", "Wechselgeld" }, fields.Select(f => f.IaKon1.Trim()));
        }

        [Fact]
        public void EvaluationFieldWithAnInternalFilterTakesTheValueGivenInTheFilterWindow()
        {
            Init();
            DDFactoryRead.CreateExeinit().InitializeGlobals();
            var kasse = Neu(100000, 2000000000);
            // Two protocols of one register, by two processors.
            foreach (var (wechselgeld, bearbeiter) in new[] { (50m, "Muster"), (75m, "Anders") })
                Schreiben("kassprot", ("kpknnummer", kasse), ("kpdatum", new DateTime(2024, 5, 3)), ("kpwechgeld", wechselgeld), ("kpbearb", bearbeiter));
            // A calculated field whose expression holds an internal filter on the processor, in braces.
            var tabelle = Neu(10000000, 2000000000);
            Sql("INSERT INTO itab (field_id, field_dbf, field_name, field_type, field_long) VALUES (@p0, 'kassprot', ' ', 'C', 'Kassenprotokoll')", tabelle);
            Sql("INSERT INTO itab (field_id, field_dbf, field_name, field_type, field_len, field_dec, field_long) VALUES (@p0, 'kassprot', 'kpknnummer', 'N', 10, 0, 'Kasse')", tabelle + 1);
            // The calculated field gives kpwechgeld only where kpbearb equals the value that
            // replaces {FILT_C1}, else 0.
            Sql("INSERT INTO itab (field_id, field_dbf, field_name, field_type, field_len, field_dec, field_long, field_expr) VALUES (@p0, 'kassprot', 'CALC', 'N', 15, 2, 'Wechselgeld von', @p1)",
                tabelle + 2, "CASE WHEN kpbearb = '{FILT_C1}' THEN kpwechgeld ELSE 0 END");
            var auswertung = Neu(100000, 2000000000);
            Sql("INSERT INTO iaheader (ihnr, ihfileid, ihname, ihbea, ihpublic, ihbeschr) VALUES (@p0, @p1, 'Wechselgeld eines Bearbeiters', 1, 1, '')", auswertung, tabelle);
            foreach (var (feld, spalte, name) in new[] { (tabelle + 1, 1, "Kasse"), (tabelle + 2, 2, "Wechselgeld") })
                Sql("INSERT INTO iadetail (ianr, iatyp, iakon1, iaid, iacol, iawidth, iaiddbf, iacalctyp) VALUES (@p0, 1, @p1, @p2, @p3, 10, @p4, 'N')",
                    auswertung, name, feld, spalte, tabelle);
            DsInfo.Itab = null;
            var evaluation = DDFactoryBf.CreateEvaluationClass();

            // BfService.GetEvalutation's steps; the filter window is confirmed with "Muster" for the internal filter,
            // which it hands on as InfofiltViewModel does.
            Assert.True(evaluation.Init(auswertung, false, 0).elOk);
            Assert.True(evaluation.OpenInfoFilt());
            var (_, felder, filter) = evaluation.GetFilterParameters();
            // Key 0 holds the value for the single internal filter found, named FILT_C1.
            fenvoBex.Global.InternFilterWerte.Value.Add(0, new EvaluationDataModel.InternFilterWerteModel
                { Index = Assert.Single(fenvoBex.Global.InternFilter.Value.Values).Index, Text = "FILT_C1", Name = "Muster" });
            // The filter value is applied before the SQL is built.
            evaluation.CheckInternFilterWerte(filter, felder);
            var sql = evaluation.BuildSql();
            Assert.True(sql.elOk, sql.ecMessage);

            var rows = evaluation.GetInfoShow().fGetDataTable().AsEnumerable();
            var fields = evaluation.GetFields();
            // For the register: the other processor's row gives 0 and the matching one 50.
            Assert.Equal(new[] { 0m, 50m }, rows.Where(r => Convert.ToInt32(r[fields[0].Feldname]) == kasse).Select(r => Convert.ToDecimal(r[fields[1].Feldname])).OrderBy(w => w));
        }

        [Fact]
        public void EvaluationTotalsTheGroupsOfItsSortFieldAndAllRows()
        {
            Init();
            DDFactoryRead.CreateExeinit().InitializeGlobals();
            var kasse = Neu(100000, 2000000000);
            // Two protocols with no processor.
            foreach (var tag in new[] { 3, 10 })
                Schreiben("kassprot", ("kpknnummer", kasse), ("kpdatum", new DateTime(2024, 5, tag)), ("kpwechgeld", 50m), ("kpclose", 1));
            // The third has a processor, which the fixed filter below excludes.
            Schreiben("kassprot", ("kpknnummer", kasse), ("kpdatum", new DateTime(2024, 5, 17)), ("kpwechgeld", 50m), ("kpclose", 1), ("kpbearb", "Muster"));
            // The register number sorts and groups; the closings (int) are summed, the change money counted.
            // Ids of 6 digits, as a formula names a field by its id of 4 or 6 digits.
            var tabelle = Neu(100000, 999990);
            // With tabelle at most 999990, the ids up to tabelle + 4 stay six digits long.
            Sql("INSERT INTO itab (field_id, field_dbf, field_name, field_type, field_long) VALUES (@p0, 'kassprot', ' ', 'C', 'Kassenprotokoll')", tabelle);
            Sql("INSERT INTO itab (field_id, field_dbf, field_name, field_type, field_len, field_dec, field_long) VALUES (@p0, 'kassprot', 'kpknnummer', 'N', 10, 0, 'Kasse')", tabelle + 1);
            Sql("INSERT INTO itab (field_id, field_dbf, field_name, field_type, field_len, field_dec, field_long) VALUES (@p0, 'kassprot', 'kpclose', 'N', 10, 0, 'Abschluesse')", tabelle + 2);
            Sql("INSERT INTO itab (field_id, field_dbf, field_name, field_type, field_len, field_dec, field_long) VALUES (@p0, 'kassprot', 'kpwechgeld', 'N', 15, 2, 'Wechselgeld')", tabelle + 3);
            var auswertung = Neu(100000, 2000000000);
            Sql("INSERT INTO iaheader (ihnr, ihfileid, ihname, ihbea, ihpublic, ihbeschr) VALUES (@p0, @p1, 'Abschluesse je Kasse', 1, 1, '')", auswertung, tabelle);
            // Each tuple is column, sort, group function, total function: column 1 sorts, column 2
            // has group function 1 and total 1, column 3 group function 4.
            foreach (var (spalte, sort, gruppe, gesamt) in new[] { (1, 1, 0, 0), (2, 0, 1, 1), (3, 0, 4, 0) })
                Sql("INSERT INTO iadetail (ianr, iatyp, iakon1, iaid, iacol, iawidth, iaiddbf, iacalctyp, iasort, iafunkgrup, iafunkges) VALUES (@p0, 1, '', @p1, @p2, 10, @p3, 'N', @p4, @p5, @p6)",
                    auswertung, tabelle + spalte, spalte, tabelle, sort, gruppe, gesamt);
            // A formula field: the change money times 2; its table's id stands at the same place in iakon3dbf.
            Sql("INSERT INTO iadetail (ianr, iatyp, iakon1, iaid, iacol, iawidth, iaiddbf, iacalctyp, iadec, iakon3, iakon3dbf) VALUES (@p0, 1, 'Doppelt', 7, 4, 10, 0, 'N', 2, @p1, @p2)",
                auswertung, $"#{tabelle + 3}*2", $"#{tabelle}*2");
            // A fixed filter "processor not Muster" on a field whose expression asks EXISTS of the value given.
            Sql("INSERT INTO itab (field_id, field_dbf, field_name, field_type, field_len, field_long, field_expr) VALUES (@p0, 'kassprot', 'CALC_BEARB', 'C', 20, 'Bearbeiter', @p1)",
                tabelle + 4, "EXISTS (SELECT * FROM kassprot k2 WHERE k2.xsatzid = kassprot.xsatzid AND k2.kpbearb = [FILTER_EXIST])");
            // A filter row (type 2) on CALC_BEARB with operator 2 and the processor's name as
            // constant.
            Sql("INSERT INTO iadetail (ianr, iatyp, iakon1, iaid, iaiddbf, iaoperator, iakonst) VALUES (@p0, 2, 'Muster', @p1, @p2, 2, 1)", auswertung, tabelle + 4, tabelle);
            DsInfo.Itab = null;
            var evaluation = DDFactoryBf.CreateEvaluationClass();

            // BfService.GetEvalutation's steps, with the group totals.
            try
            {
                Assert.True(evaluation.Init(auswertung, false, 0).elOk);
                evaluation.OpenInfoFilt();
                var (_, felder, filter) = evaluation.GetFilterParameters();
                evaluation.CheckInternFilterWerte(filter, felder);
                var sql = evaluation.BuildSql();
                Assert.True(sql.elOk, sql.ecMessage);
                // Totals are switched off, the groups set and sorted, the grand total taken, then
                // totals switched on.
                evaluation.NurSummen(false, false);
                evaluation.GruppenFilterSetzenUndSortieren();
                evaluation.GesammtSumme();
                evaluation.NurSummen(true, false);
            }
            finally
            {
                // The totals stay set for the session; the test above skips the step that sets them anew.
                DsInfo.GesSummen = null;
            }
            var rows = evaluation.GetInfoShow().fGetDataTable().AsEnumerable();
            var fields = evaluation.GetFields();
            // The group row (_rc_ctrl 2) of this register.
            var summe = Assert.Single(rows, r => r.Field<string>("_rc_ctrl") == "2" && Convert.ToInt32(r[fields[0].Feldname]) == kasse);
            // Closings summed 1 + 1 = 2 and change money counted 2; the excluded third row is in
            // neither.
            Assert.Equal("2:2", $"{summe[fields[1].Feldname]}:{summe[fields[2].Feldname]:0}");
            // One grand-total row (3).
            Assert.Single(rows, r => r.Field<string>("_rc_ctrl") == "3");
            // Two detail rows (1), each with 50 and the formula's 50 × 2 = 100.
            Assert.Equal("50:100 50:100", string.Join(" ", rows.Where(r => r.Field<string>("_rc_ctrl") == "1" && Convert.ToInt32(r[fields[0].Feldname]) == kasse).Select(r => $"{r[fields[2].Feldname]:0}:{r[fields[3].Feldname]:0}")));
        }

        #endregion

        #region help desk

        [Fact]
        public void TicketWrittenIsListedWithTheOpenTicketsOfItsCustomer()
        {
            // Right 97 lets the user edit the processors.
            Init(("_vbkenn", "97", "1"));
            // Processors 1 for the ticket's processor and leader.
            Bearbeiter();
            var kunde = Kunde("Muster GmbH");
            var nummer = Neu(100000, 2000000000);
            // A ticket with history 0, written by the hdmain writer with workstation, date, time,
            // customer, processor and leader 1.
            Schreiben("hdmain", ("hdnummer", nummer), ("hdhist", 0), ("hdtitel", "Drucker druckt nicht"), ("hdtext1", "Seit heute früh"),
                ("hdwsname", DDdspath._dWorkStation), ("hdwsdatum", DateTime.Today), ("hdwszeit", "0930"), ("hdkdmankey", DDman.nKunden),
                ("hdkdnummer", kunde), ("hdwbnummer", 1), ("hdleiter", 1));

            // The list takes the customer number as a string.
            var liste = DDFactoryReadSelect.CreateReadSelect("lihd").fSelectRows(kunde.ToString());

            Assert.True(liste.elOk, liste.ecMessage);
            var ticket = Assert.Single(liste.fGetDataTable().AsEnumerable());
            Assert.Equal(nummer, ticket.Field<int>("hdnummer"));
            Assert.Equal("Drucker druckt nicht", ticket.Field<string>("hdtitel").Trim());
            Assert.Equal(DateTime.Today, ticket.Field<DateTime>("hdwsdatum"));

            // The ticket, never read yet (no hdgelesen), saved again with a new title.
            var read = DDFactoryRead.CreateRead("hdmain");
            // Number plus history 0.
            var key = new DDprimKey("hdnummer", nummer, "hdhist", 0);
            var stored = Assert.Single(read.fSelectRow(key).fGetDataTable().AsEnumerable());
            stored["hdtitel"] = "Drucker druckt wieder";
            // The changed row goes through the writer under its key.
            var updated = DDFactoryWrite.CreateWrite("hdmain").fUpdate(key, stored);
            Assert.True(updated.elOk, updated.ecMessage);
            Assert.Equal("Drucker druckt wieder", Assert.Single(read.fSelectRow(key).fGetDataTable().AsEnumerable()).Field<string>("hdtitel").Trim());
        }

        [Fact]
        public void OpenTicketIsListedOnceWithItsLeaderFromTheProcessorsSet()
        {
            Init();
            // A new customer, leader number and ticket.
            int kunde = Kunde("Muster GmbH"), leiter = Neu(), nummer = Neu(100000, 2000000000);
            // The leader's number also exists in another set of processors.
            Sql("INSERT INTO kobea (kobnummer, kobmankey, kobname) VALUES (@p0, @p1, 'Eigener'), (@p0, @p2, 'Fremder')", leiter, DDman.nBearbeiter, DDman.nBearbeiter + 1);
            // The ticket's leader is that number.
            Sql("INSERT INTO hdmain (hdnummer, hdhist, hdtitel, hdkdmankey, hdkdnummer, hdleiter) VALUES (@p0, 0, 'Drucker', @p1, @p2, @p3)", nummer, DDman.nKunden, kunde, leiter);

            var liste = DDFactoryReadSelect.CreateReadSelect("lihd").fSelectRows(kunde.ToString());

            Assert.True(liste.elOk, liste.ecMessage);
            // One row, with the name from the client's own processor set.
            Assert.Equal("Eigener", Assert.Single(liste.fGetDataTable().AsEnumerable()).Field<string>("kobname").Trim());
        }

        [Fact]
        public void ReminderWrittenIsDeletedWithItsHistoryKept()
        {
            Init();
            // A new number as text, the reminder's key.
            var kunde = Neu(100000, 2000000000).ToString();
            // Saved under type KD for that number.
            var gespeichert = Wiedervorlage.Speichern(1, "KD", kunde, "", "Rückruf", "wegen Angebot", 0, "Frau Muster", "0123", "Muster GmbH");
            Assert.True(gespeichert.elOk, gespeichert.ecMessage);
            // Its id, found by the number.
            var wvid = Sql("SELECT wvid FROM wvor WHERE wvnummer = @p0", kunde).Rows.Cast<DataRow>().Single().Field<int>("wvid");
            // The global the form sets for the current reminder; the delete works on it.
            fenvoBex.Global.Wvor = new Lazy<WiedervorlageParameter>(() => new WiedervorlageParameter { Art = "KD", StammNr = kunde, Recno = wvid });

            var result = global::dnView.Services.BfService.Wvor_Loeschen(true);

            Assert.True(result.elOk, result.ecMessage);
            // The row is gone from wvor.
            Assert.Equal(0, Sql("SELECT wvid FROM wvor WHERE wvid = @p0", wvid).Rows.Count);
            // A copy stays in xwvor under the same id.
            var historie = Sql("SELECT wvhinweis, wvansprech FROM xwvor WHERE wvid = @p0", wvid).Rows.Cast<DataRow>().Single();
            Assert.Equal("Rückruf", historie.Field<string>("wvhinweis").Trim());
            Assert.Equal("Frau Muster", historie.Field<string>("wvansprech").Trim());
        }

        [Fact]
        public void RepeatingReminderMovesOnInsteadOfBeingDeleted()
        {
            Init();
            var kunde = Neu(100000, 2000000000).ToString();
            Assert.True(Wiedervorlage.Speichern(1, "KD", kunde, "", "Wartung", "", 0, "", "", "Muster GmbH").elOk);
            // Its id.
            var wvid = Sql("SELECT wvid FROM wvor WHERE wvnummer = @p0", kunde).Rows.Cast<DataRow>().Single().Field<int>("wvid");
            // Every third day.
            Sql("UPDATE wvor SET wvpertag = 3 WHERE wvid = @p0", wvid);
            // Set as the current reminder.
            fenvoBex.Global.Wvor = new Lazy<WiedervorlageParameter>(() => new WiedervorlageParameter { Art = "KD", StammNr = kunde, Recno = wvid });

            var result = global::dnView.Services.BfService.Wvor_Loeschen(true);

            Assert.True(result.elOk, result.ecMessage);
            // With a three-day repeat the date moves to today + 3 and the row stays.
            Assert.Equal(DateTime.Today.AddDays(3), Sql("SELECT wvam FROM wvor WHERE wvid = @p0", wvid).Rows.Cast<DataRow>().Single().Field<DateTime>("wvam"));

            // Every week on Mondays: a Wednesday a week or more ahead moves to the Monday after it.
            var mittwoch = DateTime.Today.AddDays(7 + ((int)DayOfWeek.Wednesday - (int)DateTime.Today.DayOfWeek + 7) % 7);
            // Today a Friday gives (3 − 5 + 7) % 7 = 5 days to Wednesday, plus 7 makes 12; a
            // Wednesday gives 0 + 7.
            Sql("UPDATE wvor SET wvpertag = 0, wvperwoche = 1, wvmo = 1, wvam = @p1 WHERE wvid = @p0", wvid, mittwoch);
            Assert.True(global::dnView.Services.BfService.Wvor_Loeschen(true).elOk);
            // The Monday after is that Wednesday + 5.
            Assert.Equal(mittwoch.AddDays(5), Sql("SELECT wvam FROM wvor WHERE wvid = @p0", wvid).Rows.Cast<DataRow>().Single().Field<DateTime>("wvam"));
        }

        /// <summary>
        /// An article kept without stock whose serial number came in by a goods receipt: its own-stock
        /// row (eigbest) as the form checks a new one, which writes it and takes the number out.
        /// </summary>
        private static (DataRow row, IDDWrite write) EigenbestandZeile(int idNr, string seriennr)
        {
            // The writer of eigbest.
            var write = DDFactoryWrite.CreateWrite("eigbest");
            // Quantity 1 at 80 in store HL for processor 1, with the serial number given.
            var row = NeueZeile("eigbest", ("ebdatum", DateTime.Today), ("ebidnr", idNr), ("ebmenge", 1m), ("ebekpreis", 80m), ("ebbeakz", 1), ("eblager", "HL"),
                ("ebseriennr", seriennr), ("ebwszeit", "1000"));
            // The article columns the check reads are added only when missing, since adding a
            // column name twice would throw.
            foreach (var (name, type) in new[] { ("artyp", typeof(string)), ("arsernr", typeof(int)), ("archargen", typeof(int)), ("aridnr", typeof(int)) })
                if (!row.Table.Columns.Contains(name))
                    row.Table.Columns.Add(name, type);
            // Type A with serial numbers and no batches; tests change these before the check.
            row["artyp"] = "A";
            row["arsernr"] = 1;
            row["archargen"] = 0;
            row["aridnr"] = idNr;
            // The form's list of stored rows, where inventory numbers are looked up.
            var view = new DataTable();
            view.Columns.Add("ebinvnr", typeof(string));
            // Flags the check reads from the table; ViewTabelle holds the list.
            row.Table.ExtendedProperties["lSammelabwicklung"] = false;
            row.Table.ExtendedProperties["lMeldungFrage"] = false;
            row.Table.ExtendedProperties["lLagerortEingabeErforderlich"] = false;
            row.Table.ExtendedProperties["ViewTabelle"] = view;
            return (row, write);
        }

        [Fact]
        public void SerialNumberInStockIsAssignedToOwnStockOnce()
        {
            // Setting 1317: own stock of serial-number articles needs the number.
            Init(("_ve", "1317", "1"), ("_vbkenn", "97", "1"));
            Bearbeiter();
            // A new serial number.
            var seriennr = "SN-" + Neu(100000, 2000000000);
            // An article kept without stock (arohnebest 1).
            var idNr = Convert.ToInt32(Sql("INSERT INTO ael (armankey, aranummer, arben, artyp, arohnebest, armwstsatz) VALUES (@p0, @p1, 'Bohrmaschine', 'A', 1, 1); "
                + "SELECT CAST(SCOPE_IDENTITY() AS int) AS id", DDman.nAel, seriennr).Rows[0]["id"]);
            // Stock 1 at 80 in HL.
            Sql("INSERT INTO aellager (mlidnr, mlmankey, mllager, mlbestand, mlekpreis) VALUES (@p0, @p1, 'HL', 1, 80)", idNr, DDman.nAktiverMandant);
            // The goods receipt that brought the number in.
            Sql("INSERT INTO serien (seaus, sesernr, seidnr, sechargen, seserac, sebeltyp, sebelnr, sedatum, selager, semankey, sestorno) "
                + "VALUES (0, @p0, @p1, 0, 1, 'W', 1, @p2, 'HL', @p3, ' ')", seriennr, idNr, DateTime.Today.AddDays(-7), DDman.nAktiverMandant);

            var (row, write) = EigenbestandZeile(idNr, seriennr);
            // The check writes the row and draws its document number.
            var result = write.fRowPruefen(row);

            Assert.True(result.elOk, result.ecMessage + " " + string.Join(", ", row.GetColumnsInError().Select(c => c.ColumnName + ": " + row.GetColumnError(c))));
            Assert.True(row.Field<int>("ebbelnr") > 0);
            // The receipt row and a second, out row (seaus) naming the own-stock row's id.
            var serien = Sql("SELECT seaus, sebeltyp, sebelid FROM serien WHERE sesernr = @p0 AND seidnr = @p1 ORDER BY seserid", seriennr, idNr);
            Assert.Equal(2, serien.Rows.Count);
            Assert.True(serien.Rows[1].Field<bool>("seaus"));
            Assert.Equal(row.Field<int>("ebsatzid"), serien.Rows[1].Field<int>("sebelid"));
            // Taken out once, the number is no longer there for the next own-stock row.
            Assert.Equal(Resources._t0316_sernr_aus_erfasst, global::dnView.Services.SerienVerwService.Pruefen_Sesernr(1, 1, 0, seriennr, idNr, "HL"));
            // A second row with the same number.
            var (zweite, write2) = EigenbestandZeile(idNr, seriennr);
            Assert.False(write2.fRowPruefen(zweite).elOk);
            // Its error on ebseriennr ends with the message in parentheses.
            Assert.EndsWith($"({mellaVio.Properties.Resources._t0316_sernr_aus_erfasst})", zweite.GetColumnError("ebseriennr"));
        }

        [Fact]
        public void OwnStockOfASetArticleInCollectiveHandlingWritesItsStockVoucher()
        {
            Init(("_vbkenn", "97", "1"));
            Bearbeiter();
            // A set article with stock 5.
            var idNr = Convert.ToInt32(Sql("INSERT INTO ael (armankey, aranummer, arben, artyp, arohnebest, armwstsatz) VALUES (@p0, @p1, 'Werkzeugset', 'L', 0, 1); "
                + "SELECT CAST(SCOPE_IDENTITY() AS int) AS id", DDman.nAel, "SET-" + Neu()).Rows[0]["id"]);
            Sql("INSERT INTO aellager (mlidnr, mlmankey, mllager, mlbestand, mlekpreis) VALUES (@p0, @p1, 'HL', 5, 70)", idNr, DDman.nAktiverMandant);
            // No serial number; type L in collective handling with the question flag on.
            var (row, write) = EigenbestandZeile(idNr, "");
            row["artyp"] = "L";
            row.Table.ExtendedProperties["lSammelabwicklung"] = true;
            row.Table.ExtendedProperties["lMeldungFrage"] = true;

            var result = write.fRowPruefen(row);

            Assert.True(result.elOk, result.ecMessage + " " + string.Join(", ", row.GetColumnsInError().Select(c => c.ColumnName + ": " + row.GetColumnError(c))));
            // The stock voucher of type E for the article.
            var beleg = Sql("SELECT akbelnr, apidnr, apstueck, apubelnr FROM lagerk INNER JOIN lagerp ON apbelid = akbelid WHERE akbeltyp = 'E' AND apidnr = @p0", idNr).Rows.Cast<DataRow>().Single();
            Assert.True(beleg.Field<int>("akbelnr") > 0);
            Assert.Equal(1m, beleg.Field<decimal>("apstueck"));
            // Its apubelnr is the own-stock row's document number.
            Assert.Equal(row.Field<int>("ebbelnr"), beleg.Field<int>("apubelnr"));
        }

        [Fact]
        public void OwnStockRowWithANewInventoryNumberIsWrittenAndSavedWhenTypedAgain()
        {
            Init(("_vbkenn", "97", "1"));
            Bearbeiter();
            var idNr = Convert.ToInt32(Sql("INSERT INTO ael (armankey, aranummer, arben, artyp, arohnebest, armwstsatz) VALUES (@p0, @p1, 'Leiter', 'A', 1, 1); "
                + "SELECT CAST(SCOPE_IDENTITY() AS int) AS id", DDman.nAel, "INV-" + Neu()).Rows[0]["id"]);
            Sql("INSERT INTO aellager (mlidnr, mlmankey, mllager, mlbestand, mlekpreis) VALUES (@p0, @p1, 'HL', 1, 80)", idNr, DDman.nAktiverMandant);
            var (row, write) = EigenbestandZeile(idNr, "");
            // No serial number.
            row["arsernr"] = 0;
            // An inventory number of its own.
            row["ebinvnr"] = "INV-" + idNr;
            // A new row with a number not yet taken is written.
            var neu = write.fRowPruefen(row);
            Assert.True(neu.elOk, neu.ecMessage + " " + string.Join(", ", row.GetColumnsInError().Select(c => c.ColumnName + ": " + row.GetColumnError(c))));
            // The number is stored.
            Assert.Equal("INV-" + idNr, ((string)Wert("SELECT ebinvnr FROM eigbest WHERE ebsatzid = @p0", row.Field<int>("ebsatzid"))).Trim());
            // The form lists the stored row; the user types its number in again and changes the note.
            ((DataTable)row.Table.ExtendedProperties["ViewTabelle"]).Rows.Add("INV-" + idNr);
            // The row becomes unchanged, so the edits below change a stored row.
            row.AcceptChanges();
            // The same number typed again.
            row["ebinvnr"] = string.Concat("INV-", idNr);
            row["ebnotizen"] = "Lager 2";

            var result = write.fRowPruefen(row);

            Assert.True(result.elOk, result.ecMessage + " " + string.Join(", ", row.GetColumnsInError().Select(c => c.ColumnName + ": " + row.GetColumnError(c))));
            // The note is saved.
            Assert.Equal("Lager 2", ((string)Wert("SELECT ebnotizen FROM eigbest WHERE ebsatzid = @p0", row.Field<int>("ebsatzid"))).Trim());
        }

        [Fact]
        public void OwnStockRowForMoreThanTheStockIsRefusedAlsoForAPartQuantity()
        {
            Init(("_vbkenn", "97", "1"));
            Bearbeiter();
            var idNr = Convert.ToInt32(Sql("INSERT INTO ael (armankey, aranummer, arben, artyp, arohnebest, armwstsatz) VALUES (@p0, @p1, 'Kabel', 'A', 0, 1); "
                + "SELECT CAST(SCOPE_IDENTITY() AS int) AS id", DDman.nAel, "KAB-" + Neu()).Rows[0]["id"]);
            // Stock 2.
            Sql("INSERT INTO aellager (mlidnr, mlmankey, mllager, mlbestand, mlekpreis) VALUES (@p0, @p1, 'HL', 2, 80)", idNr, DDman.nAktiverMandant);
            // 2.5 metres of the 2 in stock.
            var (row, write) = EigenbestandZeile(idNr, "");
            row["arsernr"] = 0;
            // 2.5 of a stock of 2.
            row["ebmenge"] = 2.5m;

            var result = write.fRowPruefen(row);

            Assert.False(result.elOk);
            Assert.EndsWith($"({Resources._t0080_1_kein_ausreichender_bestand})", row.GetColumnError("ebmenge"));
            // Wert gives null, no row is written.
            Assert.Null(Wert("SELECT ebsatzid FROM eigbest WHERE ebidnr = @p0", idNr));
        }

        [Fact]
        public void OwnStockRowIsNotWrittenWhenItsDocumentNumberCannotBeDrawn()
        {
            // A branch of its own with numbers of its own, whose own-stock numbers (EIB) are used up.
            var filiale = NeuerKey("F", 10);
            // Example settings with the branch, its own numbering on and right 97 added.
            AppGlob.Instance.VfpDotNetXmlInit(Beispiel().Replace("<_FIL.CFILIALE><", $"<_FIL.CFILIALE>{filiale}<").Replace("<_FIL.LFILEIGLFDNR>.F.<", "<_FIL.LFILEIGLFDNR>.T.<")
                .Replace("</_vbkenn>", "<_vbkenn.97>1</_vbkenn.97></_vbkenn>"));
            Bearbeiter();
            // The branch's EIB counter starts at 999999997.
            Sql("INSERT INTO velfdnum (nrmankey, nrkey, nrfil, nrnum) VALUES (@p0, 'EIB', @p1, 999999997)", DDman.nAktiverMandant, filiale);
            var idNr = Convert.ToInt32(Sql("INSERT INTO ael (armankey, aranummer, arben, artyp, arohnebest, armwstsatz) VALUES (@p0, @p1, 'Leiter', 'A', 1, 1); "
                + "SELECT CAST(SCOPE_IDENTITY() AS int) AS id", DDman.nAel, "EIB-" + Neu()).Rows[0]["id"]);
            Sql("INSERT INTO aellager (mlidnr, mlmankey, mllager, mlbestand, mlekpreis) VALUES (@p0, @p1, 'HL', 1, 80)", idNr, DDman.nAktiverMandant);
            var (row, write) = EigenbestandZeile(idNr, "");
            row["arsernr"] = 0;

            var result = write.fRowPruefen(row);

            Assert.False(result.elOk);
            // The error on ebbelnr ends with the limit message.
            Assert.EndsWith($"({Resources._t0035_1_die_hoechste_laufende_nr_ist_erreicht})", row.GetColumnError("ebbelnr"));
            Assert.Null(Wert("SELECT ebsatzid FROM eigbest WHERE ebidnr = @p0", idNr));
        }

        #endregion

        #region purchase cost overview

        [Fact]
        public void PurchaseCostOverviewGivesTheColumnsItsFormShows()
        {
            Init();
            // An article with an empty group, not archived.
            var idNr = Convert.ToInt32(Wert("INSERT INTO ael (armankey, aranummer, arben, artyp, argruppe, ararchiv) VALUES (@p0, @p1, 'Kabeltrommel', 'A', ' ', 0); "
                + "SELECT CAST(SCOPE_IDENTITY() AS int)", DDman.nAel, "EKK-" + Neu()));
            // Stock 4 in store ''.
            Sql("INSERT INTO aellager (mlidnr, mlmankey, mllager, mlbestand) VALUES (@p0, @p1, '', 4)", idNr, DDman.nAktiverMandant);
            // Reference purchase price 100.
            Sql("INSERT INTO aelek (aeidnr, aemankey, aeekpreis) VALUES (@p0, @p1, 100)", idNr, DDman.nAktiverMandant);
            // Bought at 100 plus 10 % customs and 5 % freight: 15 above the reference price.
            Sql("INSERT INTO aellief (alidnr, allnummer, almankey, alekpreis, alwaehrung, alzollproz, alfrachtpr) VALUES (@p0, 1, @p1, 100, @p2, 10, 5)",
                idNr, DDman.nLief, DDve._ve006Waehrungskuerzel);

            var list = DDFactoryReadSelect.CreateReadSelect("ekkouebers").fSelectRows(new Dictionary<string, object>());

            Assert.True(list.elOk, list.ecMessage);
            var row = list.fGetDataTable().AsEnumerable().Single(r => Convert.ToInt32(r["aridnr"]) == idNr);
            // The columns of EkkouebersViewModel.
            Assert.Equal(4m, row["sumbestand"]);
            // 10 % customs and 5 % freight on 100 give 15 per piece, 15 % of the reference price,
            // and 4 × 15 = 60 over the stock.
            Assert.Equal(15m, row["zollfracht"]);
            Assert.Equal(15m, row["zollfrproz"]);
            Assert.Equal(60m, row["sumzollfr"]);
            Assert.Equal("", row["arkzselekt"]);
            // The combined column ends with the article number.
            Assert.EndsWith(row.Field<string>("aranummer"), row.Field<string>("xArtypAranummer"));
        }

        #endregion

        #region invoice export

        [Theory]
        [InlineData(0, false)]  // no invoice-address row: no address, nothing to export
        [InlineData(1, true)]   // an invoice-address row with print settings of its own, the address in the customer's third set
        public void InvoiceExportFindsTheMailAddressOfTheCustomer(int anschrift, bool ok)
        {
            Init();
            var kunde = Kunde("Export " + Neu());
            // The customer's third print set: type 6, form 3 and an address.
            Sql("UPDATE kunden SET kddr3art = 6, kddr3form = 3, kddr3adr = 'rechnung@example.com' WHERE kdnummer = @p0", kunde);
            // Further address 1 with its own print settings.
            Sql("INSERT INTO kundenan (krnummer, krlfdnr, krmankey, krdreigene) VALUES (@p0, 1, @p1, 1)", kunde, DDman.nKunden);
            // The invoice names further address 0 or 1 in bsranummer.
            int belnr = Neu(), belid = Convert.ToInt32(Wert("INSERT INTO rechkk (bsbeltyp, bsbelnr, bskundennr, bskdmankey, bsranummer) VALUES ('R', @p0, @p1, @p2, @p3); SELECT CAST(SCOPE_IDENTITY() AS int)",
                belnr, kunde, DDman.nKunden, anschrift));

            var result = DDFactoryBf.CreateEmention_Export_AllelionClass().InitExportBeleg(belid);

            Assert.Equal(ok, result.elOk);
            // On success the extra text is R plus the invoice number, else empty.
            Assert.Equal(ok ? "R" + belnr : "", result.ecZusatzText);
        }

        #endregion

        #region shipment tracking

        [Fact]
        public void TrackingLinkOfACarrierFromTheCarrierTableCarriesTheParcelNumber()
        {
            Init();
            var carrier = NeuerKey("K", 10);
            // The carrier's link holds a run of X where the parcel number goes; xxpaknr is 1.
            Sql("INSERT INTO vstabxxx (xxnr, xxverskdnr, xxurl, xxpaknr) VALUES (@p0, @p1, 'https://paket.example/XXXXXXXXXX', 1)", Neu(), carrier);
            // The row of a shipment as the inform forms hand it to the tracking button.
            var sendung = new DataTable();
            // String columns for parcel, carrier and number code, and an int udnummer.
            foreach (var spalte in new[] { "udpaketnr", "udcarrier", "udnrkenn" })
                sendung.Columns.Add(spalte);
            sendung.Columns.Add("udnummer", typeof(int));
            var tracking = DDFactoryBf.CreateTrackingSendungClass();
            tracking.InitTracking(sendung.Rows.Add("P4711", carrier, "", 0));

            // The run of X is replaced by the parcel number.
            Assert.Equal("https://paket.example/P4711", tracking.Get_UrlText().ecString);
        }

        #endregion

        #region customer portal access

        [Fact]
        public void PortalUserAndPasswordAreSavedEncryptedAndReadBack()
        {
            Init();
            var kunde = Neu();
            // As VekundpoidViewModel loads a customer without a row: a new row of the read's table,
            // added and accepted, then the user and password typed.
            var free = DDFactoryFree.Create("vekundpoid");
            // Mode 11 for a customer with no row yet, so the table is empty.
            var table = free.fSelect("11", kunde.ToString()).fGetDataTable();
            var row = table.NewRow();
            table.Rows.Add(row);
            // AcceptChanges marks the added row unchanged, so the typed values make it modified.
            table.AcceptChanges();
            row["xbenutzer"] = "Benutzer";
            row["xkennwort"] = "Geheim";

            var result = free.fSpeichern("11", row);

            Assert.True(result.elOk, result.ecMessage);
            // Stored encrypted, not as the plain text.
            var gespeichert = Assert.IsType<byte[]>(Wert("SELECT kupkennwort FROM kundpoid WHERE kupkdnummer = @p0", kunde));
            // Read as UTF-8, the bytes do not contain the plain password.
            Assert.DoesNotContain("Geheim", System.Text.Encoding.UTF8.GetString(gespeichert));
            // A fresh read returns both values in plain text.
            var gelesen = DDFactoryFree.Create("vekundpoid").fSelect("11", kunde.ToString()).fGetTopOne();
            Assert.Equal("Benutzer", gelesen["xbenutzer"]);
            Assert.Equal("Geheim", gelesen["xkennwort"]);
        }

        #endregion

        #region approval contacts

        [Fact]
        public void ContactOfANewAddressIsListedForApproval()
        {
            Init();
            // A new address as the master-data writer saves it, with its first contact (palfdnr 1).
            var adresse = DDFactoryRead.CreateRead("adressen").fSelectLeer().fGetDataTable().Rows.Add();
            // Only the name is set.
            adresse["adname2"] = "Freigabe GmbH";
            // Same steps as a master-data save: connect, begin, insert, commit, disconnect.
            var tran = new BfSqlWrite("oTran");
            Assert.True(tran.bConnect().elOk);
            Assert.True(tran.bTranBegin().elOk);
            var adnummer = ((global::pelveRel.DDWrite.DDWTab.DDWadressen)DDFactoryWrite.CreateWrite("adressen")).fInsertAdressStammUndGetIdentity(tran, adresse);
            Assert.True(adnummer.enIntValue > 0, adnummer.ecMessage);
            Assert.True(tran.bTranCommit().elOk);
            tran.bDisConnect();
            var kunde = Neu();
            Sql("INSERT INTO kunden (kdnummer, kdmankey, kdadnummer) VALUES (@p0, @p1, @p2)", kunde, DDman.nKunden, adnummer.enIntValue);

            var liste = DDFactoryReadSelect.CreateReadSelect("lifreigabeap").fSelectRows(kunde.ToString(), "");

            Assert.True(liste.elOk, liste.ecMessage);
            var kontakt = Assert.Single(liste.fGetDataTable().AsEnumerable());
            // KD marks a customer's contact.
            Assert.Equal("KD", kontakt.Field<string>("xTyp"));
            Assert.Equal(adnummer.enIntValue, kontakt.Field<int>("panummer"));
            Assert.Equal(1, kontakt.Field<int>("palfdnr"));
        }

        #endregion

        #region representatives

        [Fact]
        public void RepresentativeListShowsAWrittenRepresentativeWithItsArchiveFlagFlipped()
        {
            // Right 97 lets the user edit the processors.
            Init(("_vbkenn", "97", "1"));
            // A four-digit number.
            var nummer = Neu(1000, 9999);
            // Written with kobarchiv at NeueZeile's 0.
            Schreiben("kobea", ("kobnummer", nummer), ("kobname", "Vertreter " + nummer));

            // The list form livert reads with its two empty filter values.
            var list = DDFactoryReadSelect.CreateReadSelect("livert").fSelectRows("", "");

            Assert.True(list.elOk, list.ecMessage);
            var found = Assert.Single(list.fGetDataTable().AsEnumerable(), r => r.Field<int>("kobnummer") == nummer);
            // Stored 0, listed as 1.
            Assert.Equal(1, found.Field<int>("kobarchiv"));
        }

        #endregion
    }
}
