/*
 * Configures a selection list view model: Init keeps the incoming parameter as the pre-selected
 * value, sets the window id and title, and builds a three-column table filtered by the parameter's
 * second value, with "kobnummer" named as the selected-value column.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using solvaFen.Enums;
using solvaFen.Models;
using pelveRel;
using dnI18n.Properties;
using dnView.Services;

namespace dnView.ViewModels.Liforms
{
    public sealed class LibeaViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            // The parameter is stored whole here; only its second value is read again below, as
            // FilterValue2.
            PreSelectedValue = parameter;
            Window.Id = "libea";
            Window.Title = Resources._twtlibea;
            SelectedValueColumnNames = new StringCollection { "kobnummer" };
            Table = new TableModel(Window.Id)
            {
                FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2),
                SelectionColumnName = "xselect",
                Columns= new List<TableColumnModel>
                {
                    new TableColumnModel("kobnummer"),
                    new TableColumnModel("kobname"),
                    new TableColumnModel("kobvname"),
                },
            };
        }
    }
}
