/*
 * Sets up a table view of customer bonus programmes. It shows five columns, filtered by the
 * address key from the first parameter, and input controls for customer number, bonus number and a
 * from/to date panel. The same key is used both as the table filter and as the preset customer
 * number.
 */
using pelveRel;
using System.Collections.Generic;
using solvaFen.Enums;
using solvaFen.Models;
using dnView.Factories;
using dnI18n.Properties;
using dnView.Services;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class KundBoniViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("kundboni", "Bonusprogramme Kunden");

            // The key is read as an int and used both for the filter text and the preset control
            // value.
            var adressKey = ParameterService.GetFirstValueFromParamAsInt(parameter);

            Table = new TableModel("kundboni")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kbokdnummer"),
                    new TableColumnModel("adname2"),
                    new TableColumnModel("kbobonummer"),
                    new TableColumnModel("kboogvon"),
                    new TableColumnModel("kboogbis")
                },
                FilterValue = adressKey.ToString()
            };

            ViewControls = new List<ControlModel>
            {
                new ControlModel("kbokdnummer", ControlTypeCode.TextBox)
                {
                    Value = adressKey,
                },
                new ControlModel("kbobonummer", ControlTypeCode.TextBox),
                ControlModelFactory.GetDatePanelModel("kboogvon", "kboogbis")
            };
        }
    }
}
