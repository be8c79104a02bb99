using System;
using System.Globalization;
using System.Windows;

using dnView.Extensions;

namespace dnView.Converters
{
  /// <summary>
  /// Multiconverte zur Unterscheidung von Tabellen mit Kein Reixed Row-Count
  /// </summary>
  public class GridRowsToHeightConverter : MultiConverterMarkupExtension<GridRowsToHeightConverter>
  {
    /// <summary>
    /// Konvertiert die Werte für die RowCount, Row-Height und Header Height in einem BindingMultiData in eine Höhe.
    /// </summary>
    public override object Convert(object[] pValues, Type pTargetType, object pParameter, CultureInfo pCulture)
    {
      // An unset row count means the binding has no value yet; null is returned instead of a
      // height.
      if ( pValues[0] == DependencyProperty.UnsetValue )
      {
        return null;
      }

      var vRowCount = ( int ) pValues[0];

      // Zero rows yield UnsetValue so the target keeps its default height.
      if ( vRowCount == 0 )
      {
        return DependencyProperty.UnsetValue;
      }

      var vRowHeight = ( double ) pValues[1];
      var vHeaderHeight = ( double ) pValues[2];

      // The first row is counted at header height: 3 rows of 20 with a header of 30 give 3*20 -
      // (20-30) = 70.
      return vRowCount * vRowHeight - ( vRowHeight - vHeaderHeight );


    }
  }
}
