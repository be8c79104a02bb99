using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ExeStart;
using global::pelveRel;
using global::pelveRel.CalneRio.CalneRioForView;
using global::pelveRel.DDFactory;
using global::pelveRel.DorteRex.DDRForView;
using Xunit;
using static Enterprise.Tests.pelveRel.Daten;
using static Enterprise.Tests.pelveRel.Settings;

namespace Enterprise.Tests.pelveRel
{
    /// <summary>
    /// The reads of the list and information forms likdan, insnsuch, invkpobs, invkpoia, inmischek, liprlago,
    /// inupsr, invkverf, invsstatus, inaelmerk, inaelmerk2, invkporg, likdrg, livkposmark and umsbea, of the searches bsvkkopf and bsekkopf and of the table form tabeigbest, reached through the factory by the name the form's table
    /// carries and run as LoadTable runs them on the SQL Server stand-in (127.0.0.1:1433, database
    /// mention with pelveRel/sql/schema.sql applied), with the example settings (client 1): the
    /// form's search terms to fSelectRows, or, for a form with search fields, to fGetVirtualTable and
    /// then the lookup fields to fSelectRows. Each test writes its own rows with parameters on bfSql's
    /// connection, under keys of its own run.
    /// </summary>
    [Collection("AppGlob")]
    public class NewReadsTests
    {
        private static int Artikel() =>
            Convert.ToInt32(Wert("INSERT INTO ael (aranummer, arben) VALUES (@p0, 'Schraube'); SELECT CAST(SCOPE_IDENTITY() AS int)", NeuerKey("A", 20)));

        /// <summary>A sales document (kopf rechkk or bestkk) with one position (rechkp or bestkp) of the item; its number.</summary>
        private static int Beleg(string kopf, string typ, int kunde, DateTime datum, int artikel, int posnr = 1, int belnr = 0, int stbear = 0)
        {
            belnr = belnr == 0 ? Neu() : belnr;
            var belid = Wert($"SELECT bsbelid FROM {kopf} WHERE bsbelnr = @p0 AND bsbeltyp = @p1", belnr, typ)
                ?? Wert($"INSERT INTO {kopf} (bsbeltyp, bsbelnr, bskundennr, bskdmankey, bsdatum, bsedatum, bsmankey, bsstbear) VALUES (@p0, @p1, @p2, @p3, @p4, @p4, @p5, @p6); SELECT CAST(SCOPE_IDENTITY() AS int)",
                    typ, belnr, kunde, DDman.nKunden, datum, DDman.nAktiverMandant, stbear);
            Sql($"INSERT INTO {(kopf == "rechkk" ? "rechkp" : "bestkp")} (bpbelid, bpbeltyp, bpbelnr, bpposnr, bpidnr, bpmankey, bpvkpreis, bpekpreis) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 200, 150)",
                belid, typ, belnr, posnr, artikel, DDman.nAktiverMandant);
            return belnr;
        }

        /// <summary>The rows of a read that succeeded, each as its given fields joined by blanks.</summary>
        private static List<string> Zeilen(DDretDataTable result, params string[] felder)
        {
            Assert.True(result.elOk, result.ecMessage);
            return result.fGetDataTable().Rows.Cast<DataRow>().Select(row => string.Join(" ", felder.Select(feld => row[feld]))).ToList();
        }

        [Theory]
        [InlineData("likdan", typeof(DDRVlikdan), "paname1")]
        [InlineData("insnsuch", typeof(DDRVinsnsuch), "sesernr")]
        [InlineData("invkpobs", typeof(DDRVinvkpobs), "bpvkpreis")]
        [InlineData("invkpoia", typeof(DDRVinvkpoia), "bssammstat")]
        [InlineData("invkverf", typeof(DDRVinvkverf), "xZeilenTyp")]
        [InlineData("invsstatus", typeof(DDRVinvsstatus), "udpaketnr")]
        [InlineData("inaelmerk", typeof(DDRVinaelmerk), "kmmkz")]
        [InlineData("invkporg", typeof(DDRVinvkporg), "bpvkpreis")]
        public void TheFormsTableNameFindsItsRead(string tableName, Type type, string column)
        {
            Init();
            var read = DDFactoryReadSelect.CreateReadSelect(tableName);

            Assert.IsType(type, read);
            // A form with search fields loads this structure first (LoadTable), before any search.
            Assert.True(read.fGetVirtualTable(new[] { "", "" }).fGetDataTable().Columns.Contains(column));
        }

        [Fact]
        public void TheFreeFormInchqualFindsItsRead()
        {
            Assert.IsType<DDFVinchqual>(DDFactoryFree.Create("inchqual"));
        }

        [Fact]
        public void ContactsOfTheCustomersOfOneCustomerOrAll()
        {
            Init();
            var erster = Kunde("Erster", Neu(100000, 500000000));
            var zweiter = Kunde("Zweiter", erster + 1);
            foreach (var (kunde, lfdnr, name, noaktiv) in new[] { (erster, 2, "E2", 0), (erster, 1, "E1", 0), (erster, 3, "Alt", 1), (zweiter, 1, "Z1", 0) })
                Sql("INSERT INTO adresspa (panummer, palfdnr, paname1, panoaktiv) SELECT kdadnummer, @p1, @p2, @p3 FROM kunden WHERE kdnummer = @p0", kunde, lfdnr, name, noaktiv);

            var einer = Zeilen(DDFactoryReadSelect.CreateReadSelect("likdan").fSelectRows(erster.ToString(), ""), "paname1");
            var alle = Zeilen(DDFactoryReadSelect.CreateReadSelect("likdan").fSelectRows("", ""), "kdnummer", "paname1");

            Assert.Equal(new[] { "E1", "E2" }, einer);
            Assert.Equal(new[] { $"{erster} E1", $"{erster} E2", $"{zweiter} Z1" }, alle.Where(z => z.StartsWith($"{erster} ") || z.StartsWith($"{zweiter} ")));
        }

