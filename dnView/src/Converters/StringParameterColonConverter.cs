/*
 * Formats a value as "caption: value", taking the caption from the converter parameter.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using dnView.Extensions;

namespace dnView.Converters
{
  [ValueConversion(typeof(string), typeof(string))]
  public class StringParameterColonConverter : ConverterMarkupExtension<StringParameterColonConverter>
  {
    #region IValueConverter Members

    public override object Convert(object pValue, Type pTargetType, object pParameter, CultureInfo pCulture)
    {
      string vReturnValue = string.Empty;
      if (pValue != null)
      {
        // Any non-null value is turned into text first, so a number goes through the string branch
        // as well. Example: parameter "Age" and value 5 give "Age: 5". A null value with a caption
        // gives "Age:", and with no caption gives an empty string.
        pValue = pValue.ToString();
      }

      if ( pValue is string vConvertValue )
      {
        if ( pParameter is string vCaption )
        {
          vReturnValue = vCaption +": " + vConvertValue;
        }
        else
        {
          vReturnValue = vConvertValue;
        }
      }
      else
      {
          if ( pParameter is string vConvertCaption )
          {
            vReturnValue = vConvertCaption + ":";
          }
      }

      return vReturnValue;
    }

    #endregion
  }
}
