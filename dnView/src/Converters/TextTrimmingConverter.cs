/*
 * Trims a bound string in the way chosen by a TrimOption converter parameter. The back direction
 * returns the value unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using pelveRel;

using dnView.Extensions;

namespace dnView.Converters
{
  /// <summary>
  /// Converter zum Trimmen von Strings (Anwendungsfall bei der Verwendung von MultiBinding zum Formatieren von Strings)
  /// </summary>
  [ValueConversion(typeof(string), typeof(string))]
  public sealed class TextTrimmingConverter : ConverterMarkupExtension<TextTrimmingConverter>
  {
    /// <summary>
    /// fTrimAll uses the TrimAll extension method; the other members map to the string methods of
    /// the same name.
    /// </summary>
    public enum TrimOption
    {
      Trim,
      TrimStart,
      TrimEnd,
      fTrimAll
    }

    /// <summary>
    /// konvertiert einen string mit dem Parameter Trim, TrimStart, TrimEnd
    /// </summary>
    public override object Convert(object pValue, Type pTargetType, object pParameter, CultureInfo pCulture)
    {
      // A missing parameter, or one of another type such as the plain text "Trim" from XAML,
      // throws. A non-string value gives null under every option.
      if (pParameter is TrimOption vTrimOption)
      {
        var vStringValue = pValue as string;

        switch (vTrimOption)
        {
          case TrimOption.fTrimAll:
            return vStringValue?.TrimAll();
          case TrimOption.Trim:
            return vStringValue?.Trim();
          case TrimOption.TrimStart:
            return vStringValue?.TrimStart();
          case TrimOption.TrimEnd:
            return vStringValue?.TrimEnd();
          // Reached only by an integer cast to TrimOption that is outside the four members; it
          // falls back to Trim.
          default:
            return vStringValue?.Trim();
        }
      }

      throw new InvalidOperationException("Ungueltiger oder kein Vorhandender Parameter! Soll:" + typeof(TrimOption));
    }

    public override object ConvertBack(object pValue, Type pTargetType, object pParameter, CultureInfo pCulture) => pValue;
  }
}
