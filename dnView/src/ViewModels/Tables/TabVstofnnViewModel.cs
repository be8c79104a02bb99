using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using WindowModel = solvaFen.Models.WindowModel;

namespace dnView.ViewModels.Tables;

/// <summary>
///     The view model interacting with the view to control the behavior. Form name: tabvstofnn
/// </summary>
public sealed class TabVstofnnViewModel : BaseTabViewModel
{
    #region Methods

    /// <summary>
    ///     Initializes all models.
    /// </summary>
    public override void Init(object? parameter)
    {
        // This window also receives a second title from _tsg_293, passed after the empty third
        // argument.
        Window = new WindowModel("tabvstofnn", Resources._twttofnn, "", Resources._tsg_293);

        Table = new TableModel("vstofnn")
        {
            Columns = new List<TableColumnModel>
            {
                new("tofnnbetr"),
                new("tofnngeb"),
                new("tofnnbar")
            }
        };

        // The grid and the editor show the same three fields, and tofnnbetr takes the initial
        // focus.
        ViewControls = new List<ControlModel>
        {
            new("tofnnbetr", setFocus: true),
            new("tofnngeb"),
            new("tofnnbar")
        };
    }

    #endregion
}
