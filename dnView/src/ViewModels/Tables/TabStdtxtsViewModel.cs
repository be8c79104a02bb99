using System.Collections.Generic;
using System.Collections.Specialized;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// Setup screen for "stdtxts"; the boolean parameter decides whether the select button is
    /// enabled.
    /// </summary>
    public sealed class TabStdtxtsViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabtxts", Resources._twttxts, "", "", "", true, true, true, "", "");

            // Read once at Init and captured by the callback below, so every reload reapplies the
            // same setting.
            bool waehlenBtnAktivieren = ParameterService.GetFirstValueFromParamAsBoolean(parameter);

            // Zuerst die Selectedvalue setzen, weil diese von der Tabelle verwendet wird
            SelectedValueColumnNames = new StringCollection { "tx" };

            // Only the title is shown in the grid, while "tx" is the value handed back on
            // selection.
            Table = new TableModel("stdtxts", "", null, null)
            {
                Columns = new List<TableColumnModel>
                {
                    new ("txtitel")
                }
            };

            ViewControls = new List<ControlModel>
            {
                new ("txtitel", _isKey: true),
                new ("tx", ControlTypeCode.AlwaysEditable),
            };

            // Assigned with "=" rather than "+=", so this replaces any handler set earlier.
            AfterTableIsLoaded = () =>
            {
                // zurücksetzen
                User.CanConfirm = false;

                // wird evtl. wieder überschrieben durch das Neueinlesen der Tabelle
                // dies dient dazu, dass der Wählen-Button aktiviert ist
                User.CanSelect = waehlenBtnAktivieren;
            };
        }
    }
}
