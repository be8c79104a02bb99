/*
 * Sets up a view over the "aelboni" table: Init filters it by the first parameter value and shows
 * seven columns plus a computed column joining "artyp" and "aranummer". It also offers edit
 * controls, with the two date fields combined into one range panel.
 */
using System;
using System.Data;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// View Model for: Tabbon
    /// </summary>
    [Obsolete("Maske in FoxPro keine Koform, was die Umsetzung hier schwierig gestaltet: TODO: evtl freeform wegen Bonusprogramm")]
    public sealed class TabBoniViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel(
                "tabboni"
                , Resources._twttabboni);

            // The first parameter value, read as an integer, becomes the table's filter value in
            // text form; for example, 42 becomes "42".
            var filterValue = ParameterService.GetFirstValueFromParamAsInt(parameter);

            Table = new TableModel("aelboni")
            {
                Columns = new System.Collections.Generic.List<TableColumnModel>()
                {
                    new TableColumnModel("aranummer"),
                    new TableColumnModel("arben"),
                    new TableColumnModel("abonummer"),
                    new TableColumnModel("abobetrag"),
                    new TableColumnModel("aboproz"),
                    new TableColumnModel("abogvon"),
                    new TableColumnModel("abogbis")
                },
                FilterValue = filterValue.ToString()
            };

            // aranummer ist kombDatenfeld
            Table.Columns.Add(new TableColumnModel("aranummer")
            {
                ValueSelector = row => row.Field<string>("artyp") + row.Field<string>("aranummer")
            });

            // The "aboproz" field carries a "%" unit, and "abogvon" and "abogbis" share one date
            // panel.
            ViewControls = new System.Collections.Generic.List<ControlModel>()
            {
                new ControlModel("aboidnr"),
                new ControlModel("abonummer"),
                ControlModelFactory.GetDatePanelModel("abogvon", "abogbis", false, false, 0, false, "PanelDatumVonBis"),
                new ControlModel("abobetrag"),
                new ControlModel("aboproz") { Unit = "%" },
                new ControlModel("abobestpr")
            };

        }
    }
}
