/*
 * Sets up the kolagp table view. Init fills in the window description, the five grid columns and
 * the matching edit controls, all keyed by the same column names. lppfunc is the only field that
 * gets a count-down converter, in both the grid and the form.
 */
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Windows;
using pelveRel.DDFactory;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.ViewModels;
using zaldeTra;
using dnView.Services;
using dnView.Converters;
using dnI18n;

namespace dnView.ViewModels.Tables
{
  public sealed class TabLagpViewModel : BaseTabViewModel
  {
    #region public override void Init

    public override void Init(object parameter)
    {
      // Lists the same five names as the grid columns, in the same order.
      this.SelectedValueColumnNames = new System.Collections.Specialized.StringCollection {
        "lpplvstype", "lppdesc", "lppfunc", "lppkomm", "lppprio"
      };
      this.Window = new WindowModel("tablagp", dnI18n.Properties.Resources._twttablagp, "", dnI18n.Properties.Resources._tsg_3464, "", true, true, true);
      // In the grid, lppfunc names its converter as a string, while the control below creates an
      // instance. Both take the same key text, so a change to one must be repeated in the other.
      this.Table = new TableModel("kolagp")
      {
        Columns = new List<TableColumnModel> {
          new TableColumnModel("lpplvstype"),
          new TableColumnModel("lppdesc"),
          new TableColumnModel("lppfunc", "", ControlTypeCode.Unknown, System.Windows.HorizontalAlignment.Stretch, true, "BaseListCountDownConverter", "_aKolagpLppfunc"),
          new TableColumnModel("lppkomm"),
          new TableColumnModel("lppprio")
        }
      };

      this.ViewControls = new List<ControlModel> {
        new ControlModel("lpplvstype"),
        new ControlModel("lppdesc"),
        new ControlModel("lppfunc", ControlTypeCode.Unknown, null, "", null, false, new ListCountDownConverter("_aKolagpLppfunc")),
        new ControlModel("lppkomm"),
        new ControlModel("lppprio")
      };
    }
    #endregion

  }
}
