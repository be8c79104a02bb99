using System;
using System.Data;
using System.Linq;
using ExeStart;
using fenvoBex.Interfaces;
using global::pelveRel.DDFactory;
using Xunit;
using static Enterprise.Tests.pelveRel.Daten;

namespace Enterprise.Tests.pelveRel
{
    /// <summary>
    /// The data classes of the free forms menmitarbeiter, zaltavel, manbest, liefrech, vefavor, vemenu, TableLanguageEditor, tabherstonlid, wvoreing and packagingError on the SQL Server
    /// stand-in, created through DDFactoryFree as their view models create them and called with the
    /// keys and rows the view models hand over.
    /// </summary>
    [Collection("AppGlob")]
    [Trait("Category", "DataJob")]
    public class FreeFormDataTests
    {
        public FreeFormDataTests() => Settings.Init();

        [Fact]
        public void EmployeeRowIsSavedAndReadBack()
        {
            int nummer = Neu();
            Sql("INSERT INTO kobea (kobnummer, kobmankey, kobname) VALUES (@p0, @p1, 'Muster')", nummer, DDman.nBearbeiter);

            // An employee without a row opens with a new one, which the save inserts.
            var row = DDFactoryFree.Create("menmitarbeiter").fSelect(null, nummer.ToString()).fGetTopOne();
            row["komenmekommentar"] = "Teilzeit";
            row["komemeistraucher"] = true;
            var saved = DDFactoryFree.Create("menmitarbeiter").fSpeichern("SPEICHERN", row);
            var back = DDFactoryFree.Create("menmitarbeiter").fSelect(null, nummer.ToString());

            Assert.True(saved.elOk, saved.ecMessage);
            Assert.Equal(1, back.enCount);
            Assert.Equal("Teilzeit", back.fGetTopOne().Field<string>("komenmekommentar"));
            Assert.True(back.fGetTopOne().Field<bool>("komemeistraucher"));
        }

        [Fact]
        public void ParcelOfADocumentIsSavedAndReadBack()
        {
            int belnr = Neu();

            var saved = DDFactoryFree.Create("zaltavel").fSpeichern("", "F", belnr.ToString(), "4711", "3", "1Z999", 2.5m.ToString(), 4.9m.ToString(), "Buecher", "UPS");

            Assert.True(saved.elOk, saved.ecMessage);
            var paket = Sql("SELECT udpaketnr, udgewicht, udgeb, udcontent, udcarrier, udnummer, udvsnr FROM vsupsdat "
                + "INNER JOIN vsupsdbn ON ubintnr = udintnr WHERE ubbeltyp = 'F' AND ubbelnr = @p0 AND ubmankey = @p1", belnr, DDman.nAktiverMandant).Rows.Cast<DataRow>().Single();
            Assert.Equal("1Z999", paket.Field<string>("udpaketnr").Trim());
            Assert.Equal(2.5m, paket.Field<decimal>("udgewicht"));
            Assert.Equal(4.9m, paket.Field<decimal>("udgeb"));
            Assert.Equal("Buecher", paket.Field<string>("udcontent").Trim());
            Assert.Equal("UPS", paket.Field<string>("udcarrier").Trim());
            Assert.Equal(4711, paket.Field<int>("udnummer"));
            Assert.Equal(3, paket.Field<int>("udvsnr"));
        }

