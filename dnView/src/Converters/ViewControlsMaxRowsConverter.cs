using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using dnView.Extensions;

using DNVIEW_MODEL = solvaFen.Models;


namespace dnView.Converters
{
  /// <summary>
  /// Controls-Aritkel können in einem Grid in mehrere Rows mit RowSpan eine Höhe immer über mehrere Zeilen belegen.
  /// Dieser Konverter berechnet die maxRow-Anzahl für die ViewControls-Grid
  /// </summary>
  public class ViewControlsMaxRowsConverter : ConverterMarkupExtension<ViewControlsMaxRowsConverter>
  {
    public override object Convert(object pValue, Type pTargetType, object pParameter, CultureInfo pCulture)
    {
      if ( pValue is IList<DNVIEW_MODEL.ControlModel> vControls && vControls.Count > 0 )
      {
        // The end row is Row plus RowSpan: Row 2 with span 3 ends at 5.
        int vMaxRow = vControls.Max(x => x.Row + x.RowSpan);
        // The result is the larger of the highest end row and the sum of all spans, so controls
        // stacked without row indices still get enough rows.
        int vMaxRowSpanSum = vControls.Sum(x => x.RowSpan);

        return vMaxRow > vMaxRowSpanSum ? vMaxRow : vMaxRowSpanSum;
      }
      else
      {
        // Without controls the grid gets no rows.
        return 0;
      }
    }
  }
}
