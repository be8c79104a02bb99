using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using dnView.Extensions;

namespace dnView.Converters
{
  /// <summary>
  /// MultiConverter, konvertiert im Kontext einer Grid-Spalte zwischen Konstanten und Property-Binding
  /// in bool für Validation.RuleValue
  /// </summary>
  [ValueConversion(typeof(object), typeof(bool))]
  public sealed class ValueRangeToBoolConverter : MultiConverterMarkupExtension<ValueRangeToBoolConverter>
  {
    #region Konstanten

    public static readonly string HigherThan = ">";
    public static readonly string LowerThan = "<";
    public static readonly string Is = "==";

    #endregion

    public override object Convert(object[] pValues, Type pTargetType, object pParameter, CultureInfo pCulture)
    {
      // Parsing uses the current culture. Null, empty text and unset values count as 0, and text that is not a number throws.
      var vCellText = pValues[0] == DependencyProperty.UnsetValue ? null : pValues[0]?.ToString();
      var vCellValue = decimal.Parse(string.IsNullOrWhiteSpace(vCellText) ? "0" : vCellText);
      var vCellRightOperator = (string)pValues[1];
      // The optional third value inverts the result.
      var vNegate = pValues.Length > 2  && (bool)pValues[2];

      var vCellRuleRule = decimal.Parse(pParameter?.ToString() ?? "0");

      // ">" and "<" include equality: 5 ">" 5 is valid. Any other operator throws.
      var vValid = vCellRightOperator switch
      {
        ">" => vCellValue >= vCellRuleRule,
        "<" => vCellValue <= vCellRuleRule,
        "==" => vCellValue == vCellRuleRule,
        _ => throw new NotSupportedException(),
      };

      if (vNegate)
      {
        vValid = !vValid;
      }

      return vValid;
    }
  }
}
