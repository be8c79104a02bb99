/*
 * Configures a stock overview window and builds its print command. Init computes period labels for
 * the current year, the current month and the three previous months. It uses them as captions for
 * five sales columns next to the stock columns, defines filter controls and adds one print button.
 * After the table loads, a column-changed handler on the lookup row disables the Standort control
 * whenever the Lager checkbox is cleared. On "#PRINT#" the active filter values are collected into
 * a readable text and wrapped in a VFPFUNC string, which replaces the parameter before the base
 * handler runs.
 */
using pelveRel;
using pelveRel.DDFactory;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using static ExeStart.DDws;
using static ExeStart.DDve;
using static dnView.Factories.ControlModelFactory;

namespace dnView.ViewModels.Informs
{
    /// <summary>
    /// Klasse für den Bestand
    /// </summary>
    internal sealed partial class EkuebersViewModel : BaseInformViewModel
    {
        #region Init
        /// <summary>
        /// Builds period captions, lookup controls, table columns and the footer, then registers
        /// the handler to attach after loading.
        /// </summary>
        public override void Init(object parameter)
        {
            Window.Id = "ekuebers";
            Window.Title = Resources._twtekuebers;

            // Each label starts again from DateTime.Now before shifting by whole months. AddMonths
            // crosses year boundaries, so in January lastMon holds December of the previous year.
            DateTime jetzt = DateTime.Now;
            string aktJahr, aktMon, lastMon, lastMon2, lastMon3;

            // The year alone captions the year-to-date sales column; the month labels use
            // "MM.yyyy".
            aktJahr = jetzt.ToString("yyyy");
            jetzt = DateTime.Now;
            aktMon = jetzt.ToString("MM.yyyy");
            jetzt = DateTime.Now;
            jetzt = jetzt.AddMonths(-1);
            lastMon = jetzt.ToString("MM.yyyy");
            jetzt = DateTime.Now;
            jetzt = jetzt.AddMonths(-2);
            lastMon2 = jetzt.ToString("MM.yyyy");
            jetzt = DateTime.Now;
            jetzt = jetzt.AddMonths(-3);
            lastMon3 = jetzt.ToString("MM.yyyy");

            // The controls are added in display order; two of them are groups holding child
            // controls.
            List<ControlModel> ListControlModel = new List<ControlModel>();
            // The group name "LagerStandort" is the same string passed to SetDisablingState in
            // Table_ColumnChanged. The Standort stock control takes its stock list from _wslager.
            ListControlModel.Add(new ControlModel("LagerStandort", ControlTypeCode.Group, null, "",
                            null, false, null, null, null, 0, 1, 1, 1, false, true,
                            false, false, false, true, 0, "", false,
                            new List<ControlModel>
                            {
                                new ControlModel(nameof(ekuebers.Lager), ControlTypeCode.CheckBox, null, "",
                                    null, false, null, null, null, 0, 1, 1, 1, false, true,
                                    false, false, false, true, 0, "", false, null, true, "", null, null, false, false, 0, true),
                                new StockControlModel(nameof(ekuebers.Standort), default(StockTypeCode), false,
    _wslager,
                                    0, 1, Resources._tsg_1437, false)
                            }));
            // Hersteller looks up against "koherst" and Produktmanager is an integer lookup
            // against kobea.
            ListControlModel.Add(new ControlModel("HerstellerProduktmanager", ControlTypeCode.Group, null, "",
                                null, false, null, null, null, 0, 1, 1, 1, false, true,
                                false, false, false, true, 0, "", false,
                                new List<ControlModel>
                                {
                                    new ControlModel(nameof(ekuebers.Hersteller), default(ControlTypeCode), Resources._tsg_429, "",
                                        null, false, null, null, null, 0, 1, 1, 1, false, true,
                                        false, false, false, true, 0, "koherst", false),
                                    new ControlModel(nameof(ekuebers.Produktmanager), ControlTypeCode.IntLookup, Resources._tsg_1815, "",
                                        null, false, null, null, null, 0, 1, 1, 1, false, true,
                                        false, false, false, true, 0, nameof(kobea), false)
                                }));
            // Einkaeufer is an integer lookup against the same kobea source as Produktmanager.
            ListControlModel.Add(new ControlModel(nameof(ekuebers.Einkaeufer), ControlTypeCode.IntLookup, Resources._tsg_1816, "",
                                null, false, null, null, null, 0, 1, 1, 1, false, true,
                                false, false, false, true, 0, nameof(kobea), false));
            // Kategorie looks up against "katar", the same source read for the category name when
            // printing.
            ListControlModel.Add(new ControlModel(nameof(ekuebers.Kategorie), default(ControlTypeCode), Resources._tsg_37, "",
                                null, false, null, null, null, 0, 1, 1, 1, false, true,
                                false, false, false, true, 0, "katar", false));
            // nameof yields only the member name, so agben.Lagerware gives the same "Lagerware"
            // key that the print code reads via ekuebers.Lagerware.
            ListControlModel.Add(new ControlModel(nameof(agben.Lagerware), ControlTypeCode.CheckBox,
                Resources._tsg_1814));

            LookupControls = ListControlModel;

            // Most numeric columns use the long constructor with the same flag set; the sales
            // columns come from GetSalesColumn.
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                        new TableColumnModel("koheink", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, true),
                        new TableColumnModel("kohprodm", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, true),
                        new TableColumnModel("kohtext"),                                                // Hersteller
                        new TableColumnModel("xArtypAranummer"),                                        // Artikelnummer
                        new TableColumnModel("arben"),                                                  // Artikelbezeichnung
                        new TableColumnModel("arlagware", "", ControlTypeCode.CheckBox),                // Lagerware
                        new TableColumnModel("mlbestand", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, true),      // Bestand
                        new TableColumnModel("ff_verfuegbar", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, true),  // Verfügbar
                        new TableColumnModel("mlResBest", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, true),      // Reserviert
                        new TableColumnModel("mlinabwick", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, true),     // In Abwicklung
                        new TableColumnModel("xSumme", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, true),         // <verfügbar> + <in Abwicklung>
                        new TableColumnModel("mlbestellt", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, true),     // Bestellt
                        GetSalesColumn("verlfdmon", aktMon),
                        GetSalesColumn("verlfdjahr", aktJahr),
                        GetSalesColumn("vermon1", lastMon),
                        GetSalesColumn("vermon2", lastMon2),
                        GetSalesColumn("vermon3", lastMon3)
                }
            };
            // A single footer button, taken from the factory's print button model.
            Window.FooterControls = new List<ControlModel>() { GetPrintButtonModel() };

