using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using WindowModel = solvaFen.Models.WindowModel;

namespace dnView.ViewModels.Tables;

/// <summary>
///     The view model interacting with the view to control the behavior. Form name: tabvsupsstd
/// </summary>
internal sealed class TabVeorgaViewModel : BaseTabViewModel
{
    /// <summary>
    ///     Initializes all models.
    /// </summary>
    public override void Init(object? parameter)
    {
        Window = new WindowModel("tabvsupsstd", Resources._twttabveorga);

        // FilterValue comes from the first parameter value, so only the organisational units
        // matching it are listed.
        Table = new TableModel("veorga")
        {
            Columns = new List<TableColumnModel>
            {
                new("ornummer"),
                new("orbez")
            },
            FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter)
        };

        // No control requests the initial focus here, unlike the other table screens.
        ViewControls = new List<ControlModel>
        {
            new("ornummer"),
            new("orbez")
        };
    }
}
