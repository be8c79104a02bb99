/*
 * Negates a bool in both directions, so a two-way binding stays consistent; a null or non-bool
 * value makes the cast throw.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using dnView.Extensions;

namespace dnView.Converters
{
  [ValueConversion(typeof(bool), typeof(bool))]
  public class InverseBooleanConverter : ConverterMarkupExtension<InverseBooleanConverter>
  {
    #region IValueConverter Members

    public override object Convert(object pValue, Type pTargetType, object pParameter, CultureInfo pCulture) => !(bool)pValue;

    public override object ConvertBack(object pValue, Type pTargetType, object pParameter, CultureInfo pCulture) => !(bool)pValue;

    #endregion
  }
}