        [Fact]
        public void SerialNumbersOfThePositionsOfAPurchaseDocument()
        {
            Init();
            var artikel = Artikel();
            int belid = Neu(), belnr = Neu();
            foreach (var (id, posnr) in new[] { (belid, 2), (belid, 1), (belid + 1, 1) })
                Sql("INSERT INTO bestlp (lpbelid, lpbeltyp, lpbelnr, lpposnr, lpidnr, lpmankey) VALUES (@p0, 'B', @p1, @p2, @p3, @p4)", id, id == belid ? belnr : belnr + 1, posnr, artikel, DDman.nAktiverMandant);
            foreach (var (sernr, kltyp) in new[] { ("SN2", "L"), ("SN1", "L"), ("SNK", "K") })
                Sql("INSERT INTO serien (sebelnr, sebeltyp, sekltyp, seposnr, semankey, sesernr) VALUES (@p0, 'B', @p1, 1, @p2, @p3)", belnr, kltyp, DDman.nAktiverMandant, sernr);

            var alle = Zeilen(DDFactoryReadSelect.CreateReadSelect("insnsuch").fSelectRows(belid.ToString(), $"B {belnr}", ""), "lpposnr", "sesernr", "arben");
            var position = Zeilen(DDFactoryReadSelect.CreateReadSelect("insnsuch").fSelectRows(belid.ToString(), $"B {belnr}", "2"), "lpposnr", "sesernr");

            Assert.Equal(new[] { "1 SN1 Schraube", "1 SN2 Schraube", "2  Schraube" }, alle);
            Assert.Equal(new[] { "2 " }, position);
        }

        [Theory]
        [InlineData("invkpobs", false, false, "G1 F1")]
        [InlineData("invkpobs", true, false, "G1 F2 F1")]
        [InlineData("invkporg", false, false, "F1")]
        [InlineData("invkporg", true, true, "G1 F2 F1")]
        public void SalesLinesOfAnItemForTheSearchFields(string form, bool allCustomers, bool withCreditNotes, string expected)
        {
            Init();
            var artikel = Artikel();
            var kunde = Kunde("Kunde");
            var andererKunde = Kunde("Anderer");
            var belege = new Dictionary<int, string>
            {
                [Beleg("rechkk", "F", kunde, new DateTime(2026, 1, 10), artikel)] = "F1",
                [Beleg("rechkk", "G", kunde, new DateTime(2026, 1, 20), artikel)] = "G1",
                [Beleg("rechkk", "F", andererKunde, new DateTime(2026, 1, 15), artikel)] = "F2",
                [Beleg("rechkk", "F", kunde, new DateTime(2026, 2, 5), artikel)] = "spaeter",
                [Beleg("rechkk", "F", kunde, new DateTime(2026, 1, 11), artikel, stbear: 1)] = "storniert",
                [Beleg("rechkk", "A", kunde, new DateTime(2026, 1, 12), artikel)] = "Auftrag",
            };
            // invkpobs hands the customer on as its fourth term, invkporg as its second.
            var terms = form == "invkpobs" ? new[] { artikel.ToString(), "Kunde", "", kunde.ToString(), "", "" } : new[] { artikel.ToString(), kunde.ToString() };
            var lookup = new Dictionary<string, object>
            {
                ["datumvon"] = new DateTime(2026, 1, 1), ["datumbis"] = new DateTime(2026, 1, 31),
                ["xallekunden"] = allCustomers, ["xmitgutschriften"] = withCreditNotes,
            };
            var read = DDFactoryReadSelect.CreateReadSelect(form);
            read.fGetVirtualTable(terms);

            var zeilen = Zeilen(read.fSelectRows(lookup), "bpbelnr", "xRohProz", "adname2");

            Assert.Equal(expected, string.Join(" ", zeilen.Select(z => belege[int.Parse(z.Split(' ')[0])])));
            Assert.All(zeilen, z => Assert.Matches(@"^\d+ 25[.,]00 (Kunde|Anderer)$", z));
        }

        [Fact]
        public void OpenOrderLinesOfAnItem()
        {
            Init();
            var artikel = Artikel();
            var kunde = Kunde("Kunde");
            var spaeter = Beleg("bestkk", "B", kunde, new DateTime(2026, 3, 10), artikel, posnr: 2);
            Beleg("bestkk", "B", kunde, new DateTime(2026, 3, 10), artikel, posnr: 1, belnr: spaeter);
            var frueher = Beleg("bestkk", "B", kunde, new DateTime(2026, 3, 5), artikel);
            Beleg("bestkk", "B", kunde, new DateTime(2026, 3, 1), artikel, stbear: 1);
            Beleg("bestkk", "A", kunde, new DateTime(2026, 3, 1), artikel);
            Beleg("bestkk", "B", kunde, new DateTime(2026, 3, 1), Artikel());

            var zeilen = Zeilen(DDFactoryReadSelect.CreateReadSelect("invkpoia").fSelectRows(artikel.ToString(), ""), "bpbelnr", "bpposnr", "adname2");

            Assert.Equal(new[] { $"{frueher} 1 Kunde", $"{spaeter} 1 Kunde", $"{spaeter} 2 Kunde" }, zeilen);
        }

        [Fact]
        public void WorksOrderLineWithoutAGoodsReceiptIsListedForTheReceipt()
        {
            Init();
            var belnr = Beleg("bestkk", "L", Kunde("Kunde"), new DateTime(2026, 3, 10), Artikel());
            Sql("UPDATE bestkp SET bpgrund = 'R', bpstueck = 2 WHERE bpbelnr = @p0 AND bpbeltyp = 'L'", belnr);

            // As LiwerkViewModel loads its list: no terms.
            var zeilen = Zeilen(DDFactoryReadSelect.CreateReadSelect("liwerk").fSelectRows("", ""), "bsbelnr", "xWeCount");

            Assert.Contains($"{belnr} 0.000", zeilen);
        }

        [Fact]
        public void StockPostingsOfAnItemNameTheirDocumentByItsNumber()
        {
            Init();
            var artikel = Artikel();
            var belnr = Neu();
            Sql("INSERT INTO prbest (bemankey, bekey, bewsdatum, beidnr, beform, bebeltyp, bebelnr, bemenge) VALUES (@p0, 'EKR', @p1, @p2, 'beekanz', 'L', @p3, 5)",
                DDman.nAktiverMandant, new DateTime(2026, 5, 1), artikel, belnr);

            // The seven terms as inmischek hands them on: the item, the posting key third, the decimals of quantities fifth and of values seventh.
            var zeilen = Zeilen(DDFactoryReadSelect.CreateReadSelect("inmischek").fSelectRows(artikel.ToString(), "", "EKR", "", "3", "", "2"), "xBelBez");

            Assert.EndsWith(" " + belnr, Assert.Single(zeilen));
        }

