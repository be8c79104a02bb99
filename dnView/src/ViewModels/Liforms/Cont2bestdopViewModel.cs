/*
 * Configures the cont2bestdop view on initialization. It sets the window id and title, makes
 * lpbelid the value a selection yields, and builds a five-column table filtered by the first and
 * second values read from the call parameter.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using pelveRel;
using fenvoBex;
using zaldeTra;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Liforms;

/// <summary>
/// ViewModel class of the weak SB-View 'cont2bestdop.liform'
/// </summary>
public sealed class Cont2bestdopViewModel : BaseLiformViewModel
{
    public override void Init(object parameter)
    {
        Window.Id = "cont2bestdop";
        Window.Title = "Doppelte Hersteller-Nr.";
        SelectedValueColumnNames = new StringCollection {"lpbelid"};

        // TableModel is built with Window.Id, so the id has to be assigned before this line.
        Table = new TableModel(Window.Id)
        {
            FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter),
            FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2),

            Columns = new List<TableColumnModel>
            {
                new("aranummer"),
                new("arben"),
                new("areancode"),
                new("arherstnr"),
                new("lpbelnr")
            }
        };
    }
}
