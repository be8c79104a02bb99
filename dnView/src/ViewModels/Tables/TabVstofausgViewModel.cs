/*
 * Sets up the edit screen for the vstofaus table when Init runs, by filling the window, the grid
 * columns and the edit controls. The same four field names appear in the column list and in the
 * control list, in the same order. The last field is mapped through a list-index conversion keyed
 * by the _tofageinh resource name in both places, and the first field is edited through a dropdown
 * that takes the focus.
 */
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using dnView.Converters;
using solvaFen.Enums;
using solvaFen.Models;
using WindowModel = solvaFen.Models.WindowModel;

namespace dnView.ViewModels.Tables;

/// <summary>
///     The view model interacting with the view to control the behavior. Form name: tabvstofaus
/// </summary>
public sealed class TabVstofausgViewModel : BaseTabViewModel
{
    #region Methods

    /// <summary>
    ///     Initializes all models.
    /// </summary>
    public override void Init(object? parameter)
    {
        Window = new WindowModel("tabvstofaus", Resources._twttofausg);

        // The fourth column names its converter by a string but its resource key through nameof,
        // so renaming the Resources member also updates the key at compile time.
        Table = new TableModel("vstofaus")
        {
            Columns = new List<TableColumnModel>
            {
                new("tofagland"),
                new("tofaggew"),
                new("tofaggeb"),
                new("tofageinh", "", default, HorizontalAlignment.Stretch, true, "BaseListZeroIndexConverter", nameof(Resources._tofageinh))
            }
        };

        // The dropdown takes its entries from the dictionary key livstofnl. The fourth control
        // builds its own ListZeroIndexConverter with the same resource key as its column, so the
        // grid and the editor share one key.
        ViewControls = new List<ControlModel>
        {
            new("tofagland", ControlTypeCode.Dropdown, dictKey: "livstofnl", setFocus: true),
            new("tofaggew"),
            new("tofaggeb"),
            new("tofageinh", converter: new ListZeroIndexConverter(nameof(Resources._tofageinh)))
        };
    }

    #endregion
}
