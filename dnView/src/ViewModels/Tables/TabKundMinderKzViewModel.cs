/*
 * Sets up the kundminderkz tab, filtered by two parameter values: the first read as an integer
 * kdnummer and the second as a string kz. Each value also pre-fills its edit control. A control
 * becomes read-only once a value for it was supplied, so a tab opened for a given number or kz
 * cannot change that key.
 */
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;

namespace dnView.ViewModels.Tables
{
    sealed class TabKundMinderKzViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabkundminderkz", dnI18n.Properties.Resources._twtkundminderkz);
            var kdnummer = ParameterService.GetFirstValueFromParamAsInt(parameter);
            var kz = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            Table = new TableModel("kundminderkz")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kuxmkdnummer"), //TABLE KUNDMINDERKZ FIELD KUXMKDNUMMER
                    new TableColumnModel("kuxmkz"), //TABLE KUNDMINDERKZ FIELD KUXMKZ
                    new TableColumnModel("xBez"), //TABLE KUNDMINDERKZ FIELD XBEZ
                    new TableColumnModel("kuxmbem"), //TABLE KUNDMINDERKZ FIELD KUXMBEM
                },
                FilterValue = kdnummer.ToString(),
                FilterValue2 = kz,
            };
            Table.Columns.Add(new TableColumnModel("xBez"));
            // A kdnummer of 0 or a blank kz leaves that field editable; for example, values 12 and
            // blank lock only kuxmkdnummer and leave kuxmkz open for input.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("kuxmkdnummer", isKeyboard: true, setValue: kdnummer, isReadOnly: kdnummer != 0),
                new ControlModel("kuxmkz", isKeyboard: true, setValue: kz, isReadOnly: !string.IsNullOrWhiteSpace(kz)),
                new ControlModel("kuxmbem", isKeyboard: true),
            };
        }
    }
}
