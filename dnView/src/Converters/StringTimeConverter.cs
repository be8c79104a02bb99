/*
 * Inserts a colon into four-character time strings, so "0930" becomes "09:30". Anything else,
 * including a string that already contains a colon, is returned unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using dnView.Extensions;

namespace dnView.Converters
{
  [ValueConversion(typeof(string), typeof(string))]
  public class StringTimeConverter : ConverterMarkupExtension<StringTimeConverter>
  {
    #region IValueConverter Members

    public override object Convert(object pValue, Type pTargetType, object pParameter, CultureInfo pCulture)
    {
      if ( !( pValue is string vStringValue ) || vStringValue.Length != 4 || vStringValue.Contains(":") )
      {
        return pValue;
      }
      return vStringValue.Substring(0, 2) + ":" + vStringValue.Substring(2);
    }

    #endregion
  }
}
