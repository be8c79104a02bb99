/*
 * Sets up the vstofvers table screen with four grid columns but only three top-level edit
 * controls. The second and third fields are grouped into one panel. The grid lists all four fields
 * flat, while the editor holds two of them inside one container.
 */
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using WindowModel = solvaFen.Models.WindowModel;

namespace dnView.ViewModels.Tables;

/// <summary>
///     The view model interacting with the view to control the behavior. Form name: tabvstofvers
/// </summary>
public sealed class TabVstofversViewModel : BaseTabViewModel
{
    #region Methods

    /// <summary>
    ///     Initializes all models.
    /// </summary>
    public override void Init(object? parameter)
    {
        Window = new WindowModel("tabvstofvers", Resources._twttofvers);

        Table = new TableModel("vstofvers")
        {
            Columns = new List<TableColumnModel>
            {
                new("tofvsbetr"),
                new("tofvssvs"),
                new("tofvsproz"),
                new("tofvsrvs")
            }
        };

        // Controls are created into locals first and then assembled. The list order below, not the
        // order of creation, decides their sequence.
        var xfTofvsbetr = new ControlModel("tofvsbetr", setFocus: true);
        // The panel's name is not a table field. Its two children carry the field names tofvssvs
        // and tofvsproz, which match the second and third grid columns.
        var xfRow1 = new ControlModel("PanelSvsUndProzent", type: ControlTypeCode.Panel,
            childs: new List<ControlModel>
            {
                new("tofvssvs"),
                new("tofvsproz")
            });
        var xfTofvsrvs = new ControlModel("tofvsrvs");
        // There are three entries here against four columns, because two of the fields are nested
        // inside the panel.
        ViewControls = new List<ControlModel>
        {
            xfTofvsbetr,
            xfRow1,
            xfTofvsrvs
        };
    }

    #endregion
}