        [Fact]
        public void StockQuantityIsMovedToAnotherWarehouse()
        {
            int idNr = (int)Wert("INSERT INTO ael (armankey, artyp, aranummer, arben, ardez, arekdez) VALUES (@p0, 'A', @p1, 'Umlagerartikel', 0, 2); SELECT CAST(SCOPE_IDENTITY() AS int)",
                DDman.nAel, "M" + Neu());
            // HL's stock has a purchase price, so the booking works out the mixed price of each warehouse.
            Sql("INSERT INTO aellager (mlidnr, mlmankey, mllager, mlbestand, mlekpreis) VALUES (@p0, @p1, 'HL', 10, 4.50)", idNr, DDman.nAktiverMandant);
            Sql("INSERT INTO vemand (vmlmankey, vmllager, vmlek) VALUES (@p0, 'HL', 1), (@p0, 'L2', 1)", DDman.nAktiverMandant);
            var free = DDFactoryFree.Create("manbest");

            // The lookup row: the article in HL, to be moved to L2 (no second article).
            var lookup = new DataTable();
            lookup.Columns.Add("taridnrvon", typeof(int));
            lookup.Columns.Add("mllager", typeof(string));
            lookup.Columns.Add("taridnrnach", typeof(int));
            lookup.Columns.Add("mllager1", typeof(string));
            var lookupRow = lookup.Rows.Add(idNr, "HL", 0, "L2");
            var vorher = free.fSelect("SELECT_VON", lookupRow);

            // The form's row: 3 of the free stock of HL (10 to 7) go to L2 (0 to 3).
            var form = new DataTable();
            foreach (var feld in new[] { "Best", "Best2", "Bestwe", "MBV", "MBF", "MBD", "MBR", "MBE", "MBA" })
                foreach (var name in new[] { "tMan", "tOld" })
                {
                    form.Columns.Add(name + feld, typeof(decimal)).DefaultValue = 0m;
                    form.Columns.Add(name + feld + "1", typeof(decimal)).DefaultValue = 0m;
                }
            form.Columns.Add("bebem", typeof(string));
            form.Columns.Add("kombkey", typeof(string)).DefaultValue = "";
            var row = form.Rows.Add();
            row["tOldBest"] = 10m;
            row["tManBest"] = 7m;
            row["tManBest1"] = 3m;
            row["bebem"] = "Umlagerung";

            var ersteZeile = free.fSpeichern("FIRST_ROW", lookupRow);
            var saved = free.fSpeichern("", row);
            var nachher = free.fSelect("SELECT_VON", lookupRow);

            Assert.Equal(1, vorher.enCount);
            Assert.Equal(10m, ((DataRow)vorher.fGetDataTable().ExtendedProperties["oRowLg"]).Field<decimal>("mlbestand"));
            Assert.True(ersteZeile.elOk);
            Assert.True(saved.elOk, saved.ecMessage);
            var lagerZeile = (DataRow)nachher.fGetDataTable().ExtendedProperties["oRowLg"];
            Assert.Equal(7m, lagerZeile.Field<decimal>("mlbestand"));
            Assert.Equal(3m, lagerZeile.Field<decimal>("mlbestand1"));
            // Logged: each store's stock change, and the mixed price L2 gets with its first stock.
            Assert.Equal("HL:MBB:-3:0 L2:MBB:3:0 L2:MEK:3:4.5", string.Join(" ", Sql("SELECT belager, bekey, bemenge, bewert FROM prbest WHERE beidnr = @p0 AND bebem = 'Umlagerung' ORDER BY belager, bekey", idNr).AsEnumerable()
                .Select(r => $"{r.Field<string>("belager").Trim()}:{r.Field<string>("bekey").Trim()}:{r["bemenge"]:0.##}:{r["bewert"]:0.##}")));
            Assert.Equal(4.50m, (decimal)Wert("SELECT mlekpreis FROM aellager WHERE mlidnr = @p0 AND mllager = 'L2'", idNr));
        }

        [Fact]
        public void SupplierInvoiceIsSavedAndItsVatLineReadBack()
        {
            int lief = Neu();
            var free = DDFactoryFree.Create("liefrech");
            free.ecSuchbegriffe = new[] { lief.ToString(), "", "0" };
            // No goods receipt linked: the form hands over the empty rechlkwe table.
            free.fSelect("", free.fSelect("RechlkWe", "").fGetDataTable());

            // The form's row, with the column types its control kinds give (CmnCbo and Integer
            // int, NumericUpDown decimal, DateBox DateTime, CheckBox bool, the rest text).
            var form = new DataTable();
            foreach (var name in new[] { "cbbelegart", "tnummer", "tlrbeakz", "tlrskfae", "tlrfaellign", "tlrbnummer", "tlrintbelnr", "tlrkversand",
                "tlrkverpack", "tlrkversich", "tlrkrekto", "tlrknetto1", "tlrknetto2", "ds_mwst1", "ds_mwst2" })
                form.Columns.Add(name, typeof(int)).DefaultValue = 0;
            foreach (var name in new[] { "tlrbrutto", "tlrversend", "tlrverpack", "tlrversich", "tlrskprz", "tukurs", "ueinh", "tlrnetto1", "tlrnetto2", "tlrmwst1", "tlrmwst2" })
                form.Columns.Add(name, typeof(decimal)).DefaultValue = 0m;
            form.Columns.Add("tlrdatum", typeof(DateTime));
            form.Columns.Add("tlrfaellig", typeof(DateTime));
            foreach (var name in new[] { "cbustdatum", "cbrc" })
                form.Columns.Add(name, typeof(bool)).DefaultValue = false;
            foreach (var name in new[] { "tlrtext", "tlrbelegnr", "tlropk", "tlrzanummer", "twaehrung", "projekt" })
                form.Columns.Add(name, typeof(string)).DefaultValue = "";
            var row = form.Rows.Add();
            row["tnummer"] = lief;
            row["tlrbelegnr"] = "RE" + lief;
            row["tlrdatum"] = DateTime.Today;
            row["twaehrung"] = "EUR";
            row["tlrbrutto"] = 119m;
            row["tlrnetto1"] = 100m;
            row["tlrmwst1"] = 19m;
            row["tlrknetto1"] = 3400;

            var saved = free.fSpeichern("TRANSBEGIN", row);

            Assert.True(saved.elOk, saved.ecMessage);
            var kopf = Sql("SELECT lrbelid, lrbrutto FROM rechlk WHERE lrliefnr = @p0 AND lrbelegnr = @p1", lief, "RE" + lief).Rows.Cast<DataRow>().Single();
            Assert.Equal(119m, kopf.Field<decimal>("lrbrutto"));
            // Display mode reads the VAT line back as the form does: the rate, tax and cost account.
            var mwst = free.fSelect("MWST_RECHLK", kopf.Field<int>("lrbelid").ToString()).fGetTopOne();
            Assert.Equal(1, mwst.Field<int>("brmwstid"));
            Assert.Equal(19m, mwst.Field<decimal>("brmwst"));
            Assert.Equal(3400, mwst.Field<int>("brknetto"));
        }

