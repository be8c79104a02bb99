/*
 * Configures the cont2dop view with the same filters and the first four columns of the
 * cont2bestdop view, without lpbelnr, and makes aridnr the value a selection yields.
 */
using System.Collections.Generic;
using pelveRel;
using fenvoBex;
using zaldeTra;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Specialized;
using System.Windows;

namespace dnView.ViewModels.Liforms;

/// <summary>
/// ViewModel class of the weak SB-View 'cont2dop.liform'
/// </summary>
public sealed class Cont2dopViewModel : BaseLiformViewModel
{
    public override void Init(object parameter)
    {
        Window.Id = "cont2dop";
        Window.Title = "Doppelte Hersteller-Nr.";
        SelectedValueColumnNames = new StringCollection { "aridnr" };
        // This flag is set here and not in the cont2bestdop view; the base class decides what it
        // changes when the view has empty rows.
        IsSilentWhenViewHasEmptyRows = true;

        Table = new TableModel(Window.Id)
        {
            FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter),
            FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2),

            Columns = new List<TableColumnModel>
            {
                new("aranummer"),
                new("arben"),
                new("areancode"),
                new("arherstnr")
            }
        };
    }
}
