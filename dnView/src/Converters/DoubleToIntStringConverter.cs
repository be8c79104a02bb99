/*
 * Shows a double as a whole-number string and parses edited text back into a double.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using dnView.Extensions;

namespace dnView.Converters
{
  [ValueConversion(typeof(double), typeof(string))]
  public class DoubleToIntStringConverter : ConverterMarkupExtension<DoubleToIntStringConverter>
  {
    #region IValueConverter Members

    /// <summary>
    /// Convert.ToInt32 rounds half to even, so 2.5 shows as "2" and 3.5 as "4".
    /// </summary>
    public override object Convert(object pValue, Type pTargetType, object pParameter, CultureInfo pCulture) => System.Convert.ToString(System.Convert.ToInt32((double)pValue));

    public override object ConvertBack(object pValue, Type pTargetType, object pParameter, CultureInfo pCulture)
    {
      // Parsed with the current culture; text that does not parse throws.
      if ( double.TryParse((string)pValue, out double vDoubleValue) )
      {
        return vDoubleValue;
      }
      throw new InvalidOperationException(@"Der zu versuchender Konvertierende Wert ist kein Double! => " + (string)pValue);
    }

    #endregion
  }
}
