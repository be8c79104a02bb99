/*
 * Init configures a single-column table editor: it sets the window, binds a table model to "kobez"
 * that is filtered by an optional value from the caller's parameter, and declares one focused
 * detail control.
 */
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using dnView.Services;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabBezViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabbez", Resources._twttabbez, "", "", "", true, true, true);

            // The first value taken from the parameter is passed to the table model as its filter,
            // so the caller can narrow the loaded rows.
            string optionalParam = ParameterService.GetFirstValueFromParamAsString(parameter);

            Table = new TableModel("kobez", filter: optionalParam)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kbebez")
                }
            };

            ViewControls = new List<ControlModel>
            {
                new ControlModel("kbebez", isFocused: true)
            };
        }
    }
}
