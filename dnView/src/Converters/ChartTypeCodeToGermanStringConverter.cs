/*
 * Shows chart type codes as German captions by looking up each code's enum name in
 * DDlistCap.ListEnglishChartTypeToGerman. This works for a single code or for an array, element by
 * element. ConvertBack searches the same table by caption to recover the name and parses it back
 * into a code.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using dnI18n;
using dnView.Extensions;
using solvaFen.Enums;

namespace dnView.Converters
{
    [ValueConversion(typeof(ChartTypeCode), typeof(string))]
    public class ChartTypeCodeToGermanStringConverter : ConverterMarkupExtension<ChartTypeCodeToGermanStringConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ChartTypeCode[] chartCodeArray)
            {
                var chartstringArray = new string[chartCodeArray.Length];

                for (int i = 0; i < chartCodeArray.Length; i++)
                {
                    chartstringArray[i] = DDlistCap.ListEnglishChartTypeToGerman[chartCodeArray[i].ToString()];
                }
                return chartstringArray;
            }
            else
            {
                // A non-array value is cast straight to ChartTypeCode, so any other type throws
                // InvalidCastException.
                return DDlistCap.ListEnglishChartTypeToGerman[((ChartTypeCode)value).ToString()];
            }
        }
        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string[] chartstringArray)
            {
                var chartCode = new ChartTypeCode[chartstringArray.Length];

                for (int i = 0; i < chartstringArray.Length; i++)
                {
                    // A caption with no match gives the default pair, whose null key makes
                    // TryParse fail. The code is then left at the enum's zero value instead of
                    // raising an error.
                    var chartstring = DDlistCap.ListEnglishChartTypeToGerman.FirstOrDefault(x => x.Value == chartstringArray[i]).Key;

                    Enum.TryParse<ChartTypeCode>(chartstring, out var _chartCode);

                    chartCode[i] = _chartCode;
                }
                return chartCode;
            }
            else
            {
                // Same reverse lookup for a single caption. With duplicate captions, the first
                // pair found wins.
                var chartstring = DDlistCap.ListEnglishChartTypeToGerman.FirstOrDefault(x => x.Value == (string)value).Key;

                Enum.TryParse<ChartTypeCode>(chartstring, out var chartCode);

                return chartCode;
            }
        }
    }
}
