/*
 * Sets up a table view over categories with five columns, filtered by the string in the first
 * parameter. When that filter is non-blank, the category input is preset to it and locked, which
 * ties new entries to the shown category. The combobox is fed from list livkppar and preselects
 * DDman.cVoreinstellungen.
 */
using System.Collections.Generic;
using dnView.Factories;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using dnView.Services;
using ExeStart;

namespace dnView.ViewModels.Tables
{
    internal sealed class TabVevkpkatViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("katppar", Resources._twtvevkpkat);

            string filter = ParameterService.GetFirstValueFromParamAsString(parameter);

            // The table id reuses the window id, so both refer to katppar.
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("akkat"),
                    new TableColumnModel("katext"),
                    new TableColumnModel("aapbez"),
                    new TableColumnModel("aapbem"),
                    new TableColumnModel("akpPrEk")
                },
                FilterValue = filter
            };

            ViewControls = new List<ControlModel>
            {
                new ControlModel("akkat", ControlTypeCode.TextBox)
                {
                    // A blank filter leaves the category field empty and editable; any non-blank
                    // filter fixes it.
                    Value = filter,
                    IsDisabled = !string.IsNullOrWhiteSpace(filter)
                },
                new ControlModel("akpid", ControlTypeCode.ComboBox)
                {
                    XFieldName = "livkppar",
                    SelectedValue = DDman.cVoreinstellungen
                },
                new ControlModel("akpprek", ControlTypeCode.TextBox)
            };
        }
    }
}
