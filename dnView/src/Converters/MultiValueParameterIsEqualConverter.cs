using System;
using System.Globalization;
using System.Windows.Data;

using dnView.Extensions;

namespace dnView.Converters
{
  [ValueConversion(typeof(object[]), typeof(bool))]
  public class MultiValueParameterIsEqualConverter : MultiConverterMarkupExtension<MultiValueParameterIsEqualConverter>
  {
    #region IMultiValueConverter Members

    /// <summary>
    /// Compares values, not references, so equal boxed numbers or equal strings count as
    /// equal. The second value is used only when the first is null.
    /// </summary>
    public override object Convert(object[] pValues, Type pTargetType, object pParameter, CultureInfo pCulture)
      => pValues[0] == null ? Equals(pValues[1], pParameter) : Equals(pValues[0], pParameter);

    #endregion
  }
}
