using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using WindowModel = solvaFen.Models.WindowModel;

namespace dnView.ViewModels.Tables;

/// <summary>
///     The view model interacting with the view to control the behavior. Form name: tabvsgpzaus
/// </summary>
public sealed class TabVsgpzausViewModel : BaseTabViewModel
{
    #region Methods

    /// <summary>
    ///     Initializes all models.
    /// </summary>
    public override void Init(object? parameter)
    {
        // The window name must match the form name in the summary; the title comes from the
        // localized resources.
        Window = new WindowModel("tabvsgpzaus", Resources._twtgpazonen);

        // Column names are the field names of table vsgpzaus; the same four fields are edited
        // through the controls below.
        Table = new TableModel("vsgpzaus")
        {
            Columns = new List<TableColumnModel>
            {
                new("gzlandkz"),
                new("gzplzv"),
                new("gzplzb"),
                new("gzzone")
            }
        };

        // gzlandkz takes the initial focus, so entry starts with the country field of a zone row.
        ViewControls = new List<ControlModel>
        {
            new("gzlandkz", setFocus: true),
            new("gzplzv"),
            new("gzplzb"),
            new("gzzone")
        };
    }

    #endregion
}
