/*
 * Calls business functions of the pelveRel library directly, without a server, after
 * Settings.Init. One theory invokes each discovered factory method by reflection and checks the
 * type of what it returns. The other tests feed small hand-built DataTables, currency rates and
 * XML into conversion, pricing and licence functions and compare exact results. The pricing test
 * replaces lazily loaded global tables and the current culture and restores them in finally. The
 * collection attribute keeps these tests from running in parallel with other tests of the same
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using garraTro.Enums.Mention;
using global::pelveRel;
using global::pelveRel.DDFactory;
using Xunit;

namespace Enterprise.Tests.pelveRel
{
    /// <summary>
    /// The business functions as dnView's BfService reaches them (the factories), with the example
    /// settings and no server.
    /// </summary>
    [Collection("AppGlob")]
    public class BfTests
    {
        /// <summary>
        /// Yields one theory row per public static Create method of the four factories. Each row
        /// holds the type name, the method name and the parameter count rather than the MethodInfo,
        /// so every row is a simple value.
        /// </summary>
        public static IEnumerable<object[]> FactoryMethods =>
            new[] { typeof(DDFactoryBf), typeof(DDFactorySerienVerw), typeof(DDFactoryVe), typeof(DDFactoryVeGlobal) }
                .SelectMany(factory => factory.GetMethods(BindingFlags.Public | BindingFlags.Static))
                // The evaluations (DsInfo) are the reads' classes; Vk_Vorbestellen connects when created.
                .Where(method => method.Name.StartsWith("Create") && method.ReturnType != typeof(IDDCreateItab) && method.ReturnType != typeof(IDDEvaluation)
                    && method.ReturnType != typeof(IDDVk_Vorbestellen))
                .Select(method => new object[] { method.DeclaringType.Name, method.Name, method.GetParameters().Length });

        [Theory]
        [MemberData(nameof(FactoryMethods))]
        public void EveryFactoryFindsItsClass(string factory, string method, int parameters)
        {
            Settings.Init();
            // Looks the factory type up by name in the library's assembly and picks the overload
            // with the same name and parameter count.
            var create = typeof(DDFactoryBf).Assembly.GetType("pelveRel.DDFactory." + factory).GetMethods().First(m => m.Name == method && m.GetParameters().Length == parameters);
            // A VoreinstellungGruppe parameter gets Voreinstellung, and every other parameter gets
            // its declared default value.
            var arguments = create.GetParameters().Select(p => p.ParameterType == typeof(VoreinstellungGruppe) ? VoreinstellungGruppe.Voreinstellung : p.DefaultValue).ToArray();

            // The object created must be of the declared return type.
            Assert.IsAssignableFrom(create.ReturnType, create.Invoke(null, arguments));
        }

        /// <summary>
        /// With an empty password and every check flag off, input is always required; 50 counts as
        /// a defined permission and 7 does not.
        /// </summary>
        [Theory]
        [InlineData(50, true)]
        [InlineData(7, false)]
        public void KennwortAsksForThePasswordWhenNothingIsChecked(int berechtigung, bool definiert)
        {
            Settings.Init();
            var kennwort = DDFactoryBf.CreatefKennwortClass();
            kennwort.fKennwortInit(berechtigung, "", "", false, 0, "", 0, 0, 0, 0, 0, 0, false, false, "", 0, false, false);

            Assert.Equal(definiert, kennwort.Berechtigung_Definiert());
            Assert.True(kennwort.Pruefe_Eingabe_Erforderlich());
        }

        /// <summary>
        /// 150 per 100 gives 100 EUR = 150 USD, and 1.0825 is cut to 2 decimals. A rate of 3 per
        /// 0.5 unit becomes 1 EUR = 6 USD. The inverse flag turns 0.5 into 1 USD = 2 EUR, and the
        /// client's own currency gives empty text.
        /// </summary>
        [Theory]
        [InlineData("USD", "150", "100", false, "100 EUR = 150 USD")]
        [InlineData("USD", "1.0825", "1", false, "1 EUR = 1,08 USD")]
        [InlineData("USD", "3", "0.5", false, "1 EUR = 6 USD")]
        [InlineData("USD", "0.5", "1", true, "1 USD = 2 EUR")]
        [InlineData("EUR", "1.5", "1", false, "")]
        public void KursTextShowsTheRateOfOneCurrencyInTheOther(string waeh, string kurs, string einh, bool invers, string expected)
        {
            Settings.Init();

            var text = DDFactoryBf.CreateWaeh_KursTextClass().GetKursText(waeh, decimal.Parse(kurs, CultureInfo.InvariantCulture), decimal.Parse(einh, CultureInfo.InvariantCulture), "EUR", invers, 2);

            // Expected texts use a comma, which is swapped for the current culture's decimal
            // separator so the test passes under any culture.
            Assert.Equal(expected.Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), text);
        }

        /// <summary>
        /// The row rate is 150 per 100 units: 150 USD becomes 150 × 100 / 150 = 100 EUR, and 100
        /// EUR becomes 150 USD. EUR or an empty currency leaves the amount unchanged.
        /// </summary>
        [Theory]
        [InlineData(true, "USD", 150, 100)]
        [InlineData(false, "USD", 100, 150)]
        [InlineData(true, "EUR", 150, 150)]
        [InlineData(true, "", 150, 150)]
        public void RowAmountIsConvertedWithTheRowsRate(bool toMandant, string waehrung, decimal betrag, decimal expected)
        {
            Settings.Init();
            var table = new DataTable();
            table.Columns.Add("preis", typeof(decimal));
            table.Columns.Add("waeh", typeof(string));
            table.Columns.Add("datum", typeof(DateTime));
            table.Columns.Add("kurs", typeof(decimal));
            table.Columns.Add("einh", typeof(decimal));
            var row = table.Rows.Add(betrag, waehrung, new DateTime(2024, 5, 17), 150m, 100m);

            var result = toMandant
                ? bfBelInfo.RowBetragToMandWaeh(row, "preis", "waeh", "datum", "kurs", "einh")
                : bfBelInfo.RowBetragToFremdWaeh(row, "preis", "waeh", "datum", "kurs", "einh");

            Assert.Equal(expected, result);
            // A column name that is not in the table must throw ArgumentException.
            Assert.Throws<ArgumentException>(() => bfBelInfo.RowBetragToMandWaeh(row, "preis", "waeh", "datum", "kurs", "einheit"));
        }

        [Theory]
        [InlineData("EUR", 0, 12.99)]
        [InlineData("USD", 0, 12.96)]
        [InlineData("CHF", 0, 12.99)]
        [InlineData("EUR", 11.90, 10.00)]
        // A formula of the price group gives the same 10.37 + 25 percent.
        [InlineData("EUR", 0, 12.99, "EK+EK*P/100")]
        public void PriceForAnotherClientIsRoundedByTheRuleOfItsCurrencyOrTakenNetFromItsGrossPrice(string waehrung, decimal verkaufBrutto, decimal expected, string formel = "")
        {
            Settings.Init();
            var preise = new DataTable();
            foreach (var spalte in new[] { "aapid", "aapidkun", "aapidavk", "aapidmit" })
                preise.Columns.Add(spalte, typeof(int));
            preise.Columns.Add("aapformel", typeof(string));
            foreach (var spalte in new[] { "aapPrEkA", "aapPrEkE", "aapPrEkL", "aapPrEkG" })
                preise.Columns.Add(spalte, typeof(decimal));
            // One price group with id 1, the optional formula and zero purchase percentages for
            // all four article types.
            preise.Rows.Add(1, 0, 0, 0, formel, 0m, 0m, 0m, 0m);
            // Net prices of A articles in EUR go up to the next ,99, in CHF to the nearest; USD has no rule.
            var rundungen = new DataTable();
            // Each article type letter a, e, l and g has four columns: kind, decimals, rounding
            // number and direction.
            rundungen.Columns.Add("aupid", typeof(int));
            rundungen.Columns.Add("auwaehrung", typeof(string));
            foreach (var typ in "aelg")
            {
                rundungen.Columns.Add("auart" + typ, typeof(byte));
                rundungen.Columns.Add("audez" + typ, typeof(int));
                rundungen.Columns.Add("auzahl" + typ, typeof(decimal));
                rundungen.Columns.Add("aurich" + typ, typeof(byte));
            }
            rundungen.Rows.Add(1, "EUR", (byte)1, 0, 0.99m, (byte)1, (byte)0, 0, 0m, (byte)0, (byte)0, 0, 0m, (byte)0, (byte)0, 0, 0m, (byte)0);
            rundungen.Rows.Add(1, "CHF", (byte)1, 0, 0.99m, (byte)0, (byte)0, 0, 0m, (byte)0, (byte)0, 0, 0m, (byte)0, (byte)0, 0, 0m, (byte)0);
            // Saves the three global tables so that finally can put them back for the other tests.
            var (vkPreise, vkRundungen, steuerSaetze) = (fenvoBex.Global.VerkaufsPreise, fenvoBex.Global.VerkaufsPreisRundungen, fenvoBex.Global.SteuerSaetze);
            // Under a culture with a decimal comma, as on a German system.
            var kultur = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            fenvoBex.Global.VerkaufsPreise = new Lazy<DataTable>(() => preise);
            fenvoBex.Global.VerkaufsPreisRundungen = new Lazy<DataTable>(() => rundungen);
            // Two 19 percent rates; 11.90 gross / 1.19 = 10.00 net.
            fenvoBex.Global.SteuerSaetze = new Lazy<List<decimal>>(() => new List<decimal> { 0.19m, 0.19m });
            try
            {
                // 10.37 × 1.25 = 12.9625, which becomes 12.96 at 2 decimals. EUR rounds up to
                // 12.99, CHF also lands on 12.99 as the nearest value ending in .99, and USD keeps
                // 12.96.
                var preis = Bf.Vk_Berechnen(new Bf.VerkaufBerechnung
                {
                    ArtikelTyp = "A", Einkauf = 10.37m, FixVkPreisProzent = 25, AApId = 1, VerkaufDez = 2, VerkaufBrutto = verkaufBrutto,
                    FremdMandant = new Bf.FremdMandantBerechnung { FremdMandantenNummer = 2, WaehrungsKuerzel = waehrung, VerkaufsPreis = preise.Rows[0] },
                });

                // 10.37 and 25 percent give 12.96; a gross price of 11.90 is 10.00 net at 19 percent, and stays unrounded.
                Assert.Equal(expected, preis);

                // Without a percentage of its own, the article of a supplier whose category is not in the preloaded
                // table takes the 25 percent of its article type.
                preise.Rows[0]["aapPrEkA"] = 25m;
                var kategorien = new DataTable();
                foreach (var spalte in new[] { "kkidnr", "akpid" })
                    kategorien.Columns.Add(spalte, typeof(int));
                foreach (var spalte in new[] { "akpprek", "kaek2proz" })
                    kategorien.Columns.Add(spalte, typeof(decimal));
                // The only category row carries 50 percent, yet the expected price is unchanged,
                // so this row must not apply.
                kategorien.Rows.Add(8, 1, 50m, 0m);
                Assert.Equal(expected, Bf.Vk_Berechnen(new Bf.VerkaufBerechnung
                {
                    ArtikelTyp = "A", Einkauf = 10.37m, AApId = 1, VerkaufDez = 2, VerkaufBrutto = verkaufBrutto, LieferantenNummer = 5, ArtikelIdNummer = 7,
                    KategorienArtikelVerkaufsPreise = kategorien,
                    FremdMandant = new Bf.FremdMandantBerechnung { FremdMandantenNummer = 2, WaehrungsKuerzel = waehrung, VerkaufsPreis = preise.Rows[0] },
                }));
            }
            finally
            {
                (fenvoBex.Global.VerkaufsPreise, fenvoBex.Global.VerkaufsPreisRundungen, fenvoBex.Global.SteuerSaetze) = (vkPreise, vkRundungen, steuerSaetze);
                // Restored last, after the globals, so later tests run under the original culture.
                CultureInfo.CurrentCulture = kultur;
            }
        }

        /// <summary>
        /// The year is taken from today, so the invoice date is always last December whenever the
        /// test runs; 31 − 15 = 16 days plus 10 gives 26.
        /// </summary>
        [Fact]
        public void RealDaysOfAnInvoiceFromLastYearCountToTheEndOfItsMonth()
        {
            // Mode 2: to the last day of the invoice's month, 16 days from 15 December, plus the 10 extra days.
            Assert.Equal(26, Bf.Get_Tage_Real(new DateTime(DateTime.Today.Year - 1, 12, 15), 10, 2));
        }

        [Fact]
        public void DevaluationOfAPositionKeepsTheRestOfItsExtraXml()
        {
            Settings.Init();
            var table = new DataTable();
            table.Columns.Add("lpekpreis", typeof(decimal));
            table.Columns.Add("lpstueck", typeof(decimal));
            table.Columns.Add("arekdez", typeof(int));
            table.Columns.Add("lpzusatzxml", typeof(string));
            // Purchase price 10 with ekpreisn 2 must give 8; the other XML elements must stay as
            // they are.
            var row = table.Rows.Add(10m, 1m, 2, "<ekpreisn>2</ekpreisn><FFEKAufAbBew><reinekalt>0</reinekalt><reinekneu>0</reinekneu></FFEKAufAbBew>");
            var message = "";

            Assert.Equal(8m, BfEk.Ek_ReinEkBerechnen(row, ref message));
            // The old and new values 10 and 8 are written into their XML elements, and ekpreisn is
            // kept.
            Assert.Equal("<ekpreisn>2</ekpreisn><FFEKAufAbBew><reinekalt>10</reinekalt><reinekneu>8</reinekneu></FFEKAufAbBew>", row["lpzusatzxml"]);
        }

        [Fact]
        public void CustomerBlockingIsRefusedWithoutTheDsgvoLicence()
        {
            Settings.Init();

            // The example settings have no DSGVO licence, so blocking the customer must fail with
            // the localized no-licence text.
            var result = DSGVO.KundeSperren(4711);

            Assert.False(result.elOk);
            Assert.Equal(global::dnI18n.Properties.Resources._t1811_keinelizenzfuermodulvorhanden, result.ecMessage);
        }

        [Theory]
        [InlineData(3, false, "UPS")]
        [InlineData(9, true, "")]
        public void ShippingProviderNeedsItsLicence(int provider, bool ok, string named)
        {
            Settings.Init();

            var result = ShippingServices.IsLizenzOK(provider);

            Assert.Equal(ok, result.elOk);
            Assert.EndsWith(named, result.ecMessage);
        }
    }
}
