/*
 * Sets up an inform window with its id and title, a set of lookup filter controls and a table of
 * stock and sales columns. The headers of the last five columns carry the current month, the
 * current year and the three previous months. All top-level lookups start disabled. Once the table
 * has loaded, a ColumnChanged handler enables or disables the nested "Standort" combo box whenever
 * the "lager" value of the lookup row changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.ViewModels;
using VFPToolkit;

namespace dnView.ViewModels.Informs
{
    internal sealed class InekuebersViewModel : BaseInformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "inekuebers";
            Window.Title = dnI18n.Properties.Resources._twtekuebers;

            // Period labels are taken once from the local clock when Init runs; AddMonths handles
            // the year change, so in month 02, m2 and m3 are "12" and "11" of the previous year.
            var curYear = DateTime.Now.ToString("yyyy");
            var m0 = DateTime.Now.ToString("MM.yyyy");
            var m1 = DateTime.Now.AddMonths(-1).ToString("MM.yyyy");
            var m2 = DateTime.Now.AddMonths(-2).ToString("MM.yyyy");
            var m3 = DateTime.Now.AddMonths(-3).ToString("MM.yyyy");

            #region Lookups

            // Top-level entries are expanders or single controls, and the two expanders hold child
            // controls of their own.
            LookupControls = new List<ControlModel>
            {
                new("LagerStandort",
                    ControlTypeCode.ExpanderWithCheckbox,
                    children: new List<ControlModel>
                    {
                        new("Lager", ControlTypeCode.CheckBox, label: dnI18n.Properties.Resources._tsg_1437), // Lager
                        new("Standort", ControlTypeCode.ComboBoxMonerz, defaultValue: "Hauptlager"
                            , comboBoxItemsSource: ExeStart.DDlag.eListLaeger["aUserAktManLaeger"])
                    },
                    isDisabled: true),
                new("HerstellerProduktmanager",
                    ControlTypeCode.ExpanderWithCheckbox,
                    children: new List<ControlModel>
                    {
                        new("Hersteller", ControlTypeCode.TextBox, label: dnI18n.Properties.Resources._tsg_429 // Hersteller
                            , columnNamesToLookup: "koherst"),
                        new("Produktmanager", ControlTypeCode.ComboBoxEntity,
                            label: dnI18n.Properties.Resources._tsg_1815 // Produktmanager
                            , columnNamesToLookup: "kobea")
                    },
                    isDisabled: true),
                new("Einkäufer",
                    ControlTypeCode.ComboBoxEntity,
                    label: dnI18n.Properties.Resources._tsg_1816, // Einkäufer
                    columnNamesToLookup: "kobea",
                    isDisabled: true),
                new("Kategorie",
                    ControlTypeCode.TextBox,
                    label: dnI18n.Properties.Resources._tsg_37, // Kategorie
                    columnNamesToLookup: "katar",
                    isDisabled: true),
                new("Lagerware", ControlTypeCode.CheckBox, label: dnI18n.Properties.Resources._tsg_1814, // Lagerware
                    isDisabled: true)
            };

            #endregion

            #region Table

            // Each sales column header joins the same resource text with one of the period labels
            // computed above.
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new("koheink"),
                    new("kohprodm"),
                    new("kohtext"),
                    new("aranummer"),
                    new("arben"),
                    new("arlagware", controlType: ControlTypeCode.CheckBox),
                    new("mlbestand"),
                    new("verfuegbar"),
                    new("mlResBest"),
                    new("mlinabwick"),
                    new("sumbestand"),
                    new("mlbestellt"),
                    new("verlfdmon", dnI18n.Properties.Resources._tsg_531 + " " + m0),
                    new("verlfdjahr", dnI18n.Properties.Resources._tsg_531 + " " + curYear),
                    new("vermon1", dnI18n.Properties.Resources._tsg_531 + " " + m1),
                    new("vermon2", dnI18n.Properties.Resources._tsg_531 + " " + m2),
                    new("vermon3", dnI18n.Properties.Resources._tsg_531 + " " + m3)
                }
            };
            // The handler is attached to LookupRow.Table through the after-load callback and is
            // not attached during Init itself.
            AfterTableIsLoaded = () => LookupRow.Table.ColumnChanged += Table_ColumnChanged;

            #endregion
        }

        private void Table_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            // Single requires exactly one "LagerStandort" control holding exactly one "Standort"
            // child, as built in Init, so renaming either there breaks this lookup. The proposed
            // value is unboxed as bool: true enables Standort and false disables it.
            if (e.Column.ColumnName == "lager")
                ((LookupControls as List<ControlModel>).Single(x => x.Name == "LagerStandort")
                        .Controls.Single(x => x.Name == "Standort")).IsDisabled =
                    !(bool)e.ProposedValue;
        }
    }
}