        [Fact]
        public void ProcessingLogOfADocumentAndOfNone()
        {
            Init();
            var belnr = Neu();
            Sql("INSERT INTO prbel (prbid, prbmankey, prbprotnr, prbbelnr, prbbeltyp, prbart) VALUES (@p0, @p1, 0, @p2, 'B', 'VK')", Neu(), DDman.nAktiverMandant, belnr);

            // inprbel hands on the kind and the document as its first term, or nothing when opened without a document.
            Assert.Equal(new[] { belnr.ToString() }, Zeilen(DDFactoryReadSelect.CreateReadSelect("inprbel").fSelectRows($"VK B{belnr}", ""), "prbbelnr"));
            Assert.Empty(Zeilen(DDFactoryReadSelect.CreateReadSelect("inprbel").fSelectRows("", ""), "prbbelnr"));
        }

        [Fact]
        public void StockMovementsOfAnItemShowTheirQuantities()
        {
            Init();
            var artikel = Artikel();
            foreach (var (key, menge) in new[] { ("MAN", 5.5m), ("KBU", 3m) })
                Sql("INSERT INTO prlago (blkey, blbeltyp, blbelnr, blidnr, blmankey, blmenge, blwszeit) VALUES (@p0, 'L', 42, @p1, @p2, @p3, '1405')", key, artikel, DDman.nAktiverMandant, menge);
            var read = DDFactoryReadSelect.CreateReadSelect("liprlago");
            read.fGetVirtualTable(new[] { artikel.ToString(), "", "", "" });

            var zeilen = Zeilen(read.fSelectRows(new Dictionary<string, object> { ["xLagerOrt"] = "", ["xLagerArt"] = "" }), "blkey", "xMenge");

            // A KBU booking is shown as outgoing.
            Assert.Equal(new[] { "KBU -3.000", "MAN 5.500" }, zeilen);
        }

        [Fact]
        public void ShippingInformationOfAnInvoiceTotalsItsPackingRows()
        {
            Init();
            var belnr = Neu();
            var belid = Wert("INSERT INTO rechkk (bsbeltyp, bsbelnr, bsmankey) VALUES ('F', @p0, @p1); SELECT CAST(SCOPE_IDENTITY() AS int)", belnr, DDman.nAktiverMandant);
            Sql("INSERT INTO rechkd (bdbelid, bdbeltyp, bdbelnr, bdubelnr) VALUES (@p0, 'F', @p1, 0)", belid, belnr);
            foreach (var (posnr, stueck) in new[] { (1, 10m), (2, 2m) })
                Sql("INSERT INTO rechsamm (batyp, babelnr, baposnr, bamankey, bapbeltyp, balfdpaknr, bapakgew, bastueck, baverpein) VALUES ('F', @p0, @p1, @p2, '', 1, 12.5, @p3, 4)", belnr, posnr, DDman.nAktiverMandant, stueck);

            // The terms as inupsr hands them on: the kind of shipment, the document, no packing list.
            var read = DDFactoryReadSelect.CreateReadSelect("inupsr").fSelectRows("KV", $"F{belnr}", "", "0");

            Assert.True(read.elOk, read.ecMessage);
            var info = (DataRow)read.fGetDataTable().ExtendedProperties["SendungsInformationen"];
            // One parcel of 12.5 kg; the parcel count starts at the first parcel number and adds pieces per packing unit (10/4 + 2/4).
            Assert.Equal("12.5 4 0", $"{info.GetDec("GesGewicht"):0.###} {info.GetDec("Pakete"):0.###} {info.GetInt("Paletten")}");
            // Without a shipment yet, the parcel becomes the shipment's row with its weight.
            Assert.Equal("12.5", string.Join(" ", read.fGetDataTable().AsEnumerable().Where(r => r.GetString("xDataType") == "0").Select(r => $"{r.GetDec("udgewicht"):0.###}")));
        }

        [Theory]
        [InlineData(null, 1, "R1 P1, R1 P2, R2 ")]
        [InlineData(1, 5, "R2 , R3 ")]
        [InlineData(null, null, "R1 P1, R1 P2, R2 , R3 ")]
        public void ShippingStatusOfTheDocumentsOfTheDateFields(int? von, int? bis, string expected)
        {
            Init();
            var tag = new DateTime(2026, 4, 1);
            var belege = new Dictionary<int, string>();
            foreach (var (name, tage) in new[] { ("R1", 0), ("R2", 1), ("R3", 5) })
            {
                var belnr = Neu();
                Sql("INSERT INTO rechkk (bsbeltyp, bsbelnr, bsdatum, bsmankey) VALUES ('F', @p0, @p1, @p2)", belnr, tag.AddDays(tage), DDman.nAktiverMandant);
                belege[belnr] = name;
            }
            var intnr = Neu();
            Sql("INSERT INTO vsupsdbn (ubbelnr, ubbeltyp, ubmankey, ubintnr) VALUES (@p0, 'F', @p1, @p2)", belege.Keys.First(), DDman.nAktiverMandant, intnr);
            foreach (var (paket, zeit) in new[] { ("P2", "1100"), ("P1", "0900") })
                Sql("INSERT INTO vsupsdat (udintnr, udpaketnr, udzeit) VALUES (@p0, @p1, @p2)", intnr, paket, zeit);
            object Datum(int? tage) => tage == null ? DBNull.Value : tag.AddDays(tage.Value);
            var read = DDFactoryReadSelect.CreateReadSelect("invsstatus");
            read.fGetVirtualTable(new[] { "", "" });

            var zeilen = Zeilen(read.fSelectRows(new Dictionary<string, object> { ["datumvon"] = Datum(von), ["datumbis"] = Datum(bis) }), "bsbelnr", "udpaketnr");

            Assert.Equal(expected, string.Join(", ", zeilen.Where(z => belege.ContainsKey(int.Parse(z.Split(' ')[0]))).Select(z => belege[int.Parse(z.Split(' ')[0])] + " " + z.Split(' ')[1])));
        }

