/*
 * Returns the first character of a string as text; null, non-string or empty input yields the
 * default char '\0' as a one-character string.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

using dnView.Extensions;

namespace dnView.Converters
{
  [ValueConversion(typeof(string), typeof(string))]
  public class StringToFirstOrDefaultConverter : ConverterMarkupExtension<StringToFirstOrDefaultConverter>
  {
    #region IValueConverter Members

    public override object Convert(object pValue, Type pTargetType, object pParameter, CultureInfo pCulture) => (pValue as string ?? string.Empty).FirstOrDefault().ToString();
      
    #endregion
  }
}
