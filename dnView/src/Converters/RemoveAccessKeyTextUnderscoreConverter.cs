/*
 * Strips access-key underscores from a caption for display by delegating to CaptionService; a
 * non-string value is passed on as null.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using dnView.Extensions;
using dnView.Services;

namespace dnView.Converters
{
  [ValueConversion(typeof(string), typeof(string))]
  public class RemoveAccessKeyTextUnderscoreConverter : ConverterMarkupExtension<RemoveAccessKeyTextUnderscoreConverter>
  {
    public override object Convert(object pValue, Type pTargetType, object pParameter, CultureInfo pCulture) => CaptionService.RemoveAccesKeyUnderscore(pValue as string);
  }
}
