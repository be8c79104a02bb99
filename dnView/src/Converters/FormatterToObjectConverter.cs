/*
 * Applies a bound cell formatter to a bound row, for one-way display.
 */
using dnView.Extensions;
using System;
using System.Data;
using System.Globalization;

namespace dnView.Converters
{
    public class FormatterToObjectConverter : MultiConverterMarkupExtension<FormatterToObjectConverter>
    {
        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A null row gives null without calling the formatter.
            if (values[1] == null)
            {
                return null;
            }

            Func<DataRow, object> cellFormatter = values[0] as Func<DataRow, object>;
            // A DataRowView is unwrapped to its Row, so either form of row can be bound as the
            // second value.
            DataRow dataRow = (values[1] as DataRowView)?.Row ?? values[1] as DataRow;

            return cellFormatter(dataRow);
        }

        public override object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture) => throw new InvalidOperationException("Binding nur für OneWay gedacht");
    }
}
