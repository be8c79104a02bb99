/*
 * Sets up the kolagr table view with two grid columns and two edit controls that use the same
 * column names. Init only assigns these models and ignores its parameter.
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
  public sealed class TabLagrViewModel : BaseTabViewModel
  {
    #region public override void Init

    public override void Init(object parameter)
    {
      this.Window = new WindowModel("tablagr", dnI18n.Properties.Resources._twttablagr, "", dnI18n.Properties.Resources._tsg_3752, "", true, true, true);
      this.Table = new TableModel("kolagr")
      {
        Columns = new List<TableColumnModel> {
          new TableColumnModel("kolrort"),
          new TableColumnModel("kolrbez")
        }
      };
      
      // kolrort is the only control given arguments beyond its name, with true as the sixth one.
      this.ViewControls = new List<ControlModel> {
        new ControlModel("kolrort", ControlTypeCode.Unknown, null, "", null, true),
        new ControlModel("kolrbez")
      };
    }
    
    #endregion
    
  }
}