        [Theory]
        [InlineData(false, "M3 D3, M2 D2, M1 W1")]
        [InlineData(true, "M1 W1, M4 W4")]
        public void FeaturesOfAnItemByItsCategoryOrFree(bool freieStruktur, string expected)
        {
            Init(("_ve", "820", freieStruktur ? "1" : "0"));
            var artikel = Artikel();
            string kategorie = NeuerKey("K", 10), gruppe1 = NeuerKey("G", 10), gruppe2 = NeuerKey("G", 10), gruppe3 = NeuerKey("G", 10);
            var merkmale = new Dictionary<string, string> { [NeuerKey("M1", 30)] = "M1", [NeuerKey("M2", 30)] = "M2", [NeuerKey("M3", 30)] = "M3", [NeuerKey("M4", 30)] = "M4" };
            var kz = merkmale.Keys.ToArray();
            Sql("INSERT INTO aelka (kkidnr, kklfdnr, kkkat) VALUES (@p0, 1, @p1)", artikel, kategorie);
            Sql("INSERT INTO kokatar (kakat, kamankey, kamerkgr) VALUES (@p0, @p1, @p2)", kategorie, DDman.nKatArtikel, gruppe1 + ";" + gruppe2);
            foreach (var (gruppe, order) in new[] { (gruppe1, 2), (gruppe2, 1), (gruppe3, 0) })
                Sql("INSERT INTO komerkgr (kmgkz, kmgorder) VALUES (@p0, @p1)", gruppe, order);
            foreach (var (merkmal, gruppe, order, vorgabe) in new[] { (kz[0], gruppe1, 2, "D1"), (kz[1], gruppe1, 1, "D2"), (kz[2], gruppe2, 1, "D3"), (kz[3], gruppe3, 1, "D4") })
                Sql("INSERT INTO komerk (kmmkz, kmmgrup, kmmorder, kmmdef) VALUES (@p0, @p1, @p2, @p3)", merkmal, gruppe, order, vorgabe);
            foreach (var (merkmal, wert) in new[] { (kz[0], "W1"), (kz[3], "W4") })
                Sql("INSERT INTO aelmerk (ammidnr, ammkz, ammwert) VALUES (@p0, @p1, @p2)", artikel, merkmal, wert);

            var zeilen = Zeilen(DDFactoryReadSelect.CreateReadSelect("inaelmerk").fSelectRows(artikel.ToString(), ""), "kmmkz", "ammwert");

            Assert.Equal(expected, string.Join(", ", zeilen.Select(z => merkmale[z.Split(' ')[0]] + " " + z.Split(' ')[1])));
        }

        [Fact]
        public void FeatureWithoutAValueOfTheItemShowsItsDefault()
        {
            Init(("_ve", "820", "0"));
            var artikel = Artikel();
            string kategorie = NeuerKey("K", 10), gruppe = NeuerKey("G", 10), merkmal = NeuerKey("M", 30);
            Sql("INSERT INTO aelka (kkidnr, kklfdnr, kkkat) VALUES (@p0, 1, @p1)", artikel, kategorie);
            Sql("INSERT INTO kokatar (kakat, kamankey, kamerkgr) VALUES (@p0, @p1, @p2)", kategorie, DDman.nKatArtikel, gruppe);
            Sql("INSERT INTO komerkgr (kmgkz, kmgorder) VALUES (@p0, 1)", gruppe);
            Sql("INSERT INTO komerk (kmmkz, kmmgrup, kmmorder, kmmdef) VALUES (@p0, @p1, 1, 'Vorgabe')", merkmal, gruppe);
            Sql("INSERT INTO aelmerk (ammidnr, ammkz, ammwert) VALUES (@p0, @p1, '')", artikel, merkmal);

            // As inaelmerk2 compares the items of its list: the ids as the first term, one column per item.
            Assert.Equal(new[] { "Vorgabe" }, Zeilen(DDFactoryReadSelect.CreateReadSelect("inaelmerk2").fSelectRows(artikel.ToString()), "xF1"));
        }

        [Fact]
        public void StaffSalesWithAnInvoiceWithoutSalesButWithCostGiveNoMarginPercent()
        {
            Init();
            // The example settings take the margin on sales (_ve 27); a day of its own for this run's invoice.
            var tag = new DateTime(2000, 1, 1).AddDays(Neu(0, 20000));
            int kunde = Kunde("Kunde"), bea = Neu(1000, 99999);
            Sql("INSERT INTO rechkk (bsbeltyp, bsbelnr, bskundennr, bskdmankey, bsdatum, bsmankey, bsbeakz, bsvkpreis, bsekpreis) VALUES ('F', @p0, @p1, @p2, @p3, @p4, @p5, 0, 10)",
                Neu(), kunde, DDman.nKunden, tag, DDman.nAktiverMandant, bea);
            var read = DDFactoryReadSelect.CreateReadSelect("umsbea");
            read.fGetVirtualTable(new[] { "", "" });

            var zeilen = Zeilen(read.fSelectRows(new Dictionary<string, object> { ["nBea"] = bea.ToString(), ["dDatumv"] = tag, ["dDatumb"] = tag, ["xSort"] = global::dnI18n.Properties.Resources._tsg_40 }), "xSort", "xRohProz");

            // The invoice, then the staff member's totals of invoices, credit notes and all: no base, no percent.
            Assert.Equal(new[] { "  0", "1 0", "2 0", "3 0" }, zeilen);
        }

