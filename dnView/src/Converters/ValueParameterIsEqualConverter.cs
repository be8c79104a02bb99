using System;
using System.Globalization;
using System.Windows.Data;

using dnView.Extensions;

namespace dnView.Converters
{
  [ValueConversion(typeof(bool), typeof(bool))]
  public class ValueParameterIsEqualConverter : ConverterMarkupExtension<ValueParameterIsEqualConverter>
  {
    #region IValueConverter Members

    /// <summary>
    /// Uses value equality on the objects, so two equal values in different boxes compare
    /// true.
    /// </summary>
    public override object Convert(object pValue, Type pTargetType, object pParameter, CultureInfo pCulture) => Equals(pValue, pParameter);

    /// <summary>
    /// ConvertBack is not the inverse of Convert: it returns the inequality of the same two
    /// objects.
    /// </summary>
    public override object ConvertBack(object pValue, Type pTargetType, object pParameter, CultureInfo pCulture) => pValue != pParameter;

    #endregion
  }
}