        // Choosing a supplier takes over his terms, read as the form reads them
        // (LiefrechViewModel.InitBeleg.cs 386-467).
        [Fact]
        public void SupplierTermsAreReadForTheInvoice()
        {
            int lief = Neu();
            Sql("INSERT INTO lief (lfnummer, lfmankey, lfadnummer, lfsktage, lfskproz, lfnetage, lfzbart, lfwae) VALUES (@p0, @p1, @p2, 14, 2.5, 30, 1, 'USD')",
                lief, DDman.nLief, Adresse("Lieferant"));

            var terms = DDFactoryFree.Create("liefrech").fSelect("LIEF", lief.ToString()).fGetTopOne();

            Assert.Equal(14, terms.Field<int>("lfsktage"));
            Assert.Equal(2.5m, terms.Field<decimal>("lfskproz"));
            Assert.Equal(30, terms.Field<int>("lfnetage"));
            Assert.Equal(1, terms.Field<byte>("lfzbart"));
            Assert.Equal("USD", terms.Field<string>("lfwae").Trim());
        }

        // vefavor's copy: the area shown (0, the standard favourites) goes into a new area, which
        // then exists and is listed (VefavorViewModel.KopierenIn_Click, MenueBereichInit).
        [Fact]
        public void FavouritesAreCopiedIntoANewArea()
        {
            string bereich = NeuerKey("F", 10);
            var free = DDFactoryFree.Create("vefavor");
            var favoriten = free.fSelect("", Bereich(0)).fGetDataTable();
            favoriten.ExtendedProperties["bereich"] = bereich;

            var saved = free.fSpeichern("", favoriten);

            Assert.True(saved.elOk, saved.ecMessage);
            Assert.True(free.fSpeichern("K", bereich).elOk);
            Assert.Contains(bereich, ((IListValueInit<string>)free).GetList("").fGetList());
            Assert.Equal(6, (int)Wert("SELECT mfvsort FROM vefavor WHERE mfvkz = @p0 AND mfvlink = 'vfps:CRM{kdnummer}'", bereich));
        }

        // vemenu opens on area 0: the catalog of the standard menu items, whose columns its table
        // shows (VemenuViewModel.Init; CreateTable wants the extended properties).
        [Fact]
        public void MenuFormOpensOnTheStandardMenuCatalog()
        {
            var katalog = DDFactoryFree.Create("vemenu").fSelect("", Bereich(0));

            Assert.True(katalog.elOk, katalog.ecMessage);
            Assert.Equal(1, katalog.fGetTopOne().Field<int>("xId"));
            Assert.NotEmpty(katalog.fGetDataTable().ExtendedProperties);
        }

