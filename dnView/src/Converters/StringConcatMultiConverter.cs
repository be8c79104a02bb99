/*
 * Joins the multi-binding values into one space-separated string, leaving out unset, null and
 * blank parts.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows;

using dnView.Extensions;

namespace dnView.Converters
{
  public class StringConcatMultiConverter : MultiConverterMarkupExtension<StringConcatMultiConverter>
  {
    public override object Convert(object[] pValues, Type pTargetType, object pParameter, CultureInfo pCulture)
    {

      if (pValues == null || pValues.Length == 0)
      {
        return string.Empty;
      }

      var vSaveString = new StringBuilder();

      // The foreach turns each value into a string with the given culture; unset values are
      // skipped. Null values are skipped.
      foreach ( object vItem in pValues )
      {
        // Example: "Box", unset, 3 and " " give "Box 3"; each kept part gets a trailing space, and
        // the final Trim removes the last one.
        string vValue = vItem == DependencyProperty.UnsetValue ? null : System.Convert.ToString(vItem, pCulture);
        if ( string.IsNullOrWhiteSpace(vValue) )
        {
          continue;
        }
        vSaveString.Append(vValue + " ");
      }

      return vSaveString.ToString().Trim();
    }

    /// <summary>
    /// Returns an array of null strings, one per source, so edits push no values back.
    /// </summary>
    public override object[] ConvertBack(object pValue, Type[] pTargetTypes, object pParameter, CultureInfo pCulture) => new string[pTargetTypes.Length];
  }
}