        [Fact]
        public void DailySalesOfAStaffMemberConvertInvoicesInAForeignCurrencyOnly()
        {
            Init();
            // A day of its own; the staff member is one of the processors (kobea) whose sales count.
            var tag = new DateTime(2000, 1, 1).AddDays(Neu(0, 20000));
            int kunde = Kunde("Kunde"), bea = Neu(1000, 99999);
            Sql("INSERT INTO kobea (kobnummer, kobmankey, kobname, kobkeinums) VALUES (@p0, @p1, 'Bea', 0)", bea, DDman.nBearbeiter);
            // 150.00 USD at 150 USD for 100 EUR are 100.00 EUR; the invoice in EUR stays as it is.
            foreach (var (waehrung, vkpreis, ekpreis) in new[] { ("USD", 150m, 60m), ("EUR", 50m, 20m) })
                Sql("INSERT INTO rechkk (bsbeltyp, bsbelnr, bskundennr, bskdmankey, bsdatum, bsmankey, bsbeakz, bswaehrung, bsukurs, bsueinh, bsvkpreis, bsekpreis) VALUES ('F', @p0, @p1, @p2, @p3, @p4, @p5, @p6, 150, 100, @p7, @p8)",
                    Neu(), kunde, DDman.nKunden, tag, DDman.nAktiverMandant, bea, waehrung, vkpreis, ekpreis);
            // The terms as TagumsViewModel hands them on: the gross profit, the settings string with the period and the staff member, no project, no branch, the staff member.
            var read = DDFactoryReadSelect.CreateReadSelect("tagums");
            read.fGetVirtualTable(new[] { "ROH", "", $"<Von>{tag:yyyy-MM-dd}</Von><Bis>{tag:yyyy-MM-dd}</Bis><Bea>{bea}</Bea>", "xmlDoesNotContainProjectElement", "", bea.ToString() });

            var result = read.fSelectRows(new Dictionary<string, object> { ["DatumVon"] = tag, ["DatumBis"] = tag, ["Filiale"] = "" });

            Assert.Equal(new[] { bea.ToString() }, Zeilen(result, "xbnummer"));
            // Sales 100.00 + 50.00, cost 60.00 + 20.00, gross profit 70.00, 46.67 % of sales.
            Assert.Equal(new[] { 150m, 80m, 70m, 46.67m }, new[] { "xnetto", "xekpreis", "xrohertrag", "xrohproz" }.Select(feld => (decimal)result.fGetDataTable().Rows[0][feld]));
        }

        [Fact]
        public void DailySalesByTheCustomersRepsGiveEachRepHisOwnCustomersSales()
        {
            Init();
            var tag = new DateTime(2000, 1, 1).AddDays(Neu(0, 20000));
            int erster = Neu(100000, 500000000), zweiter = erster + 1;
            // Two customers of two reps, whose invoices carry the same document rep.
            foreach (var (vertreter, vkpreis) in new[] { (erster, 100m), (zweiter, 40m) })
            {
                var kunde = Kunde("Kunde");
                Sql("UPDATE kunden SET kdverknr = @p0 WHERE kdnummer = @p1 AND kdmankey = @p2", vertreter, kunde, DDman.nKunden);
                Sql("INSERT INTO rechkk (bsbeltyp, bsbelnr, bskundennr, bskdmankey, bsdatum, bsmankey, bsverknr, bsvkpreis, bsekpreis) VALUES ('F', @p0, @p1, @p2, @p3, @p4, 7, @p5, 10)",
                    Neu(), kunde, DDman.nKunden, tag, DDman.nAktiverMandant, vkpreis);
            }
            // The terms as TagumsViewModel hands them on for a project whose settings string asks for the customers' reps (type 5) of a list.
            var read = DDFactoryReadSelect.CreateReadSelect("tagums");
            read.fGetVirtualTable(new[] { "ROH", "", $"<Von>{tag:yyyy-MM-dd}</Von><Bis>{tag:yyyy-MM-dd}</Bis><BeaTYP>5</BeaTYP><BeaListe>{erster};{zweiter}</BeaListe>", "xmlContainsProjectElement", "", "" });

            var result = read.fSelectRows(new Dictionary<string, object> { ["DatumVon"] = tag, ["DatumBis"] = tag, ["Filiale"] = "" });

            Assert.Equal(new[] { $"  {erster} 100.00", $"  {zweiter} 40.00", "2 0 140.00" }, Zeilen(result, "xSort", "xbnummer", "xnetto").OrderBy(z => z));
        }

        [Fact]
        public void DailySalesByTheRepsOfTheAddressPartsGiveEachRepHisOwnSales()
        {
            // Setting 118 = 2: the rep of the customer's address part the document names.
            Init(("_ve", "118", "2"));
            var tag = new DateTime(2000, 1, 1).AddDays(Neu(0, 20000));
            int erster = Neu(100000, 500000000), zweiter = erster + 1;
            // Two customers of one clerk, whose address parts have two reps.
            foreach (var (vertreter, vkpreis) in new[] { (erster, 100m), (zweiter, 40m) })
            {
                Sql("INSERT INTO kobea (kobnummer, kobmankey, kobname, kobkeinums) VALUES (@p0, @p1, 'Vertreter', 0)", vertreter, DDman.nBearbeiter);
                var kunde = Kunde("Kunde");
                Sql("INSERT INTO adresspa (panummer, palfdnr, pabea) SELECT kdadnummer, 1, @p0 FROM kunden WHERE kdnummer = @p1 AND kdmankey = @p2", vertreter, kunde, DDman.nKunden);
                Sql("INSERT INTO rechkk (bsbeltyp, bsbelnr, bskundennr, bskdmankey, bsdatum, bsmankey, bspalfdnr, bsvkpreis, bsekpreis) VALUES ('F', @p0, @p1, @p2, @p3, @p4, 1, @p5, 10)",
                    Neu(), kunde, DDman.nKunden, tag, DDman.nAktiverMandant, vkpreis);
            }
            var read = DDFactoryReadSelect.CreateReadSelect("tagums");
            read.fGetVirtualTable(new[] { "ROH", "", $"<Von>{tag:yyyy-MM-dd}</Von><Bis>{tag:yyyy-MM-dd}</Bis>", "xmlDoesNotContainProjectElement", "", "" });

            var result = read.fSelectRows(new Dictionary<string, object> { ["DatumVon"] = tag, ["DatumBis"] = tag, ["Filiale"] = "" });

            Assert.Equal(new[] { $"  {erster} 100.00", $"  {zweiter} 40.00", "2 0 140.00" }, Zeilen(result, "xSort", "xbnummer", "xnetto").OrderBy(z => z));
        }

