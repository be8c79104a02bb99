/*
 * WPF value converters that turn bound values into display forms and back: strings are tested or
 * rewritten, booleans inverted or mapped to visibility, numbers shown as text, colours built from
 * RGB strings, and four-character times split by a separator. Most derive from generic
 * ConverterMarkupExtension or MultiConverterMarkupExtension bases and override Convert, and only
 * some override ConvertBack. The rest implement IValueConverter themselves. Every converter except
 * ReplaceCharactersConverter has no state; that one keeps the characters and replacement text
 * given to its constructor.
 */
using dnView.Extensions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Data;
using System.Windows.Media;
using dnView.Services;
using dnView.Views;

namespace dnView.Converters
{

    [ValueConversion(typeof(string), typeof(bool))]
    public class StringIsNullOrWhitespaceConverter : ConverterMarkupExtension<StringIsNullOrWhitespaceConverter>
    {
        /// <summary>
        /// The hard cast lets null through, and null counts as blank and gives true. A value that
        /// is not a string throws InvalidCastException.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            string.IsNullOrWhiteSpace((string)value);
    }

    [ValueConversion(typeof(string), typeof(string))]
    public class StringToWhitespaceConverter : ConverterMarkupExtension<StringToWhitespaceConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both the bound text and a string parameter are needed, or the value passes through
            // unchanged. For example, "first_name" with parameter "_" becomes "first name". An
            // empty parameter makes string.Replace throw.
            if (value is string text && parameter is string word)
            {
                return text.Replace(word, " ");
            }
            return value;
        }
    }

    [ValueConversion(typeof(bool?), typeof(bool))]
    public class InverseNullableBooleanConverter : ConverterMarkupExtension<InverseNullableBooleanConverter>
    {
        /// <summary>
        /// Only a bool or bool? target is inverted, and both null and false give true. Any other
        /// target type always gets true.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            (targetType == typeof(bool?) || targetType == typeof(bool)) ? ((bool?)value) != true : true;

        /// <summary>
        /// Unboxes a plain bool, so a null value throws. true gives false and false gives true.
        /// </summary>
        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            ((bool)value) ? false : true;
    }

    [ValueConversion(typeof(CaptionTextBoxView), typeof(double))]
    public class MemoTextBoxHeightConverter : ConverterMarkupExtension<MemoTextBoxHeightConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var memoBoxHeight = double.NaN;
            if (value is CaptionTextBoxView view)
            {
                // MemoTextBoxHeight is treated as the height of three rows. For example, a height
                // of 60 with 5 rows gives 60 / 3 * 5 = 100, while 2 rows keep 60. Any value that
                // is not a CaptionTextBoxView yields NaN.
                memoBoxHeight = view.Rows <= 3 ? view.MemoTextBoxHeight : (view.MemoTextBoxHeight / 3) * view.Rows;
            }
            return memoBoxHeight;
        }
    }

    [ValueConversion(typeof(string), typeof(string))]
    class MentionTimeConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value throws here, because ToString is called without a check.
            var st = value.ToString();
            string seprator = CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;
            // Any non-blank string of exactly four characters qualifies, digits or not. With ":"
            // as the separator, "0930" becomes "09:30" and "930" stays as it is.
            if (IsMentionTime(st))
            {
                st = st.Insert(2, seprator);
            }
            return st;
        }

        private bool IsMentionTime(string value)
        {
            return !string.IsNullOrWhiteSpace(value) && value.Length == 4;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var st = value.ToString();
            string seprator = CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;
            // Both directions read the separator from CurrentCulture, not from the culture
            // argument, so they stay in step with each other. Every separator is removed: "09:30"
            // goes back to "0930".
            if (st.Contains(seprator))
            {
                st = st.Replace(seprator, string.Empty);
            }
            return st;
        }
    }

    [ValueConversion(typeof(bool[]), typeof(bool))]
    public class MultiBooleanValuesAreEqualConverter : MultiConverterMarkupExtension<MultiBooleanValuesAreEqualConverter>
    {
        /// <summary>
        /// Values that are not bool are ignored. The result is true when all the booleans agree, so
        /// [true, true, "x"] gives true and [true, false] gives false. With no booleans at all,
        /// both All checks pass and the result is true.
        /// </summary>
        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) =>
            values.OfType<bool>().All(b => b) || values.OfType<bool>().All(b => !b);
    }

    [ValueConversion(typeof(string), typeof(string))]
    public class ReplaceCharactersConverter : IValueConverter
    {
        /// <summary>
        /// Only the replacement needs checking here, because a list built from one character can
        /// never be empty.
        /// </summary>
        public ReplaceCharactersConverter(char characterToReplace, string replacementText)
        {
            ValidateReplacementText(replacementText);
            CharactersToReplace = new List<char> { characterToReplace };
            ReplacementText = replacementText;
        }

        public ReplaceCharactersConverter(IEnumerable<char> charactersToReplace, string replacementText)
        {
            ValidateConstructorParameters(charactersToReplace, replacementText);
            CharactersToReplace = charactersToReplace;
            ReplacementText = replacementText;
        }

        /// <summary>
        /// The sequence is kept as passed in and enumerated again on every Convert.
        /// </summary>
        private IEnumerable<char> CharactersToReplace { get; }

        private string ReplacementText { get; }

        private void ValidateConstructorParameters(IEnumerable<char> charactersToReplace, string replacementText)
        {
            ValidateCharactersToReplace(charactersToReplace);
            ValidateReplacementText(replacementText);
        }

        private void ValidateCharactersToReplace(IEnumerable<char> charactersToReplace)
        {
            if (charactersToReplace == null)
            {
                throw new ArgumentNullException("charactersToReplace", "Characters are needed for conversion.");
            }

            // Count() walks the whole sequence to find out whether it is empty.
            if (charactersToReplace.Count() == 0)
            {
                throw new ArgumentException("Characters are needed for conversion.", "charactersToReplace");
            }
        }

        private void ValidateReplacementText(string replacementText)
        {
            if (replacementText == null)
            {
                throw new ArgumentNullException("replacementText", "The replacement text cannot be null.");
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The regex is rebuilt on every call from the current contents of the characters.
            Regex replacementRegex = GetReplacementRegex(CharactersToReplace);
            return replacementRegex.Replace(value.ToString(), ReplacementText);
        }

        private Regex GetReplacementRegex(IEnumerable<char> charactersToReplace)
        {
            // The characters form one bracketed class, so each occurrence of any of them is
            // replaced by itself. For example, {'/', '.'} gives "[/.]", and "a/b.c" with
            // replacement "-" becomes "a-b-c".
            string pattern = new string(charactersToReplace.ToArray());
            return new Regex("[" + pattern + "]");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way conversion is supported.
            throw new NotSupportedException();
        }
    }

    [ValueConversion(typeof(string), typeof(SolidColorBrush))]
    public class RGBStringToBrushConverter : ConverterMarkupExtension<RGBStringToBrushConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var bytes = value as string;
            // Blank text gives a default SolidColorBrush. Other text goes through ColorService,
            // first to an int and then to a Color.
            return string.IsNullOrWhiteSpace(bytes) ? new SolidColorBrush() : new SolidColorBrush(ColorService.ConvertIntToColor(ColorService.ConvertRGBToInt(bytes)));
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var color = (value as SolidColorBrush).Color;
            // The reverse path goes from Color to int, then to a decimal string, then to
            // ColorService's RGB string form.
            return ColorService.ConvertIntToRGBString(System.Convert.ToString(ColorService.ConvertColorToInt(color)));
        }
    }

    [ValueConversion(typeof(object), typeof(TimeSpan))]
    public class SecondsToTimeSpanConverter : ConverterMarkupExtension<SecondsToTimeSpanConverter>
    {
        /// <summary>
        /// Unboxes exactly a double, so a boxed int throws InvalidCastException. 90.0 becomes
        /// 00:01:30.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => TimeSpan.FromSeconds((double)value);
    }

    [ValueConversion(typeof(bool), typeof(System.Windows.Visibility))]
    public class InverseBooleanToVisibilityConverter : ConverterMarkupExtension<InverseBooleanToVisibilityConverter>
    {
        /// <summary>
        /// true collapses the element, so it takes no layout space. false shows it.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => (bool)value ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
    }

    [ValueConversion(typeof(object), typeof(string))]
    public class NumberToTextConverter : ConverterMarkupExtension<NumberToTextConverter>
    {
        /// <summary>
        /// Shows a number as text; the edited text goes back as an int when the parameter is
        /// typeof(int), otherwise as a decimal, so an object-typed value keeps its kind. Text that
        /// does not parse leaves the value as it is.
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => System.Convert.ToString(value, culture);

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter must be a Type object such as {x:Type sys:Int32}. A string parameter
            // like "int" does not match and falls through to decimal parsing.
            if (parameter as Type == typeof(int))
                return int.TryParse(value as string, NumberStyles.Integer, culture, out var whole) ? whole : System.Windows.DependencyProperty.UnsetValue;
            return decimal.TryParse(value as string, NumberStyles.Number, culture, out var number) ? number : System.Windows.DependencyProperty.UnsetValue;
        }
    }


    [ValueConversion(typeof(int), typeof(string))]
    public class CountBracketsConverter : ConverterMarkupExtension<CountBracketsConverter>
    {
        /// <summary>
        /// Zero hides the count entirely. Any other value, negatives included, is wrapped, so 3
        /// becomes "(3)".
        /// </summary>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            (int)value == 0 ? string.Empty : $"({value})";
    }

    [ValueConversion(typeof(byte), typeof(bool))]
    public class ByteBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any non-zero byte, 255 for instance, counts as true.
            return ((byte)value) != 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // true always maps back to 1, so a stored 2 round-trips as 1.
            return (bool)value ? (byte)1 : (byte)0;
        }
    }
}
