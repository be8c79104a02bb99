/*
 * Shows lieffil records for one number read from the parameter. The number filters the table, and
 * the name looked up for it extends the window title and is passed to the linummer control.
 */
using System;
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
  public sealed class TabLffilViewModel : BaseTabViewModel
  {
    #region public override void Init

    public override void Init(object parameter)
    {
      this.Window = new WindowModel("TABLFFIL", dnI18n.Properties.Resources._twttablffil, "", "", "", true, true, true);

      // Stays null when no lookup runs, and then reaches the linummer control as null.
      string sName = null;
      int iLifnr = ParameterService.GetFirstValueFromParamAsInt(parameter);
      // Zero and negative numbers skip the lookup, so the title keeps its base text.
      if (iLifnr > 0)
      {
        IDDRead ddLief = DDFactoryRead.CreateRead("lief");
        sName = (string)ddLief.fGetNamePlus(iLifnr);
        // A blank name leaves the title unchanged but is still passed to the control.
        if (!String.IsNullOrWhiteSpace(sName))
        {
          this.Window.Title += " (" + dnI18n.Properties.Resources._tsg_168 + ": " + sName + ")";
        }
      }
      
      // Only zero gives an empty filter. Any other value, including a negative one, is passed as
      // its text; for example, 42 becomes "42".
      this.Table = new TableModel("lieffil", "", null, null, (iLifnr == 0 ? string.Empty : iLifnr.ToString()), "")
      {
        Columns = new List<TableColumnModel> {
          new TableColumnModel("linummer"),
          new TableColumnModel("lifil"),
          new TableColumnModel("likdnummer"),
        }
      };

      List<ControlModel> vControls = new List<ControlModel>();
      // The last argument is true whenever a number other than zero was given, negative numbers
      // included.
      vControls.Add(new ControlModel("linummer", ControlTypeCode.Unknown, null, "", sName, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, (iLifnr != 0)));
      vControls.Add(new ControlModel("lifil"));
      vControls.Add(new ControlModel("likdnummer"));
      this.ViewControls = vControls;
    }
    #endregion
    
  }
}
