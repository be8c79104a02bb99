/*
 * Sets up the kokdrating tab: a table with five columns, filtered by the first parameter value
 * read as an integer, plus one keyboard control for each column. krttyp is displayed through a
 * zero-index list converter with the _kokdratingKrttyp list, both in the grid and in its edit
 * control.
 */
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    sealed class TabKdratingViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            SetClassFile("C:\\Users\\dev.user\\Source\\Repos\\dnMention\\dnView\\ViewModels\\Tables\\TabKdratingViewModel.cs");
            Window = new WindowModel("kokdrating", "Kundenrating", sEbene: dnI18n.Properties.Resources._tsg_2645);
            // The table name reuses Window.Id, so Window must be assigned before this point.
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("krtname"),
                    new TableColumnModel("krttyp", controlFormatConverter: "BaseListZeroIndexConverter", controlFormatParameter: "_kokdratingKrttyp"),
                    new TableColumnModel("krtwert1"),
                    new TableColumnModel("krtwert2"),
                    new TableColumnModel("krttage"),
                }, 
                FilterValue = ParameterService.GetFirstValueFromParamAsInt(parameter).ToString()
            };
            ViewControls = new List<ControlModel>
            {
                new ControlModel("krtname", isKeyboard: true, isBold: true),
                new ControlModel("krttyp", isKeyboard: true, controlFormatConverter: new Converters.ListZeroIndexConverter("_kokdratingKrttyp")),
                new ControlModel("krtwert1", isKeyboard: true),
                new ControlModel("krtwert2", isKeyboard: true),
                new ControlModel("krttage", isKeyboard: true),
            };
        }
    }
}