        [Fact]
        public void InvoiceLinesOfACustomerForOneDocumentWithTheirReturns()
        {
            Init();
            var kunde = Kunde("Kunde");
            Sql("IF NOT EXISTS (SELECT * FROM ael WHERE aridnr = 68) BEGIN SET IDENTITY_INSERT ael ON; INSERT INTO ael (aridnr, aranummer) VALUES (68, 'A68'); SET IDENTITY_INSERT ael OFF END");
            var belnr = 0;
            foreach (var typ in new[] { "F", "F", "M" })
            {
                var nr = Neu();
                belnr = belnr == 0 ? nr : belnr;
                var belid = Wert("INSERT INTO rechkk (bsbeltyp, bsbelnr, bskundennr, bsdatum, bsmankey, bsstbear) VALUES (@p0, @p1, @p2, @p3, @p4, 0); SELECT CAST(SCOPE_IDENTITY() AS int)", typ, nr, kunde, new DateTime(2026, 6, 1), DDman.nAktiverMandant);
                // 68 is the item the read lists; the return (M) gives back one piece of the first invoice's position 1.
                Sql("INSERT INTO rechkp (bpbelid, bpbeltyp, bpbelnr, bpposnr, bpidnr, bpmankey, bpkundennr, bpgrund, bpstueck, bpvkpreis, bpuposnr) VALUES (@p0, @p1, @p2, 1, @p3, @p4, @p5, @p6, @p7, 12.35, 1)",
                    belid, typ, nr, typ == "M" ? 0 : 68, DDman.nAktiverMandant, kunde, typ == "M" ? "R" : " ", typ == "M" ? 1 : 3);
                if (typ == "M")
                    Sql("INSERT INTO rechw (bwbelid, bwmankey, bwausr, bwausrtyp) VALUES (@p0, @p1, @p2, 'F')", belid, DDman.nAktiverMandant, belnr);
            }
            // A workshop order (L) takes back one more piece of that position.
            var werkstatt = Beleg("bestkk", "L", kunde, new DateTime(2026, 6, 2), 68);
            Sql("UPDATE bestkp SET bpgrund = 'R', bpstueck = 1, bpuposnr = 1 WHERE bpbelnr = @p0 AND bpbeltyp = 'L'; INSERT INTO bestw (bwbelid, bwmankey, bwausr, bwausrtyp) SELECT bsbelid, bsmankey, @p1, 'F' FROM bestkk WHERE bsbelnr = @p0 AND bsbeltyp = 'L'", werkstatt, belnr);
            var read = DDFactoryReadSelect.CreateReadSelect("likdrg");
            // The three parameters as LikdrgViewModel hands them on: the customer, the title's text, the document number.
            read.fGetVirtualTable(new[] { kunde.ToString(), "Kunde", belnr.ToString() });

            var result = read.fSelectRows(new Dictionary<string, object> { ["DatumAb"] = DBNull.Value });

            Assert.Equal(new[] { $"F {belnr} 1 3.000 2.000" }, Zeilen(result, "bpbeltyp", "bpbelnr", "bpposnr", "bpstueck", "xWerkRg"));
            Assert.All(new[] { "bpbelid", "bsdatum", "bsgara", "ardez", "arvkdez", "bpvkpreis", "bpwaehrung", "bpmgut", "bsversend", "bszb" }, c => Assert.True(result.fGetDataTable().Columns.Contains(c), c));
        }

        [Fact]
        public void AvailabilityOfANewPositionFromStockAndAPurchaseOrder()
        {
            Init();
            var artikel = Artikel();
            var lager = NeuerKey("L", 10);
            var termin = DateTime.Today.AddDays(10);
            var belid = Neu();
            Sql("INSERT INTO aellager (mlidnr, mllager, mlmankey, mlbestand) VALUES (@p0, @p1, @p2, 3)", artikel, lager, DDman.nAktiverMandant);
            var lieferant = Neu();
            Sql("INSERT INTO lief (lfnummer, lfmankey, lfadnummer) VALUES (@p0, @p1, @p2)", lieferant, DDman.nLief, Adresse("Lieferant"));
            Sql("INSERT INTO bestlk (lbbelid, lbliefnr, lblfmankey, lbstbear) VALUES (@p0, @p1, @p2, 0)", belid, lieferant, DDman.nLief);
            Sql("INSERT INTO bestlp (lpbelid, lpbeltyp, lpbelnr, lpidnr, lplager, lpmankey, lpstueck, lptermin) VALUES (@p0, 'B', @p0, @p1, @p2, @p3, 4, @p4)", belid, artikel, lager, DDman.nAktiverMandant, termin);
            var read = DDFactoryReadSelect.CreateReadSelect("invkverf");
            read.fGetVirtualTable(new[] { $"<bpidnr>{artikel}</bpidnr><bplager>{lager}</bplager><bpstueck>5</bpstueck>", "" });

            var zeilen = Zeilen(read.fSelectRows(new Dictionary<string, object> { ["bestTermine"] = false }), "xZeilenTyp", "xStKum");

            Assert.Equal(new[] { "B 3.000", "EK 7.000", "A 7.000" }, zeilen);
            Assert.Equal(termin, read.ZusatzWert);
        }

        [Fact]
        public void OwnPostingsOfTheItemTheTableFormOpensFor()
        {
            Init();
            int artikel = Artikel(), anderer = Artikel(), einheit = Neu();
            // The list shows each item's unit (kome), so the items get one.
            Sql("INSERT INTO kome (komnummer, kommankey, komabk) VALUES (@p0, @p1, 'Stk'); UPDATE ael SET arme = @p0 WHERE aridnr IN (@p2, @p3)", einheit, DDman.nMengenEinheiten, artikel, anderer);
            foreach (var idnr in new[] { artikel, anderer })
                Sql("INSERT INTO eigbest (ebidnr, ebdatum, ebmenge, ebmankey) VALUES (@p0, @p1, 2, @p2)", idnr, new DateTime(2026, 7, 1), DDman.nAktiverMandant);

            // The filter as TabEigbestViewModel builds it: the item's id.
            var zeilen = Zeilen(DDFactoryRead.CreateRead("eigbest", artikel.ToString(), "").fSelectAll("", false), "ebidnr");

            Assert.Equal(new[] { artikel.ToString() }, zeilen);
        }

