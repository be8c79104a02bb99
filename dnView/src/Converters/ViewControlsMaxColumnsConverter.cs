using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

using dnView.Extensions;

using DNVIEW_MODEL = solvaFen.Models;


namespace dnView.Converters
{
  /// <summary>
  /// Controls-Aritkel können in einem Column mit Colspan eine Breite immer 2 Spalten belegen.
  /// Dieser Konverter berechnet die maxColumn-Anzahl für die ViewControls-Grid (hier mit mindestens 2 Spalten)
  /// </summary>
  [ValueConversion(typeof(IList<DNVIEW_MODEL.ControlModel>), typeof(int))]
  class ViewControlsMaxColumnsConverter : ConverterMarkupExtension<ViewControlsMaxColumnsConverter>
  {
    public override object Convert(object pValue, Type pTargetType, object pParameter, CultureInfo pCulture)
    {
      var vConvValue = pValue as IList<DNVIEW_MODEL.ControlModel>;
      
      // Gives the highest Column value of the controls. An empty or null list gives 1.
      return vConvValue is not null && vConvValue.Count > 0 ? vConvValue.Max(c => c.Column) : 1;
    }
  }
}
