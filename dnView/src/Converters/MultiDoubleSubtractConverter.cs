/*
 * Subtracts every later binding value from the first, accepting plain doubles or GridLength
 * values.
 */
using System;
using System.Globalization;
using System.Windows;

using dnView.Extensions;

namespace dnView.Converters
{
  public class MultiDoubleSubtractConverter : MultiConverterMarkupExtension<MultiDoubleSubtractConverter>
  {
    public override object Convert(object[] pValues, Type pTargetType, object pParameter, CultureInfo pCulture)
    {
      var vMinuend = (double)pValues[0];

      // Nothing is subtracted when the first value is 0 or negative, and NaN or other types are
      // skipped. Example: 300, 50.0 and a GridLength of 20 give 230.
      if ( vMinuend > 0 && pValues.Length > 1 )
      {
        for ( int vIndex = 1; vIndex < pValues.Length; vIndex++ )
        {
          if (pValues[vIndex] is double vValue && !double.IsNaN(vValue) )
          {
            vMinuend -= vValue;
          }
          else if(pValues[vIndex] is GridLength vGridLenght && !double.IsNaN(vGridLenght.Value))
          {
            vMinuend -= vGridLenght.Value;
          }
        }
      }

      return vMinuend;
    }
  }
}