        [Fact]
        public void TestPostingOfTheItemShowsItsProcessorOnceFromTheProcessorsSet()
        {
            Init();
            int artikel = Artikel(), bea = Neu();
            // The processor's number also exists in another set of processors.
            Sql("INSERT INTO kobea (kobnummer, kobmankey, kobname) VALUES (@p0, @p1, 'Eigener'), (@p0, @p2, 'Fremder')", bea, DDman.nBearbeiter, DDman.nBearbeiter + 1);
            Sql("INSERT INTO testbest (tbidnr, tbdatum, tbmenge, tbbeakz, tbmankey) VALUES (@p0, @p1, 2, @p2, @p3)", artikel, new DateTime(2026, 7, 1), bea, DDman.nAktiverMandant);

            // The filter as TabTestbestViewModel builds it: the item's id.
            var zeilen = Zeilen(DDFactoryRead.CreateRead("testbest", artikel.ToString()).fSelectAll("", false), "tbbeakz", "kobname");

            Assert.Equal(new[] { $"{bea} Eigener" }, zeilen.Select(z => z.Trim()));
        }

        [Theory]
        [InlineData("tNummer")]
        [InlineData("tmanummer")]
        public void SalesDocumentSearchListsTheDocumentsOfTheCustomerOrOfTheItemOfTheirLines(string feld)
        {
            Init();
            int kunde = Kunde("Kunde"), artikel = Artikel();
            var belnr = Beleg("rechkk", "F", kunde, new DateTime(2024, 5, 17), artikel);
            // The search by item shows the stock of the line's store.
            Sql("INSERT INTO aellager (mlidnr, mllager, mlmankey) VALUES (@p0, '', @p1)", artikel, DDman.nAktiverMandant);

            // As the search form bsvkkopf opened from the sales form: its structure, then the search by the field.
            DDFactoryRead.CreateExeinit().InitializeGlobals();
            var read = DDFactoryReadSelect.CreateReadSelect("bsvkkopf");
            read.fGetVirtualTable(new[] { "_avBelegArt", "BSVK" });
            var suche = new Dictionary<string, object> { ["cb_Beleg"] = false, [feld] = feld == "tNummer" ? kunde : artikel };

            Assert.Equal(new[] { belnr.ToString() }, Zeilen(read.fSelectRows(suche), "bsbelnr"));
        }

        [Fact]
        public void MarkableLinesOfADocumentHandedOnAsXml()
        {
            Init();
            var artikel = Artikel();
            var kategorie = NeuerKey("K", 10);
            Sql("INSERT INTO aelka (kkidnr, kklfdnr, kkkat) VALUES (@p0, 0, @p1)", artikel, kategorie);
            string Zeile(int posnr, string stueck) => $"<curpos><bpposnr>{posnr}</bpposnr><bpidnr>{artikel}</bpidnr><bplager>L1</bplager><bpstueck>{stueck}</bpstueck><bpvkpreis>12.50</bpvkpreis>"
                + "<bpzusben></bpzusben><arben>Schraube</arben><artyp>A</artyp><aranummer>A-1</aranummer><bpzuspos></bpzuspos><xlfdnr>0</xlfdnr><bpaltern>1</bpaltern>"
                + "<posmark>false</posmark><xxmlael></xxmlael><xArKat></xArKat><aolago1></aolago1></curpos>";

            // The lines as LivkposmarkViewModel hands them on: the XML as the first term, FilterValue2 empty.
            var zeilen = Zeilen(DDFactoryReadSelect.CreateReadSelect("livkposmark").fSelectRows($"<VFPData>{Zeile(1, "2")}{Zeile(2, "1.500")}</VFPData>", ""), "bpposnr", "xPosition", "xGesammtpreis", "xArKat");

            Assert.Equal(new[] { $"1 A 25.00 {kategorie}", $"2 A 18.75 {kategorie}" }, zeilen);
        }

        [Theory]
        [InlineData("tschecknr", false)]
        [InlineData("tKdArtNr", false)]
        [InlineData("tEingNr", false)]
        [InlineData("tEingNr", true)]
        public void SalesDocumentSearchFindsTheInvoiceByItsChequeCustomerItemOrIntakeNumber(string feld, bool mitArtikel)
        {
            Init();
            var artikel = Artikel();
            var kunde = Kunde("Kunde");
            var belnr = Beleg("rechkk", "F", kunde, new DateTime(2026, 7, 1), artikel);
            var belid = Wert("SELECT bsbelid FROM rechkk WHERE bsbelnr = @p0 AND bsbeltyp = 'F'", belnr);
            var wert = NeuerKey("S", 15);
            // The invoice's cheque, its line's customer item number and its workshop intake number, all the same key.
            Sql("UPDATE rechkk SET bsdrnummer = @p0 WHERE bsbelid = @p0; UPDATE rechkp SET bpkundennr = @p1 WHERE bpbelid = @p0", belid, kunde);
            Sql("INSERT INTO rechkkdr (btdrnummer, btdrmankey, btdrscheck) VALUES (@p0, @p1, @p2)", belid, DDman.nAktiverMandant, wert);
            Sql("INSERT INTO kdartnum (kaaridnr, kakdnummer, kamankey, kakdartnr) VALUES (@p0, @p1, @p2, @p3)", artikel, kunde, DDman.nAktiverMandant, wert);
            Sql("INSERT INTO rechw (bwbelid, bwbeltyp, bwbelnr, bwmankey, bweingnr, bwhist) VALUES (@p0, 'F', @p1, @p2, @p3, 0)", belid, belnr, DDman.nAktiverMandant, wert);
            Sql("INSERT INTO aellager (mlidnr, mllager, mlmankey) VALUES (@p0, '', @p1)", artikel, DDman.nAktiverMandant);

            // As the search form bsvkkopf opened from the sales form, searching invoices (F) by the field.
            DDFactoryRead.CreateExeinit().InitializeGlobals();
            var read = DDFactoryReadSelect.CreateReadSelect("bsvkkopf");
            read.fGetVirtualTable(new[] { "_avBelegArt", "BSVK" });
            var suche = new Dictionary<string, object> { ["cb_Beleg"] = true, ["cb_BelegArt"] = "F", [feld] = wert };
            if (mitArtikel)
                suche["tmanummer"] = artikel;

            Assert.Equal(new[] { belnr.ToString() }, Zeilen(read.fSelectRows(suche), "bsbelnr"));
        }

