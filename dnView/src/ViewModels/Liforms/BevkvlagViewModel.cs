/*
 * Configures the "bevkvlag" list form, which returns the mllager and mlmankey values of the chosen
 * row. Init reads numbered parameters: 1 and 2 become the filters, 3 through 8 are appended to the
 * filter list, and 2 to 5 also feed a three-line header. The fourth table column, mlbestand, is
 * computed per row. Init throws when parameter 1 or parameter 3 is empty.
 */
using pelveRel;
using garraTro;
using dnI18n.Properties;
using dnView.Services;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Extensions;
using solvaFen.Interfaces;
using solvaFen.Models;
using solvaFen.Models.SuformModels;
using log4net;
using System;
using System.Data;
using System.Windows;
using solvaFen.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace dnView.ViewModels.Liforms
{
  public sealed class BevkvlagViewModel : BaseLiformViewModel
  {
    public override void Init(object parameter)
    {
      Window.Id = "bevkvlag";
      Window.Title = Resources._twtbevkvlag;
      // Two return columns make the base select build a parameter array, with mllager as parameter
      // 1 and mlmankey as parameter 2, even though the grid lists mlmankey first.
      SelectedValueColumnNames = new System.Collections.Specialized.StringCollection()
      {
        "mllager",
        "mlmankey"
      };
      Window.WindowSize = WindowSizeCode.Normal;
      string formattedNumber = string.Empty;
      string param4Value = ParameterService.GetValueFromParamByNumberAsString(parameter, 4);
      string param5Value = ParameterService.GetValueFromParamByNumberAsString(parameter, 5);
      int numberValue;
      // Parameter 2 is formatted only when it parses as an int, otherwise the third header value
      // stays empty. A failed parse of parameter 3 leaves decimals at 0, and the width-15 result
      // is trimmed.
      if (int.TryParse(ParameterService.GetValueFromParamByNumberAsString(parameter, 2), out numberValue))
      {
        int decimals;
        int.TryParse(ParameterService.GetValueFromParamByNumberAsString(parameter, 3), out decimals);
        formattedNumber = pelveRel.Extensions.FormatNumberToString(numberValue, 15, decimals).Trim();
      }
      // Each label is left-aligned in 13 characters and followed by a tab so the three values line
      // up. Parameter 4, parameter 5 and the formatted number are shown in status style.
      InfoModelList infoModelList = new InfoModelList
      {
        (InfoModel) string.Format("{0,-13}\t",  Resources._tsg_67 + ": "),
        new InfoModel(param4Value, new ContentStyleCode?(ContentStyleCode.StatusNormal)),
        InfoModel.NewLine,
        (InfoModel) string.Format("{0,-13}\t",  Resources._tsg_76 + ": "),
        new InfoModel(param5Value, new ContentStyleCode?(ContentStyleCode.StatusNormal)),
        InfoModel.NewLine,
        (InfoModel) string.Format("{0,-13}\t",  Resources._tsg_213 + ": "),
        new InfoModel(formattedNumber, new ContentStyleCode?(ContentStyleCode.StatusNormal))
      };
      HeaderInfoBox = infoModelList;
      Table = new TableModel(Window.Id, "", null, null, "", "")
      {
        Columns = new List<TableColumnModel>()
        {
          new TableColumnModel("mlmankey"),
          new TableColumnModel("mllager"),
          new TableColumnModel("mlbestand", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "",  oRow =>  oRow.RowNtocG("mlbestand", "ardez", false, false, false)),
          new TableColumnModel("aeekpreis")
        }
      };
      Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
      // FilterValue2 is also read by the base LoadTable, so an empty or "*" parameter 2 can
      // trigger the show-all question there.
      Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
      (Table.FilterValueList as List<string>).AddRange(new List<string>()
      {
        ParameterService.GetValueFromParamByNumberAsString(parameter, 3),
        ParameterService.GetValueFromParamByNumberAsString(parameter, 4),
        ParameterService.GetValueFromParamByNumberAsString(parameter, 5),
        ParameterService.GetValueFromParamByNumberAsString(parameter, 6),
        ParameterService.GetValueFromParamByNumberAsString(parameter, 7),
        ParameterService.GetValueFromParamByNumberAsString(parameter, 8)
      });
      // The first list entry is parameter 3, so an empty parameter 3 throws just like a blank
      // parameter 1.
      if (string.IsNullOrEmpty(Table.FilterValue) || string.IsNullOrWhiteSpace(Table.FilterValue) || string.IsNullOrEmpty(Table.FilterValueList.FirstOrDefault<string>()))
        throw new ArgumentException("Leere Parameter wurden mit übergeben!");
    }
  }
}