        // vemenu's copy: an area's entries go into a new area, which then exists, is listed and
        // loads them (VemenuViewModel.KopierenIn_Click, MenueBereichInit, Table_ColumnChanging).
        [Fact]
        public void MenuEntriesAreCopiedIntoANewArea()
        {
            string von = NeuerKey("M", 10), nach = NeuerKey("M", 10);
            Sql("INSERT INTO vemenu (mtxkz, mtxart, mtxlink, mtxcaption, mtxnoaktiv, mtxsort) VALUES (@p0, 'KD', 'vfps:KD{kdnummer}', 'Kunde', 0, 1)", von);
            var free = DDFactoryFree.Create("vemenu");
            var bereiche = (IListValueInit<string>)free;
            var eintraege = free.fSelect("", Bereich(bereiche.GetList("").fGetList().IndexOf(von))).fGetDataTable();
            eintraege.ExtendedProperties["bereich"] = nach;

            var saved = free.fSpeichern("", eintraege);

            Assert.True(saved.elOk, saved.ecMessage);
            Assert.True(free.fSpeichern("K", nach).elOk);
            var kopie = free.fSelect("", Bereich(bereiche.GetList("").fGetList().IndexOf(nach)));
            Assert.Equal("vfps:KD{kdnummer}", kopie.fGetTopOne().Field<string>("mtxlink").Trim());
        }

        // A translation of an article category is saved and read back as the language editor does
        // (TabKatael3ViewModel's #LANGUAGE#, TableLanguageEditorViewModel).
        [Fact]
        public void CategoryTranslationIsSavedAndReadBack()
        {
            string sprache = NeuerKey("", 3), kategorie = NeuerKey("K", 10);
            Sql("INSERT INTO kosprach (kospkz, kospbez) VALUES (@p0, 'Test')", sprache);
            var free = DDFactoryFree.Create("TableLanguageEditor");
            var texte = free.fSelect("LANG_kokatsp3_" + kategorie, "ks3text◘Text").fGetDataTable();
            texte.Rows[0][sprache] = "Bolts";

            var saved = free.fSpeichern("SAVE", texte);

            Assert.True(saved.elOk, saved.ecMessage);
            Assert.Equal("Bolts", free.fSelect("LANG_kokatsp3_" + kategorie, "ks3text◘Text").fGetTopOne()[sprache]);
        }

        // The assignment form hands over the rows of its right side only, a row moved there still
        // with kheonummer 0 (BaseAssignmentsViewModel.ConfirmCommand_Execute).
        [Fact]
        public void ManufacturerOrganisationsAreStoredByTheirNumbers()
        {
            int org = Neu();
            Sql("INSERT INTO veorga (ornummer, orbez) VALUES (@p0, 'Erste'), (@p1, 'Zweite')", org, org + 1);
            var free = DDFactoryFree.Create("tabherstonlid");
            free.ecSuchbegriffe = new[] { NeuerKey("H", 10), DDman.nHersteller.ToString() };
            var rechts = free.fSelect("#DEFAULT#", free.ecSuchbegriffe).fGetDataTable().AsEnumerable().Where(r => r.Field<int>("ornummer") == org + 1);

            var saved = free.fSpeichern("#UPDATE#", rechts.CopyToDataTable());

            Assert.True(saved.elOk, saved.ecMessage);
            var zurueck = free.fSelect("#DEFAULT#", free.ecSuchbegriffe).fGetDataTable().AsEnumerable().Where(r => r.Field<int>("ornummer") >= org && r.Field<int>("ornummer") <= org + 1);
            Assert.Equal(new[] { 0, org + 1 }, zurueck.Select(r => r.Field<int>("kheonummer")));
        }

        // A reminder from a document: its kind letter and number find the customer, or for a purchase
        // document the supplier (WvoreingViewModel.InitWvor).
        [Fact]
        public void ReminderFindsTheCustomerOfTheDocument()
        {
            int belnr = Neu(), kunde = Neu();
            Sql("INSERT INTO rechkk (bsbeltyp, bsbelnr, bskundennr, bspalfdnr, bsmankey) VALUES ('F', @p0, @p1, 2, @p2)", belnr, kunde, DDman.nAktiverMandant);
            Sql("INSERT INTO bestlk (lbbelid, lbbeltyp, lbbelnr, lbliefnr, lbpalfdnr, lbmankey) VALUES (@p0, 'B', @p0, @p1, 3, @p2)", belnr, kunde, DDman.nAktiverMandant);

            var beleg = DDFactoryFree.Create("wvoreing").fSelect("VK", "F", belnr.ToString());
            var bestellung = DDFactoryFree.Create("wvoreing").fSelect("EK", "B", belnr.ToString());

            Assert.True(beleg.elOk, beleg.ecMessage);
            Assert.Equal(kunde, beleg.fGetTopOne().Field<int>("bskundennr"));
            Assert.True(bestellung.elOk, bestellung.ecMessage);
            Assert.Equal((kunde, 3), (bestellung.fGetTopOne().Field<int>("lbliefnr"), bestellung.fGetTopOne().Field<int>("lbpalfdnr")));
        }

