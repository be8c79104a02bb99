using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using WindowModel = solvaFen.Models.WindowModel;

namespace dnView.ViewModels.Tables;

/// <summary>
///     The view model interacting with the view to control the behavior. Form name: tabvstofnl
/// </summary>
public sealed class TabVstofnlViewModel : BaseTabViewModel
{
    #region Methods

    /// <summary>
    ///     Initializes all models.
    /// </summary>
    public override void Init(object? parameter)
    {
        Window = new WindowModel("tabvstofnl", Resources._twttofnl);

        // Column names are the field names of table vstofnl; grid and editor list the same four
        // fields in the same order.
        Table = new TableModel("vstofnl")
        {
            Columns = new List<TableColumnModel>
            {
                new("tofnlland"),
                new("tofnlplz"),
                new("tofnlcode"),
                new("tofnlrk")
            }
        };

        // tofnlland takes the initial focus, so entry starts with the country field.
        ViewControls = new List<ControlModel>
        {
            new("tofnlland", setFocus: true),
            new("tofnlplz"),
            new("tofnlcode"),
            new("tofnlrk")
        };
    }

    #endregion
}