            // The subscription is deferred to this callback, so LookupRow.Table is read after the
            // table has loaded, not during Init.
            AfterTableIsLoaded = () => LookupRow.Table.ColumnChanged += new DataColumnChangeEventHandler(Table_ColumnChanged);
        }

        /// <summary>
        /// Reacts to edits in the lookup row; only the lager column, matched case-insensitively via
        /// ToLower, matters.
        /// </summary>
        private void Table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // ProposedValue is the incoming value, so clearing the checkbox (false) passes true as
            // the disabling flag for Standort in the LagerStandort group.
            if (e.Column.ColumnName.ToLower() == "lager")
                SetDisablingState((bool)e.ProposedValue == false, nameof(ekuebers.Standort), "LagerStandort", true);
        }

        /// <summary>
        /// Prefixes the record name with "ff_" and captions the column with a resource label plus
        /// the period. For example, ("vermon1", lastMon) gives column "ff_vermon1", captioned with
        /// that label and the previous month as "MM.yyyy".
        /// </summary>
        private TableColumnModel GetSalesColumn(string recordName, string caption) =>
            new TableColumnModel("ff_" + recordName, $"{Resources._tsg_531} {caption}", ControlTypeCode.Decimal, HorizontalAlignment.Right, true, "", "", true, "", "",
                false, true, true, false, false, false, true);

        #endregion Init

        #region ButtonCommand_Execute
        /// <summary>
        /// Replaces the "#PRINT#" parameter with a VFPFUNC print call; every other parameter passes
        /// through unchanged.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string && (string)parameter == "#PRINT#")
            {
                // Collects label/value pairs only for filters that are actually set.
                List<KeyValuePair<string, string>> allProduddDetail = new List<KeyValuePair<string, string>>();
                // A blank Hersteller is omitted; otherwise its value is added after TrimAll.
                if (!string.IsNullOrWhiteSpace(LookupRow.Field<string>(nameof(ekuebers.Hersteller))))
                    allProduddDetail.Add(new KeyValuePair<string, string>(Resources._tsg_429, LookupRow.Field<string>(nameof(ekuebers.Hersteller)).TrimAll()));
                // An Einkaeufer of 0 counts as unset. Otherwise the number is joined by a hyphen
                // with the trimmed text from fGetName on a "kobea" reader.
                if (LookupRow.Field<int>(nameof(ekuebers.Einkaeufer)) != 0)
                    allProduddDetail.Add(new KeyValuePair<string, string>(Resources._tsg_1816, $"{LookupRow.Field<int>(nameof(ekuebers.Einkaeufer))}-{((string)DDFactoryRead.CreateRead("kobea").fGetName()).TrimAll()}"));
                // Same pattern as Einkaeufer, with the same "kobea" reader call.
                if (LookupRow.Field<int>(nameof(ekuebers.Produktmanager)) != 0)
                    allProduddDetail.Add(new KeyValuePair<string, string>(Resources._tsg_1815, $"{LookupRow.Field<int>(nameof(ekuebers.Produktmanager))}-{((string)DDFactoryRead.CreateRead("kobea").fGetName()).TrimAll()}"));

                // Second group of pairs: location, category and stock-goods flag.
                List<KeyValuePair<string, string>> allGroupItems = new List<KeyValuePair<string, string>>();
                // Standort is listed only while Lager is checked, matching the handler that
                // disables Standort when Lager is cleared.
                if (LookupRow.Field<bool>(nameof(ekuebers.Lager)) && !string.IsNullOrWhiteSpace(LookupRow.Field<string>(nameof(ekuebers.Standort))))
                    allGroupItems.Add(new KeyValuePair<string, string>(Resources._tsg_1437, LookupRow.Field<string>(nameof(ekuebers.Standort)).TrimAll()));
                // The category appears as trimmed code, a hyphen, then the trimmed name from a
                // "katar" reader.
                if (!string.IsNullOrWhiteSpace(LookupRow.Field<string>(nameof(ekuebers.Kategorie))))
                    allGroupItems.Add(new KeyValuePair<string, string>(Resources._tsg_37, $"{LookupRow.Field<string>(nameof(ekuebers.Kategorie)).TrimAll()}-{((string)DDFactoryRead.CreateRead("katar").fGetName()).TrimAll()}"));
                // Lagerware has an empty value, so the join below writes only its label with no
                // trailing space.
                if (LookupRow.Field<bool>(nameof(ekuebers.Lagerware)))
                    allGroupItems.Add(new KeyValuePair<string, string>(Resources._tsg_1814, string.Empty));

                // Produces bf.drucken_liste('<window id>', '', '<details>, <groups>'). The ", "
                // between the two lists is always written, so when only Lagerware is set the text
                // starts with ", ".
                string code = "VFPFUNC: bf.drucken_liste('" +
                               Window.Id + "', '', '" +
                               string.Join(", ", allProduddDetail.Select(x => $"{x.Key} {x.Value}")) + ", " +
                               string.Join(", ", allGroupItems.Select(x => $"{x.Key}{(string.IsNullOrWhiteSpace(x.Value) ? string.Empty : $" {x.Value}")}")) + "')";

                // The code string replaces the parameter, so the base handler receives it instead
                // of "#PRINT#".
                parameter = code;
            }

            base.ButtonCommand_Execute(parameter);
        }
        #endregion ButtonCommand_Execute
    }
}
