/*
 * Builds the view for the KOLANDKZ table. The grid shows three columns while the edit form holds
 * twelve controls, so most fields can be edited but are not listed. Init ignores its parameter.
 */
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
  public sealed class TabLandkzViewModel : BaseTabViewModel
  {
    #region public override void Init

    public override void Init(object parameter)
    {
      this.Window = new WindowModel("TABLANDKZ", dnI18n.Properties.Resources._twtkolandkz, "", dnI18n.Properties.Resources._tsg_540, "", true, true, true);
      // The three grid columns are a subset of the controls below and keep the same relative
      // order.
      this.Table = new TableModel("KOLANDKZ")
      {
        Columns = new List<TableColumnModel> {
          new TableColumnModel("LKZLANDKZ"),
          new TableColumnModel("LKZLAND"),
          new TableColumnModel("LKZISOCODE")
        }
      };

      // Only LKZLANDKZ passes the long positional argument list. The other eleven controls use the
      // name-only constructor.
      this.ViewControls = new List<ControlModel> {
        new ControlModel("LKZLANDKZ", ControlTypeCode.Unknown, null, "", null, true, null, null, null, 0, 1, 1, 1, false, true, false, false, true),
        new ControlModel("LKZEUAUS"),
        new ControlModel("LKZLAND"),
        new ControlModel("LKZKURZBEZ"),
        new ControlModel("LKZISOCODE"),
        new ControlModel("LKZSTBHKZ"),
        new ControlModel("LKZISOCOD3"),
        new ControlModel("LKZAHSKZ"),
        new ControlModel("LKZPRAEFKZ"),
        new ControlModel("LKZKFZKENN"),
        new ControlModel("LKZUSTID"),
        new ControlModel("LKZVKRGANZ")
      };
    }
    #endregion
    
  }
}