        [Theory]
        [InlineData("B", "tUrbelegNr")]
        [InlineData("B", "tSerNr")]
        [InlineData("R", "tBeakz")]
        [InlineData("R", "tNummer")]
        [InlineData("B", "cb_Datum")]
        [InlineData("R", "cb_Datum")]
        [InlineData("R", "cb_EDatum")]
        [InlineData("R", "tschecknr")]
        [InlineData("R", "tHerst")]
        public void PurchaseDocumentSearchFindsTheOrderOrTheSupplierInvoiceBySearchField(string belegArt, string feld)
        {
            Init();
            var artikel = Artikel();
            int lieferant = Neu(), belnr = Neu(), beakz = Neu(1, 30000), urbelnr = Neu();
            var serie = NeuerKey("S", 20);
            var herst = NeuerKey("H", 6);
            // A day of its own, before 2079 (where CharExp cuts dates off), so that the search by date finds only this run's invoice.
            var tag = new DateTime(2000, 1, 1).AddDays(Neu(0, 28000));
            // The item is of the first kind of the form's list of kinds of lines, with a manufacturer of its own.
            Sql("UPDATE ael SET artyp = @p0, arkzselekt = @p2 WHERE aridnr = @p1", global::dnI18n.DDlistCap.ListStringKeysForListCaption["_ahPosArt"][0], artikel, herst);
            Sql("INSERT INTO lief (lfnummer, lfmankey, lfadnummer) VALUES (@p0, @p1, @p2)", lieferant, DDman.nLief, Adresse("Lieferant"));
            // An order with its original document (the first kind of the form's list), one line and its serial number.
            var urbeltyp = global::dnI18n.DDlistCap.ListStringKeysForListCaption["_aeUrBelegart"][0];
            Sql("INSERT INTO bestlk (lbbelid, lbbeltyp, lbbelnr, lbmankey, lbliefnr, lblfmankey, lbdatum, lbubeltyp, lbubelnr) VALUES (@p0, 'B', @p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                belnr, DDman.nAktiverMandant, lieferant, DDman.nLief, tag, urbeltyp, urbelnr);
            Sql("INSERT INTO bestlp (lpbelid, lpbeltyp, lpbelnr, lpposnr, lpidnr, lpmankey) VALUES (@p0, 'B', @p0, 1, @p1, @p2)", belnr, artikel, DDman.nAktiverMandant);
            // An order of the next day with the same item, outside the period.
            var danach = Neu();
            Sql("INSERT INTO bestlk (lbbelid, lbbeltyp, lbbelnr, lbmankey, lbliefnr, lblfmankey, lbdatum) VALUES (@p0, 'B', @p0, @p1, @p2, @p3, @p4)",
                danach, DDman.nAktiverMandant, lieferant, DDman.nLief, tag.AddDays(1));
            Sql("INSERT INTO bestlp (lpbelid, lpbeltyp, lpbelnr, lpposnr, lpidnr, lpmankey) VALUES (@p0, 'B', @p0, 1, @p1, @p2)", danach, artikel, DDman.nAktiverMandant);
            Sql("INSERT INTO serien (sebelnr, sebeltyp, sekltyp, seposnr, semankey, sesernr, seidnr) VALUES (@p0, 'B', 'L', 1, @p1, @p2, @p3)", belnr, DDman.nAktiverMandant, serie, artikel);
            // A supplier invoice with its processor, date and cheque, due and open (119.00 of which 50.00 paid), billing the order's line.
            var lrbelid = Wert("INSERT INTO rechlk (lrmankey, lrliefnr, lrbelegtyp, lrbelegnr, lrdatum, lrbeakz, lrdrnummer, lrfaellig, lroffen, lrbrutto, lrgezahlt) VALUES (@p0, @p1, 'R', @p2, @p3, @p4, @p2, @p3, 'R', 119, 50); SELECT CAST(SCOPE_IDENTITY() AS int)",
                DDman.nAktiverMandant, lieferant, belnr, tag, beakz);
            Sql("INSERT INTO rechlkwe (lrwbelid, lrwbeltyp, lrwbelnr, lrwmankey, lrwposnr, lrwidnr, lrwstueck) VALUES (@p0, 'B', @p1, @p2, 1, @p3, 1)", lrbelid, belnr, DDman.nAktiverMandant, artikel);
            Sql("INSERT INTO rechlkdr (ltdrnummer, ltdrmankey, ltdrbeleg) VALUES (@p0, @p1, @p2)", belnr, DDman.nAktiverMandant, serie.Substring(0, 15));
            var werte = new Dictionary<string, object> { ["tUrbelegNr"] = urbelnr, ["tSerNr"] = serie, ["tBeakz"] = beakz, ["tNummer"] = lieferant, ["tschecknr"] = serie.Substring(0, 15), ["tHerst"] = herst, ["cb_Datum"] = true, ["cb_EDatum"] = true };

            // As the search form bsekkopf opens: its list of kinds, then the lookup row with the kind and the field.
            DDFactoryRead.CreateExeinit().InitializeGlobals();
            var read = DDFactoryReadSelect.CreateReadSelect("bsekkopf");
            read.fGetVirtualTable(new[] { "_aeBelegArtRg", "" });
            var suche = new Dictionary<string, object>
            {
                ["cb_Beleg"] = true, ["cb_BelegArt"] = belegArt, ["cb_UrbelegArt"] = 0, ["cb_makat"] = 0, ["cb_KdBelTyp"] = 0, [feld] = werte[feld],
                ["tDatumV"] = tag, ["tDatumB"] = tag, ["tEdatumV"] = tag, ["tEdatumB"] = tag, ["tDatTerminV"] = tag, ["tDatTerminB"] = tag,
            };

            var ergebnis = read.fSelectRows(suche);

            Assert.Equal(new[] { belnr.ToString() }, Zeilen(ergebnis, "lbbelnr").Select(z => z.Trim()).Distinct());
            // The supplier invoice's open amount, by its header (8) or by its lines (9).
            if (belegArt == "R")
            {
                Assert.All(Zeilen(ergebnis, "xOffen"), z => Assert.Equal("69.00", z));
                // The same form then searching orders by the original document finds the order, not invoices.
                suche = new Dictionary<string, object> { ["cb_Beleg"] = true, ["cb_BelegArt"] = "B", ["cb_UrbelegArt"] = 0, ["tUrbelegNr"] = urbelnr };
                Assert.Equal(new[] { belnr.ToString() }, Zeilen(read.fSelectRows(suche), "lbbelnr").Select(z => z.Trim()).Distinct());
            }
        }
    }
}
