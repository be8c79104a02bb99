/*
 * Runs the program's data jobs for table forms, lists, searches and presets against a live SQL
 * Server database, through the same factories the forms use, and checks the rows that come back or
 * are stored. Keys come from NeueNummer, which adds a counter shared by all tests of the class to
 * a base fixed once per process from the start time, so rows of one test or run stay apart from
 * the rest. Helpers build what a test needs first: addresses and customers go through the
 * program's writers, while rows that no writer stores as the reads need them go through the
 * parameterised Sql and Wert of Daten. Each test instance runs Settings.Init in its constructor,
 * and some tests call it again with extra entries before they create their readers and writers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using fenvoBex.Models;
using garraTro.Enums.Mention;
using global::pelveRel;
using global::pelveRel.DDFactory;
using global::pelveRel.DDWrite.DDWTab;
using global::pelveRel.DorteRex.DDRTab;
using Xunit;
using static Enterprise.Tests.pelveRel.Daten;

namespace Enterprise.Tests.pelveRel
{
    /// <summary>
    /// Data jobs on the SQL Server stand-in (127.0.0.1:1433, database mention with the schema of
    /// pelveRel/sql/schema.sql): a table form's rows and save, a list, a search and the presets,
    /// called through the factories as the forms call them. Every test writes its own rows under
    /// keys of its own, so the tests can share the database with other runs.
    /// </summary>
    [Collection("AppGlob")]
    [Trait("Category", "DataJob")]
    public class DataJobTestsA
    {
        /// <summary>
        /// Computed once per process: the seconds of UtcNow modulo 10,000,000 are multiplied by 10
        /// and added to 600,000,000, so a run starting at second count ...1234567 gets the base
        /// 612,345,670; the highest base, 699,999,990, stays far below int.MaxValue even after many
        /// counter steps.
        /// </summary>
        private static readonly int Basis = 600_000_000 + (int)(DateTime.UtcNow.Ticks / TimeSpan.TicksPerSecond % 10_000_000) * 10;
        /// <summary>
        /// The running part of every key, added to Basis; it is static, so all tests of the class
        /// in one process draw from the same counter.
        /// </summary>
        private static int _lfd;

        /// <summary>
        /// xUnit builds a new instance for each test, so Settings.Init runs afresh before every
        /// test, before any test calls it again with entries of its own.
        /// </summary>
        public DataJobTestsA() => Settings.Init();

        /// <summary>
        /// Interlocked.Increment keeps the numbers distinct when tests call this at the same time;
        /// the first call gives Basis + 1, the next Basis + 2.
        /// </summary>
        private static int NeueNummer() => Basis + Interlocked.Increment(ref _lfd);

        /// <summary>
        /// An address as the master-data writer stores one (DDWadressen in the caller's
        /// transaction, with its category and contact rows); gives the new adnummer.
        /// </summary>
        private static int AdresseAnlegen(string name2)
        {
            // The empty select yields a table with the columns of adressen, so the added row has
            // every column the writer reads; only name, street, country code, postcode and place
            // are filled here.
            var table = DDFactoryRead.CreateRead("adressen").fSelectLeer().fGetDataTable();
            var row = table.Rows.Add();
            row["adname1"] = "Firma";
            row["adname2"] = name2;
            row["adstrasse"] = "Hauptstr. 1";
            row["adlandkz"] = "D";
            row["adplz"] = "12345";
            row["adort"] = "Musterstadt";

            // The insert runs in a transaction on a connection of its own, in the order connect,
            // begin, insert, commit, disconnect; the address is kept only by the commit, and the
            // transaction cannot begin before the connection is open.
            var tran = new BfSqlWrite("oTran");
            Assert.True(tran.bConnect().elOk);
            Assert.True(tran.bTranBegin().elOk);
            // The cast is needed because the insert that returns the new adnummer is a member of
            // DDWadressen, not of the interface the factory returns; the new identity comes back
            // in enIntValue.
            var adnummer = ((DDWadressen)DDFactoryWrite.CreateWrite("adressen")).fInsertAdressStammUndGetIdentity(tran, row);
            // A number of 0 or less means the insert failed, and ecMessage then carries the reason
            // into the assertion message.
            Assert.True(adnummer.enIntValue > 0, adnummer.ecMessage);
            Assert.True(tran.bTranCommit().elOk);
            tran.bDisConnect();
            // The identity is the adnummer the customer row points at through kdadnummer.
            return adnummer.enIntValue;
        }

        /// <summary>A customer on that address, written by the kunden writer's own save.</summary>
        private static void KundeAnlegen(int kdnummer, int adnummer)
        {
            // One read serves twice: its empty table shapes the new row, and fRowToPrimKey below
            // derives the key from that row.
            var read = DDFactoryRead.CreateRead("kunden");
            var table = read.fSelectLeer().fGetDataTable();
            var row = table.Rows.Add();
            row["kdnummer"] = kdnummer;
            // The client key for customers; the customer form's reads keep to it, as the all-rows
            // assertion in the first test checks.
            row["kdmankey"] = ExeStart.DDman.nKunden;
            row["kdadnummer"] = adnummer;
            row["kdbnummer"] = 1;
            row["kdbem"] = "Stammkunde";

            // kdnummer is new, so the key is not found and the writer inserts; called again with
            // the same number it would update the stored row instead.
            var result = DDFactoryWrite.CreateWrite("kunden").fIfExistsUpdateElseInsert(read.fRowToPrimKey(row), row);
            // The message of a refused save is shown when the assertion fails.
            Assert.True(result.elOk, result.ecMessage);
        }

        // Rows no writer of the program stores as the reads need them (DDWlief has no lfadnummer,
        // DDWbestlp and DDWkundenan never run fInit; the article as bare as a position needs it) are
        // written with parameters on bfSql's connection (Daten.Sql).

        /// <summary>
        /// A row of the form kdkatkon for customer shipping accounts (type "V", so the form opens
        /// katkonten with the filters "" and "V"), on a customer category of its own.
        /// </summary>
        private static DataRow KatKontenRow(IDDRead read, string kykat, int kykonto)
        {
            // A category row is saved first, so the account row's kykat refers to a category that
            // exists; the caller makes kykat unique for every call.
            var kategorien = DDFactoryRead.CreateRead("kokatkd");
            var kategorie = kategorien.fSelectLeer().fGetDataTable().Rows.Add();
            kategorie["kakat"] = kykat;
            kategorie["kamankey"] = ExeStart.DDman.nKatKunden;
            kategorie["katext"] = "Kategorie " + kykat;
            // Update-or-insert keyed on the category row's own primary key, so a key that happened
            // to exist would be updated rather than refused.
            var saved = DDFactoryWrite.CreateWrite("kokatkd").fIfExistsUpdateElseInsert(kategorien.fRowToPrimKey(kategorie), kategorie);
            Assert.True(saved.elOk, saved.ecMessage);

            // The account row is built on the caller's read, so its table has the columns of the
            // filtered katkonten read; it is handed back unsaved for the test to insert.
            var row = read.fSelectLeer().fGetDataTable().Rows.Add();
            row["kymankey"] = ExeStart.DDman.nKatKunden;
            row["kykat"] = kykat;
            row["kyssid"] = 7;
            // The account is the value the tests vary: 8400 gives a row the writer accepts, 0 one
            // it refuses.
            row["kykonto"] = kykonto;
            row["kygueltig"] = new DateTime(2024, 1, 31);
            // Type V matches the second filter value the tests hand to both CreateRead and
            // CreateWrite for katkonten.
            row["kyart"] = "V";
            row["kyversand"] = "S";
            return row;
        }

        /// <summary>
        /// Reads by key and counts the rows: 0 when nothing is stored under the key, 1 when the row
        /// is there.
        /// </summary>
        private static int Anzahl(IDDRead read, DDprimKey key) => read.fSelectRow(key).fGetDataTable().Rows.Count;

        // 1. A table form's rows

        [Fact]
        public void CustomerFormReadsTheRowWithItsAddressAndNamesTheKey()
        {
            // A fresh number keeps this customer apart from customers of other tests and runs
            // sharing the database.
            int kdnummer = NeueNummer();
            KundeAnlegen(kdnummer, AdresseAnlegen("Jobsa Lesen " + kdnummer));
            var read = DDFactoryRead.CreateRead("kunden");

            // IsType checks that the factory built a DDRkunden and hands it back typed, since
            // SelectRow by customer number belongs to that class.
            var row = Assert.IsType<DDRkunden>(read).SelectRow(kdnummer);
            // All customers of the client, read to check that the new one is among them exactly
            // once.
            var all = read.fSelectAll().fGetDataTable();
            // Counting the rows keeps the field definitions that the name below is found by.
            Assert.True(((DDRkunden)read).fSelectCount().elOk);

            Assert.True(row.elOk, row.ecMessage);
            // The address name and place come from the joined address row; compared trimmed, so
            // trailing blanks of the stored text do not count.
            Assert.Equal("Jobsa Lesen " + kdnummer, row.GetRow().Field<string>("adname2").Trim());
            Assert.Equal("Musterstadt", row.GetRow().Field<string>("adort").Trim());
            // The key column must be int, which every Field<int> call on kdnummer in this class
            // relies on.
            Assert.Equal(typeof(int), row.GetRow().Table.Columns["kdnummer"].DataType);
            Assert.Single(all.AsEnumerable(), r => r.Field<int>("kdnummer") == kdnummer);
            // Every row carries the customers' client key, so fSelectAll reads that client's
            // customers only.
            Assert.All(all.AsEnumerable(), r => Assert.Equal(ExeStart.DDman.nKunden, r.Field<int>("kdmankey")));
            // The name beside the key field of a form: the customer's address name.
            Assert.Equal("Jobsa Lesen " + kdnummer, read.fGetName(kdnummer).ecString);
        }

        [Fact]
        public void CustomerFormLookupFindsTheRowsOfTheEnteredValues()
        {
            // The customer searched for, whose name holds the word Suchen and its own number.
            int kdnummer = NeueNummer();
            KundeAnlegen(kdnummer, AdresseAnlegen("Jobsa Suchen " + kdnummer));
            // A second customer whose name carries the same number but not the word Suchen, so a
            // lookup matching on the number alone would give two rows instead of one.
            KundeAnlegen(NeueNummer(), AdresseAnlegen("Jobsa Anderer " + kdnummer));
            var read = DDFactoryRead.CreateRead("kunden");

            // The text is in lower case while the stored name starts with capitals, so the single
            // hit shows the lookup ignores case.
            var byText = read.SelectWhere(new Dictionary<string, object> { ["adname2"] = "jobsa suchen " + kdnummer });
            // Two entered values combine: the exact number and Muster, the beginning of the stored
            // place, and both must match the one row.
            var byNumber = read.SelectWhere(new Dictionary<string, object> { ["kdnummer"] = kdnummer, ["adort"] = "Muster" });
            // A leading * lets the text match inside the name, here at its end, so the name need
            // not start with it.
            var byPart = read.SelectWhere(new Dictionary<string, object> { ["adname2"] = "*suchen " + kdnummer });

            Assert.True(byText.elOk, byText.ecMessage);
            Assert.Equal(kdnummer, Assert.Single(byText.fGetDataTable().AsEnumerable()).Field<int>("kdnummer"));
            Assert.True(byNumber.elOk, byNumber.ecMessage);
            Assert.Equal(kdnummer, Assert.Single(byNumber.fGetDataTable().AsEnumerable()).Field<int>("kdnummer"));
            Assert.Equal(kdnummer, Assert.Single(byPart.fGetDataTable().AsEnumerable()).Field<int>("kdnummer"));
        }

        [Fact]
        public void MinimumQuantityCodesOfOneCustomerAreReadWithTheirCodesText()
        {
            int kdnummer = NeueNummer();
            // The code JA has no row in kovkekminder, so its joined text is NULL.
            Sql("INSERT INTO kundminderkz (kuxmkdnummer, kuxmkdmankey, kuxmkz) VALUES (@p0, @p2, 'JA'), (@p1, @p2, 'JB')",
                kdnummer, NeueNummer(), ExeStart.DDman.nKunden);

            // The customer number, as a string, is the read's extra argument: JA belongs to this
            // customer and JB to another new number, so a single JA row shows the read keeps to
            // that customer and keeps a row whose joined text is NULL.
            var codes = DDFactoryRead.CreateRead("kundminderkz", kdnummer.ToString()).fSelectAll();

            Assert.True(codes.elOk, codes.ecMessage);
            Assert.Equal("JA", Assert.Single(codes.fGetDataTable().AsEnumerable()).Field<string>("kuxmkz").Trim());
        }

        [Fact]
        public void WorkTimeProfileFormReadsARowWithAnEmptyDayAsZeroHours()
        {
            // A unique name, by which the test finds its own row among all profiles.
            string profil = "Profil " + NeueNummer();
            // Saturday left empty (NULL), as a new profile row or a cleared day leaves it.
            Sql("INSERT INTO komearbprofil (komezapbez, komezapmomax, komezapdimax, komezapmimax, komezapdomax, komezapfrmax, komezapsamax, komezapsomax) VALUES (@p0, 8, 8, 8, 8, 8, NULL, 0)", profil);

            // All profiles are read, as the form lists them, and the new one is picked by name
            // below.
            var rows = DDFactoryRead.CreateRead("komearbprofil").fSelectAll();

            Assert.True(rows.elOk, rows.ecMessage);
            var row = Assert.Single(rows.fGetDataTable().AsEnumerable(), r => r.Field<string>("komezapbez").Trim() == profil);
            // Monday to Friday at 8 hours, an empty Saturday counted as 0 and a Sunday of 0 give
            // 40; the text starts with 40.00 as formatted in the current culture and a space,
            // whatever follows.
            Assert.StartsWith(40.00m.ToString() + " ", row.Field<string>("xwochenarbeitszeit"));
        }

        // 2. A table form's save

        [Fact]
        public void TableFormSaveInsertsUpdatesAndDeletesTheRow()
        {
            // A category key of its own, also the row's kykat, so this test's row cannot meet
            // another's.
            string kykat = "J" + NeueNummer();
            // Read and writer get the same filters, "" and "V", so the writer stores the rows the
            // read finds.
            var read = DDFactoryRead.CreateRead("katkonten", "", "V");
            var write = DDFactoryWrite.CreateWrite("katkonten", "", "V");
            var row = KatKontenRow(read, kykat, 8400);
            // The key is taken before the insert and still finds the row after the account
            // changes, so kykonto is not part of it.
            var key = read.fRowToPrimKey(row);

            var inserted = write.fInsert(row);
            Assert.True(inserted.elOk, inserted.ecMessage);
            // The row as read back, not the one inserted, is changed and handed to the update.
            var stored = Assert.Single(read.fSelectRow(key).fGetDataTable().AsEnumerable());
            Assert.Equal(8400, stored.Field<int>("kykonto"));

            // Only the account changes; the row keeps its key fields.
            stored["kykonto"] = 8410;
            // The update is located by the unchanged key and writes the changed row.
            var updated = write.fUpdate(key, stored);
            Assert.True(updated.elOk, updated.ecMessage);
            Assert.Equal(8410, Assert.Single(read.fSelectRow(key).fGetDataTable().AsEnumerable()).Field<int>("kykonto"));

            // Deleting by the same key removes the row, which Anzahl confirms by finding none.
            var deleted = write.fDelete(key);
            Assert.True(deleted.elOk, deleted.ecMessage);
            Assert.Equal(0, Anzahl(read, key));
        }

        [Fact]
        public void TableFormSaveRefusesABadRowUnwrittenAndASecondKeyWithMessage29()
        {
            var read = DDFactoryRead.CreateRead("katkonten", "", "V");
            var write = DDFactoryWrite.CreateWrite("katkonten", "", "V");
            // Account 0 makes this row the one the writer refuses; each call saves a category of
            // its own, so the two rows have different keys.
            var bad = KatKontenRow(read, "J" + NeueNummer(), 0);
            // The good row uses the same valid account as the save test.
            var good = KatKontenRow(read, "J" + NeueNummer(), 8400);

            // The refused insert comes first, so the later inserts show a refusal leaves nothing
            // behind that blocks them.
            var refused = write.fInsert(bad);
            var first = write.fInsert(good);
            // ItemArray copies the good row's values into a new row of the same table, so this
            // insert carries a key already stored.
            var second = write.fInsert(good.Table.Rows.Add(good.ItemArray));

            // The refusal gives message 10 and marks the account column of the row handed in as in
            // error, as a form would show it.
            Assert.Equal(10, refused.enMessageId);
            Assert.Equal("kykonto", Assert.Single(bad.GetColumnsInError()).ColumnName);
            // Nothing is stored under the refused row's key, although its category was saved by
            // KatKontenRow.
            Assert.Equal(0, Anzahl(read, read.fRowToPrimKey(bad)));
            Assert.True(first.elOk, first.ecMessage);
            Assert.False(second.elOk);
            Assert.Equal(29, second.enMessageId);
            // After the refused duplicate exactly one row is under the key, the first one.
            Assert.Equal(1, Anzahl(read, read.fRowToPrimKey(good)));
        }

        [Fact]
        public void TableFormKeyChangeOntoATakenKeyLeavesTheReferencesOnTheOldKey()
        {
            // Right 159 is switched on for this test only, on top of the constructor's Init.
            Settings.Init(("_vbkenn", "159", "1"));
            // Two organisation keys: alt, which a customer refers to, and belegt, which is already
            // taken by a row of its own.
            string alt = "Org " + NeueNummer(), belegt = "Org " + NeueNummer();
            int kdnummer = NeueNummer();
            Sql("INSERT INTO koorg (koorg, komankey) VALUES (@p0, @p2), (@p1, @p2)", alt, belegt, ExeStart.DDman.nMerkOrganisation);
            // The customer's kdorg points at alt, so a key change that moved references would
            // change this row.
            Sql("INSERT INTO kunden (kdnummer, kdmankey, kdorg) VALUES (@p0, @p1, @p2)", kdnummer, ExeStart.DDman.nKunden, alt);
            // The old key, used by the update to locate the row.
            var key = new DDprimKey { { "koorg", alt }, { "komankey", ExeStart.DDman.nMerkOrganisation } };
            // The row is read with its stored key and its koorg set to the taken key, so the
            // update would rename alt to belegt.
            var row = Sql("SELECT koorg, komankey FROM koorg WHERE koorg = @p0", alt).Rows[0];
            row["koorg"] = belegt;

            // The update gets the old key, the renamed row and true.
            var updated = DDFactoryWrite.CreateWrite("koorg").fUpdate(key, row, true);

            // The update is refused, as belegt already exists.
            Assert.False(updated.elOk);
            // The customer still names alt, so no reference was moved on the way to the refusal.
            Assert.Equal(alt, ((string)Wert("SELECT kdorg FROM kunden WHERE kdnummer = @p0 AND kdmankey = @p1", kdnummer, ExeStart.DDman.nKunden)).Trim());
        }

        [Fact]
        public void CustomerFormSavesNothingWithoutAnEditRight()
        {
            int kdnummer = NeueNummer();
            var read = DDFactoryRead.CreateRead("kunden");
            // Only the key fields of the new customer are filled.
            var row = read.fSelectLeer().fGetDataTable().Rows.Add();
            row["kdnummer"] = kdnummer;
            row["kdmankey"] = ExeStart.DDman.nKunden;

            // The insert goes through the customer writer as the form's save would.
            var result = DDFactoryWrite.CreateWrite("kunden").fInsert(row);

            // No right guards kunden or adressen: the form loads read-only and its save is refused.
            Assert.False(read.elBerEditVorhanden);
            // The refusal is message 181, and nothing is stored under the key.
            Assert.Equal(181, result.enMessageId);
            Assert.Equal(0, Anzahl(read, read.fRowToPrimKey(row)));
        }

        // 3. A list and a search

        /// <summary>
        /// Two orders of one supplier, each with one position on a service (artyp L) of its own; the
        /// first has the text "Jobsa Bestellung n" and the service "Jobsa Artikel n".
        /// </summary>
        private static int BestellungenAnlegen(int belnr)
        {
            // A new supplier with a new address for each call, so the list can be narrowed to this
            // supplier's orders.
            int lfnummer = NeueNummer();
            int adnummer = AdresseAnlegen("Jobsa Lieferant " + lfnummer);
            Sql("INSERT INTO lief (lfnummer, lfmankey, lfadnummer) VALUES (@p0, @p1, @p2)",
                lfnummer, ExeStart.DDman.nLief, adnummer);
            // Two orders of the one supplier: the first with belnr as both id and number, the
            // second with a new one; both texts and service names end in belnr, so only the word
            // Anderer after Jobsa tells the second apart.
            foreach (var (belid, name) in new[] { (belnr, "Jobsa"), (NeueNummer(), "Jobsa Anderer") })
            {
                var bestlk = DDFactoryRead.CreateRead("bestlk");
                var row = bestlk.fSelectLeer().fGetDataTable().Rows.Add();
                // Id and number get the same value, which the list test later compares through
                // lbbelnr.
                row["lbbelid"] = belid;
                row["lbmankey"] = ExeStart.DDman.nAktiverMandant;
                row["lbbeltyp"] = "B";
                row["lbbelnr"] = belid;
                row["lbliefnr"] = lfnummer;
                row["lblfmankey"] = ExeStart.DDman.nLief;
                row["lbtext"] = name + " Bestellung " + belnr;
                row["lbdatum"] = new DateTime(2024, 5, 17);
                // The order headers go through the bestlk writer, unlike the supplier, service and
                // position rows.
                var saved = DDFactoryWrite.CreateWrite("bestlk").fIfExistsUpdateElseInsert(bestlk.fRowToPrimKey(row), row);
                Assert.True(saved.elOk, saved.ecMessage);

                // SCOPE_IDENTITY returns the service's new id from the same batch; its number, J
                // plus belid, is unique per order.
                var aridnr = Convert.ToInt32(Wert("INSERT INTO ael (armankey, artyp, aranummer, arben) VALUES (@p0, 'L', @p1, @p2) SELECT SCOPE_IDENTITY()",
                    ExeStart.DDman.nAel, "J" + belid, name + " Artikel " + belnr));
                // @p1 fills both lpbelnr and lpbelid, tying the position of 2 pieces at position 1
                // to its order, and @p2 names the service.
                Sql("INSERT INTO bestlp (lpmankey, lpbeltyp, lpbelnr, lpbelid, lpposnr, lpidnr, lpstueck) VALUES (@p0, 'B', @p1, @p1, 1, @p2, 2)",
                    ExeStart.DDman.nAktiverMandant, belid, aridnr);
            }
            // The supplier number is what the list test filters and checks by.
            return lfnummer;
        }

        [Theory]
        [InlineData("tText", "jobsa bestellung {0}")]
        [InlineData("tManame", "jobsa artikel {0}")]
        public void OrderListFindsTheOrdersOfTheLookupText(string field, string text)
        {
            int belnr = NeueNummer();
            // The first order's id and number are belnr, the second's are new.
            int lfnummer = BestellungenAnlegen(belnr);

            // By order text the list shows the orders, by article name their positions.
            var list = DDFactoryReadSelect.CreateReadSelect("bsekkopf").fSelectRows(new Dictionary<string, object>
            {
                ["cb_Beleg"] = true,
                ["cb_BelegArt"] = "B",
                ["cb_makat"] = 2,   // the kind of position: services
                [field] = string.Format(text, belnr),
            });

            Assert.True(list.elOk, list.ecMessage);
            // Only the first order matches; the text and service name of the second both have
            // Anderer after Jobsa.
            var found = Assert.Single(list.fGetDataTable().AsEnumerable());
            // lbbelnr equals belnr because the helper gave the first order the same id and number.
            Assert.Equal(belnr, found.Field<int>("lbbelnr"));
            // The order's supplier is the one written for it.
            Assert.Equal(lfnummer, found.Field<int>("lbliefnr"));
        }

        [Fact]
        public void OrderListLeavesOutTheLookupFieldsLeftEmpty()
        {
            int belnr = NeueNummer();
            // Both orders of the new supplier are in place before the list is read.
            int lfnummer = BestellungenAnlegen(belnr);

            // Text lookups are handed DBNull or a blank; the supplier number is the one value that
            // must narrow the list.
            var list = DDFactoryReadSelect.CreateReadSelect("bsekkopf").fSelectRows(new Dictionary<string, object>
            {
                ["cb_Beleg"] = true,
                ["cb_BelegArt"] = "B",
                ["tText"] = DBNull.Value,
                ["tManame"] = " ",
                ["tBeakz"] = "x",
                ["tNummer"] = lfnummer,
            });

            Assert.True(list.elOk, list.ecMessage);
            var rows = list.fGetDataTable().AsEnumerable().ToList();
            // Despite DBNull, a blank and the value x for tBeakz, exactly the supplier's two
            // orders come back.
            Assert.Equal(2, rows.Count);
            // Each listed row belongs to the supplier under test.
            Assert.All(rows, r => Assert.Equal(lfnummer, r.Field<int>("lbliefnr")));
        }

        [Fact]
        public void PurchaseOverviewListsTheStockArticlesOnly()
        {
            int nr = NeueNummer();
            // Local function: writes an article of type A with the stock flag given; the stock
            // article gets nr as its number and the other nr + 1, so the two numbers differ.
            int Artikel(bool lagerware) => Convert.ToInt32(Wert(
                "INSERT INTO ael (armankey, artyp, aranummer, arben, arlagware) VALUES (@p0, 'A', @p1, @p2, @p3) SELECT SCOPE_IDENTITY()",
                ExeStart.DDman.nAel, (lagerware ? nr : nr + 1).ToString(), "Andslip " + nr, lagerware));
            // Two ids, one article kept in stock and one not.
            int lager = Artikel(true), ohneLager = Artikel(false);

            // The purchase overview with its lookup "stock articles" set: the article conditions after armankey.
            var list = DDFactoryReadSelect.CreateReadSelect("ekuebers").fSelectRows(new Dictionary<string, object>
            {
                ["Lagerware"] = true,
                ["Standort"] = "1",
            });

            Assert.True(list.elOk, list.ecMessage);
            // aridnr is converted instead of read with Field<int>, so the check holds whatever
            // numeric type the column has.
            var ids = list.fGetDataTable().AsEnumerable().Select(r => Convert.ToInt32(r["aridnr"])).ToList();
            // Other articles in the database may be listed too; only these two are checked.
            Assert.Contains(lager, ids);
            // The article without the stock flag is left out.
            Assert.DoesNotContain(ohneLager, ids);
        }

        /// <summary>
        /// A one-row table with the columns the customer search reads: the name searched for and
        /// three flags, of which only the address flag varies between tests.
        /// </summary>
        private static DataRow Suchzeile(string adname2, bool mitAnschriften)
        {
            var searchRow = new DataTable("suche");
            searchRow.Columns.Add("adname2", typeof(string));
            searchRow.Columns.Add("xmitanschriften", typeof(bool));
            searchRow.Columns.Add("xnuraktuelle", typeof(bool));
            searchRow.Columns.Add("xnichtaktiv", typeof(bool));
            // Rows.Add with values fills the columns in the order they were added.
            return searchRow.Rows.Add(adname2, mitAnschriften, false, false);
        }

        /// <summary>
        /// Runs the Sukd search over the adname2 column alone; the cast is needed for
        /// SearchRecords.
        /// </summary>
        private static DDretSearchDataTable Suchen(DataRow row) =>
            ((IDDSu)DDFactorySearch.CreateSearch("Sukd")).SearchRecords(row, new[] { "adname2" }, 0, false, new string[0], null);

        [Fact]
        public void CustomerSearchFindsTheCustomersOfTheSearchTerm()
        {
            int kdnummer = NeueNummer();
            // The customer to be found.
            KundeAnlegen(kdnummer, AdresseAnlegen("Jobsa Gesucht " + kdnummer));
            // Same number, other word, so the single hit below shows the word counts, not only the
            // number.
            KundeAnlegen(NeueNummer(), AdresseAnlegen("Jobsa Nicht " + kdnummer));

            var result = Suchen(Suchzeile("jobsa gesucht " + kdnummer, false));
            // A term that matches no name.
            var none = Suchen(Suchzeile("jobsa keiner " + kdnummer, false));

            Assert.True(result.elOk, result.ecMessage);
            Assert.Equal(kdnummer, Assert.Single(result.fGetDataTable().AsEnumerable()).Field<int>("kdnummer"));
            Assert.True(none.elOk, none.ecMessage);
            // No match is not an error: elOk stays true and enCount is 0.
            Assert.Equal(0, none.enCount);
        }

        [Fact]
        public void CustomerSearchWithAddressesFindsTheCustomerByAFurtherAddress()
        {
            int kdnummer = NeueNummer();
            // The customer's main address carries the word Haupt, so only the further address can
            // match Lager.
            KundeAnlegen(kdnummer, AdresseAnlegen("Jobsa Haupt " + kdnummer));
            // DDWkundenan never runs fInit, so its key conditions lack the table name (".krnummer = ..."): bfSql.
            Sql("INSERT INTO kundenan (krnummer, krlfdnr, krmankey, kradnummer) VALUES (@p0, 1, @p1, @p2)",
                kdnummer, ExeStart.DDman.nKunden, AdresseAnlegen("Jobsa Lager " + kdnummer));

            // Without the address flag the further address is not searched, so nothing is found.
            var without = Suchen(Suchzeile("jobsa lager " + kdnummer, false));
            // With the flag the same term finds the customer through the address written into
            // kundenan.
            var with = Suchen(Suchzeile("jobsa lager " + kdnummer, true));

            Assert.True(without.elOk, without.ecMessage);
            Assert.Equal(0, without.enCount);
            Assert.True(with.elOk, with.ecMessage);
            var found = Assert.Single(with.fGetDataTable().AsEnumerable());
            Assert.Equal(kdnummer, found.Field<int>("kdnummer"));
            // The hit shows the further address's name, not the main one.
            Assert.Equal("Jobsa Lager " + kdnummer, found.Field<string>("adname2").Trim());
        }

        /// <summary>
        /// The search classes' own conditions, as BaseSuformViewModel.StartSearch runs them: a phone
        /// number over patelint1..4 (Suin, Sulf), a service item's name and category (Sule), a price
        /// list's category over prkat1..3 (Supr); each inside the search's AND group.
        /// </summary>
        [Theory]
        [InlineData("Suin", "patelint1", "kdnummer")]
        [InlineData("Sulf", "patelint1", "lfnummer")]
        [InlineData("Sule", "arben,kkkat", "aranummer")]
        [InlineData("Supr", "prkat1", "prbestnr")]
        public void SearchFindsTheRowByTheSearchClassesOwnCondition(string suche, string felder, string schluessel)
        {
            int nr = NeueNummer();
            // NeueNummer stays below 1,000,000,000, so the modulo leaves nr as it is and wert is S
            // plus nr, for example S612345671; this value goes into every field the search looks
            // at.
            string wert = "S" + nr % 1_000_000_000;
            if (suche == "Suin" || suche == "Sulf")
            {
                // The phone number searches need an address for the customer or supplier to point
                // at.
                int adnummer = AdresseAnlegen("Andslip " + nr);
                // The value sits in patelint3 of the address's second contact row, while the
                // search row names patelint1.
                Sql("INSERT INTO adresspa (panummer, palfdnr, patelint3) VALUES (@p0, 2, @p1)", adnummer, wert);
                // Suin reads customers from inter, Sulf suppliers from lief; either row links the
                // address to the number nr, the key the search must return.
                Sql(suche == "Suin" ? "INSERT INTO inter (kdnummer, kdmankey, kdadnummer) VALUES (@p0, @p1, @p2)"
                                    : "INSERT INTO lief (lfnummer, lfmankey, lfadnummer) VALUES (@p0, @p1, @p2)",
                    nr, suche == "Suin" ? ExeStart.DDman.nKunden : ExeStart.DDman.nLief, adnummer);
            }
            else if (suche == "Sule")
            {
                // The program's start (GlobalInit): the service item search joins the standard sales price.
                DDFactoryRead.CreateExeinit().InitializeGlobals();
                // A service item (artyp L) whose number is nr and whose name is the value searched
                // for.
                var aridnr = Convert.ToInt32(Wert("INSERT INTO ael (armankey, artyp, aranummer, arben) VALUES (@p0, 'L', @p1, @p2) SELECT SCOPE_IDENTITY()",
                    ExeStart.DDman.nAel, nr.ToString(), wert));
                // The item's category row holds the same value in kkkat, the second searched
                // field.
                Sql("INSERT INTO aelka (kklfdnr, kkidnr, kkkat) VALUES (0, @p0, @p1)", aridnr, wert);
                // The search reads every joined column, none may be NULL: the item's purchase and
                // sales price rows and its category.
                Sql("INSERT INTO aelek (aeidnr, aemankey) VALUES (@p0, @p1)", aridnr, ExeStart.DDman.nAktiverMandant);
                // The sales price row uses the client key nAvk and the currency of the settings.
                Sql("INSERT INTO aelpwah (awidnr, awmankey, awwaehrung) VALUES (@p0, @p1, @p2)",
                    aridnr, ExeStart.DDman.nAvk, ExeStart.DDve._ve006Waehrungskuerzel);
                // The category itself goes through the kokatar writer, as its form would save it.
                var kategorien = DDFactoryRead.CreateRead("kokatar");
                var kategorie = kategorien.fSelectLeer().fGetDataTable().Rows.Add();
                kategorie["kakat"] = wert;
                kategorie["kamankey"] = ExeStart.DDman.nKatArtikel;
                kategorie["katext"] = "Kategorie " + wert;
                var saved = DDFactoryWrite.CreateWrite("kokatar").fIfExistsUpdateElseInsert(kategorien.fRowToPrimKey(kategorie), kategorie);
                Assert.True(saved.elOk, saved.ecMessage);
            }
            else
            {
                // The price list's value sits in prkat2 while the search row names prkat1; its
                // order number is nr.
                Sql("INSERT INTO prl (prben, prbestnr, prkat2) VALUES (@p0, @p1, @p2)", "Andslip " + nr, nr, wert);
            }

            // One string column per searched field, each defaulting to the value in lower case.
            var searchRow = new DataTable("suche");
            foreach (var feld in felder.Split(','))
                searchRow.Columns.Add(feld, typeof(string)).DefaultValue = wert.ToLower();
            // Rows.Add without values takes each column's default, so every searched field holds
            // the lower-case value and the match must ignore case.
            var row = searchRow.Rows.Add();
            // The searched fields are passed in the same order as the columns were made.
            var result = ((IDDSu)DDFactorySearch.CreateSearch(suche)).SearchRecords(row, felder.Split(','), 0, false, new string[0], null);

            Assert.True(result.elOk, result.ecMessage);
            // The key is compared as trimmed text because it is a number in three searches and the
            // article number in Sule.
            Assert.Equal(nr.ToString(), Assert.Single(result.fGetDataTable().AsEnumerable())[schluessel].ToString().Trim());
        }

        // 4. Presets over EF6

        [Fact]
        public void PresetIsSavedAndReadBackAsItsType()
        {
            // NeueNummer % 100_000 times 3 gives each run a block of three ids above 900,000, for
            // example 45,671 gives 1,037,013 to 1,037,015, so neighbouring values never share an
            // id.
            int id = 900_000 + NeueNummer() % 100_000 * 3;
            // One preset each of int, string and DateTime.
            var presets = new[]
            {
                new PresetChangerModel { ID = id, ValueType = typeof(int), Value = 42 },
                new PresetChangerModel { ID = id + 1, ValueType = typeof(string), Value = "Jobsa" },
                new PresetChangerModel { ID = id + 2, ValueType = typeof(DateTime), Value = new DateTime(2024, 5, 17) },
            };

            // As a preset editor: load, block, save, release on close.
            var editor = DDFactoryVe.CreateVe(VoreinstellungGruppe.Voreinstellung);
            // Each preset is loaded before the block is taken, as the editor loads its presets
            // when it opens.
            foreach (var preset in presets)
                editor.GetVe(preset.ID);
            // The block is taken on the first id of the three.
            var blocked = editor.TryBlockVeID(id);
            // All three are saved in one call while the block is held.
            var saved = editor.SaveVe(presets);
            // The block is released, as the editor does on close.
            editor.DiscardBlock();
            // A new instance reads the saved values from the store, not the editor's own.
            var ve = DDFactoryVe.CreateVe(VoreinstellungGruppe.Voreinstellung);

            Assert.True(blocked.elOk, blocked.ecMessage);
            Assert.True(saved.elOk, saved.ecMessage);
            // Numbers come back as decimal, whatever type they were saved with.
            Assert.Equal(42m, ve.GetVe(id).Value);
            Assert.Equal("Jobsa", ve.GetVe(id + 1).Value);
            Assert.Equal(new DateTime(2024, 5, 17), ve.GetVe(id + 2).Value);
        }

        [Fact]
        public void GlobalPresetIsSavedAndReadBackAndZeroShowsItsDefault()
        {
            // Preset 1 is the number in column vg2 of row G01; a stored 0 shows as 1.
            int wert = 2 + NeueNummer() % 900;
            // Local function for a preset 1 of type int with the value given.
            PresetChangerModel Preset(int value) => new PresetChangerModel { ID = 1, ValueType = typeof(int), Value = value };

            var editor = DDFactoryVeGlobal.CreateVe(VoreinstellungGruppe.Voreinstellung);
            // The editor loads preset 1 before it blocks it.
            editor.GetVe(1);
            var blocked = editor.TryBlockVeID(1);
            // 0 is saved first while the block is held.
            var savedZero = editor.SaveVe(new[] { Preset(0) });
            // A fresh instance reads the stored 0, which comes back as 1.
            var zero = DDFactoryVeGlobal.CreateVe(VoreinstellungGruppe.Voreinstellung).GetVe(1);
            // wert is 2 + NeueNummer % 900, between 2 and 901, so it never equals the 1 shown for
            // a stored 0; the same editor, still holding the block, saves it.
            var saved = editor.SaveVe(new[] { Preset(wert) });
            // Released only after both saves.
            editor.DiscardBlock();
            var ve = DDFactoryVeGlobal.CreateVe(VoreinstellungGruppe.Voreinstellung).GetVe(1);

            Assert.True(blocked.elOk, blocked.ecMessage);
            Assert.True(savedZero.elOk, savedZero.ecMessage);
            Assert.Equal(1, zero.Value);
            Assert.True(saved.elOk, saved.ecMessage);
            // Unlike the presets above, this preset comes back as int.
            Assert.Equal(typeof(int), ve.ValueType);
            Assert.Equal(wert, ve.Value);
        }

        // 5. Lists of a document or a customer, read as their forms read them

        [Fact]
        public void InvoiceListShowsTheOpenAmountOrTheCreditMark()
        {
            // A customer number of its own, which the list is limited to through WhereZusatz.
            int kunde = Kunde("Jobsa Offen");
            // Two invoices of the customer: 1 with no mark and 2 with K; each has a gross of 119
            // with 19 paid.
            foreach (var (belnr, opk) in new[] { (1, ""), (2, "K") })
                Sql("INSERT INTO rechkk (bsbeltyp, bsbelnr, bskundennr, bskdmankey, bsdatum, bsmankey, bsoffen, bsbrutto, bsgezahlt, bsopk) VALUES ('F', @p0, @p1, @p2, @p3, @p4, 'R', 119, 19, @p5)",
                    belnr, kunde, ExeStart.DDman.nKunden, DateTime.Today, ExeStart.DDman.nAktiverMandant, opk);

            // As InvkbelViewModel: the criteria handed over as the first value, here the customer's invoices.
            var list = DDFactoryReadSelect.CreateReadSelect("invkbel").fSelectRows(
                FuncString.XmlExp("bsbeltyp", "F") + FuncString.XmlExp("WhereZusatz", " and bskundennr = " + kunde), null);

            Assert.True(list.elOk, list.ecMessage);
            // Sorted by invoice number so invoice 1 comes first.
            var offene = list.fGetDataTable().AsEnumerable().OrderBy(r => r.Field<int>("bsbelnr")).Select(r => r.Field<string>("xoffene")).ToList();
            // Invoice 1 shows its open 119 − 19 = 100, formatted as 100.00 in the current culture;
            // invoice 2 shows its mark K instead of an amount.
            Assert.Equal(new[] { 100.00m.ToString(), "K" }, offene);
        }

        [Fact]
        public void ContactListOfACustomersFurtherAddressListsItsContacts()
        {
            // A new customer number and two new addresses, one for the main address and one for
            // the further address.
            int kdnummer = NeueNummer(), haupt = Adresse("Jobsa Haupt"), lager = Adresse("Jobsa Lager");
            Sql("INSERT INTO kunden (kdnummer, kdmankey, kdadnummer) VALUES (@p0, @p1, @p2)", kdnummer, ExeStart.DDman.nKunden, haupt);
            // Further address 1 of the customer.
            Sql("INSERT INTO kundenan (krnummer, krlfdnr, krmankey, kradnummer) VALUES (@p0, 1, @p1, @p2)", kdnummer, ExeStart.DDman.nKunden, lager);
            // One contact on each address, so a single result shows the list reads the further
            // address only.
            Sql("INSERT INTO adresspa (panummer, palfdnr, paname2) VALUES (@p0, 1, 'Meier'), (@p1, 1, 'Schulz')", haupt, lager);

            // As LiansprViewModel's INIT read for the customer's address 1.
            var result = DDFactoryReadSelect.CreateReadSelect("lianspr").fSelectRows("INIT", kdnummer.ToString(), "1", "kunden", "");

            Assert.True(result.elOk, result.ecMessage);
            // The one contact listed is the further address's.
            Assert.Equal("Schulz", Assert.Single(result.fGetDataTable().AsEnumerable()).Field<string>("paname2").Trim());
        }

        [Fact]
        public void PriceGroupChoiceWithoutAGroupOfTheWorkstationGivesAnEmptyList()
        {
            // A workstation no price group is assigned to (signed in as the administrator, as on Azure).
            Settings.Init(workStation: "J" + Neu(100000, 999999), azure: "1");

            // The read gets 6 and null; with no price group for the new workstation the result is
            // empty yet not an error.
            var list = DDFactoryReadSelect.CreateReadSelect("vkwaehlen").fSelectRows("6", null);

            Assert.True(list.elOk, list.ecMessage);
            Assert.Equal(0, list.enCount);
        }
    }
}
