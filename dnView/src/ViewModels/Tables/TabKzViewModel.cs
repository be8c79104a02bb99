/*
 * Configures the view for the "kokz" table, limited to a key read from the Init parameter, with
 * two columns and two text controls.
 */
using static dnI18n.Properties.Resources;
using zaldeTra;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// TabKzViewModel erbt von BaseTabViewModel. Hat also alle Funktionalität und Eigenschaften von BaseTabViewModel, die hier gesetzt werden.
    /// </summary>
    public sealed class TabKzViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabkz", _twttabkz, "", "", "");
            // The first value is read twice. If it is an empty string, the key falls back to "1",
            // while a value of "4" stays "4".
            string key = ParameterService.GetFirstValueFromParamAsString(parameter) == String.Empty ? "1" : ParameterService.GetFirstValueFromParamAsString(parameter);

            // The key is passed to the Table before its columns are assigned.
            Table = new TableModel("kokz", key: key);

            Table.Columns = new List<TableColumnModel>()
            {
                new TableColumnModel("kkzkz"),
                new TableColumnModel("kkzbez")
            };

            ViewControls = new List<ControlModel>()
            {
                new ControlModel("kkzkz", ControlTypeCode.Text),
                new ControlModel("kkzbez", ControlTypeCode.Text)
             };
        }
    }
}