        // A reminder changed with a control date keeps its processor and date, and the control date
        // files one more reminder for the user (WvoreingViewModel's save of a loaded reminder).
        [Fact]
        public void ReminderChangedWithAControlDateFilesAControlReminder()
        {
            int bearbeiter = Neu();
            string nummer = "WV" + Neu();
            int wvid = (int)Wert("INSERT INTO wvor (wvbnummer, wvam, wvnummer, wvmankey) VALUES (@p0, @p1, @p2, @p3); SELECT CAST(SCOPE_IDENTITY() AS int)",
                bearbeiter, DateTime.Today.AddDays(3), nummer, DDman.nAktiverMandant);
            var form = new DataTable();
            foreach (var name in new[] { "wvbnummer", "wvum", "wvpertag", "wvperwoche", "wvstatus", "wvaktion", "wvprio", "kontrollet" })
                form.Columns.Add(name, typeof(int)).DefaultValue = 0;
            foreach (var name in new[] { "wvam", "wvfaellig", "wvbegin", "wvend", "kontrolled" })
                form.Columns.Add(name, typeof(DateTime));
            foreach (var name in new[] { "wvaufwandp", "wvaufwandf", "wverled" })
                form.Columns.Add(name, typeof(decimal)).DefaultValue = 0m;
            foreach (var name in new[] { "wvmo", "wvdi", "wvmi", "wvdo", "wvfr", "wvsa", "wvso", "wverstloe", "wvprivat" })
                form.Columns.Add(name, typeof(bool)).DefaultValue = false;
            foreach (var name in new[] { "wvhinweis", "wvnotizen", "wvergebnis", "wvmerkmal", "xkenn", "libeawahl" })
                form.Columns.Add(name, typeof(string)).DefaultValue = "";
            var row = form.Rows.Add();
            row["wvbnummer"] = bearbeiter;
            row["wvam"] = DateTime.Today.AddDays(3);
            row["wvhinweis"] = "Rueckruf";
            row["kontrolled"] = DateTime.Today.AddDays(10);
            form.ExtendedProperties["EXTPROP_PARAMETER"] = new[] { wvid.ToString(), nummer, "", "0", "0", "", "", "" };

            var saved = DDFactoryFree.Create("wvoreing").fSpeichern("Update", row);

            Assert.True(saved.elOk, saved.ecMessage);
            var wvor = Sql("SELECT wvid, wvbnummer, wvam FROM wvor WHERE wvnummer = @p0 ORDER BY wvid", nummer).Rows.Cast<DataRow>().ToList();
            Assert.Equal(2, wvor.Count);
            Assert.Equal((bearbeiter, DateTime.Today.AddDays(3)), (wvor[0].Field<int>("wvbnummer"), wvor[0].Field<DateTime>("wvam")));
            Assert.Equal((DDwsglob._wsglobbnummer, DateTime.Today.AddDays(10)), (wvor[1].Field<int>("wvbnummer"), wvor[1].Field<DateTime>("wvam")));
        }

        // The errors of an invoice position replace its earlier ones, and the save gives its
        // connection back (PackagingErrorViewModel's save: the position's xsatzid and the detail row).
        [Fact]
        public void PackagingErrorsReplaceThoseOfThePosition()
        {
            int satzId = Neu();
            Sql("INSERT INTO rechkverpackf (bvfkpsatzid, bvffehler) VALUES (@p0, 'ALT')", satzId);
            var form = new DataTable();
            foreach (var name in new[] { "bvfbem", "bvffehler", "bvffehler_1" })
                form.Columns.Add(name, typeof(string));
            var spid = Wert("SELECT @@SPID");

            var saved = DDFactoryFree.Create("packagingError").fSpeichern(satzId.ToString(), form.Rows.Add("Karton nass", "K1 - Karton", "K2 - Folie"));

            Assert.True(saved.elOk, saved.ecMessage);
            Assert.Equal(0, Wert("SELECT COUNT(*) FROM sys.sysprocesses WHERE spid > @p0 AND spid <> @@SPID", spid));
            Assert.Equal("K1 K2", string.Join(" ", Sql("SELECT bvffehler FROM rechkverpackf WHERE bvfkpsatzid = @p0 ORDER BY bvffehler", satzId)
                .AsEnumerable().Select(r => r.Field<string>("bvffehler").Trim())));
        }

        /// <summary>The lookup row of vefavor and vemenu: the area combo cb_menus at an index.</summary>
        private static DataRow Bereich(int index)
        {
            var lookup = new DataTable();
            lookup.Columns.Add("cb_menus", typeof(int));
            return lookup.Rows.Add(index);
        }
    }
}
