/*
 * Tells whether a control type is TextFile or Directory.
 */
using System;
using System.Windows.Data;
using dnView.Extensions;
using solvaFen.Enums;

namespace dnView.Converters
{
    [ValueConversion(typeof(ControlTypeCode), typeof(bool))]
    public class IsControlTypeCodeFileOrDirectory : ConverterMarkupExtension<IsControlTypeCodeFileOrDirectory>
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The unboxing cast needs a ControlTypeCode value; null or any other type throws.
            var controlTypeCode = (ControlTypeCode)value;

            return controlTypeCode == ControlTypeCode.TextFile || controlTypeCode == ControlTypeCode.Directory;
        }
    }
}
