/*
 * Opens the kolfherst table for a number and a code taken from the parameter, optionally
 * read-only. A data reader built from both values supplies the table name and the edit switch. The
 * name found for the number, or failing that for the code, goes into the window title and into
 * both key controls. The reader must be created and adjusted before the table model reads its
 * table name from it.
 */
using System;
using System.Collections.Generic;
using pelveRel.DDFactory;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.ViewModels;

namespace dnView.ViewModels.Tables
{
  public sealed class TabLfherstViewModel : BaseTabViewModel
  {
    #region public override void Init

    public override void Init(object parameter = null)
    {
      this.Window = new WindowModel("TABLFHERST", dnI18n.Properties.Resources._twttablfherst, "", dnI18n.Properties.Resources._tsg_168, "", true, true, true);

      string sName = null;
      
      int iLifnr = dnView.Services.ParameterService.GetFirstValueFromParamAsInt(parameter);
      string sHerstkz = dnView.Services.ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
      string sNurAblesen = dnView.Services.ParameterService.GetValueFromParamByNumberAsString(parameter, 3);
      // Only the exact text "1" makes the view read-only.
      bool bNurAblesen = sNurAblesen.Equals("1");

      // A number above zero wins over the code: the code's name is looked up only when the number
      // is zero or negative.
      if (iLifnr > 0)
      {
        IDDRead ddLief = DDFactoryRead.CreateRead("lief");
        sName = (string)ddLief.fGetNamePlus(iLifnr);
        if (!String.IsNullOrWhiteSpace(sName))
        {
          this.Window.Title += " (" + dnI18n.Properties.Resources._tsg_602 + " " + dnI18n.Properties.Resources._tsg_168 + ": " + sName + ")";
        }
      }
      else if (!string.IsNullOrWhiteSpace(sHerstkz))
      {
        IDDRead ddHerst= DDFactoryRead.CreateRead("koherst");
        sName = (string)ddHerst.fGetNamePlus(sHerstkz);
        if (!String.IsNullOrWhiteSpace(sName))
        {
          this.Window.Title += " (" + dnI18n.Properties.Resources._tsg_602 + " " + dnI18n.Properties.Resources._tsg_429 + ": " + sName + ")";
        }
      }
      
      // The number is always passed as text, even when it is zero, so zero arrives as "0".
      this.DorteRex = DDFactoryRead.CreateRead("kolfherst", iLifnr.ToString(), sHerstkz);
      if (bNurAblesen)
      {
        // This is switched off here, on the reader, before the table below is built from it.
        this.DorteRex.elBerEditVorhanden = false;
      }
      
      this.Table = new TableModel(this.DorteRex.ecDbTabName, "", null, null, iLifnr.ToString(), sHerstkz)
      {
        Columns = new List<TableColumnModel> {
          new TableColumnModel("lhlfnr"),
          new TableColumnModel("lhherstkz"),
          new TableColumnModel("lhkakat")
        }
      };
      
      List<ControlModel> vControls = new List<ControlModel>();
      // Both key controls get the same name. Each flag is set when its own key was given. The last
      // argument pre-fills the number, with negative values replaced by 0.
      vControls.Add(new ControlModel("lhlfnr", ControlTypeCode.Unknown, null, "", sName, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, (iLifnr != 0), 0, (iLifnr > 0 ? iLifnr : 0)));
      vControls.Add(new ControlModel("lhherstkz", ControlTypeCode.Unknown, null, "", sName, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, (sHerstkz != ""), 0, sHerstkz));
      // lhbem can be edited in the form but is not shown as a grid column.
      vControls.Add(new ControlModel("lhbem"));
      vControls.Add(new ControlModel("lhkakat"));
      this.ViewControls = vControls;
    }
    #endregion
  }
}
