/*
 * Normalises free-form decimal text into a canonical string such as "-7,5", using the current
 * culture's decimal separators. Parse strips spaces and validates the text against a regex built
 * in the constructor. It then makes sure a separator is present, folds the leading signs into one
 * optional minus, and removes all signs and surplus zeros. Finally it restores a 0 on any empty
 * side and prepends the sign. Blank or badly formed text yields null rather than an exception.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace zaldeTra
{
    public class StringToDecimal
    {
        public StringToDecimal()
        {
            // The pattern fixes the culture's separators at construction, while the delimiter
            // properties read CultureInfo.CurrentCulture on every access.
            FormatValidationRegex = CreateFormatValidationRegex();
        }

        private string FormatValidationRegex { get; }

        private string CultureSpecificCurrencyDecimalDelimiter
        {
            get
            {
                return CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            }
        }

        private string CultureSpecificNumberDecimalDelimiter
        {
            get
            {
                return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            }
        }

        private string CreateFormatValidationRegex()
        {
            // Three alternatives are allowed. The first is signs and digits with at least one
            // digit, followed by an optional separator and digits. The second is optional signs
            // and digits, an optional separator, and at least one digit. The third is signs with a
            // lone separator. Signs may also appear between digits.
            return "^(([-+\\d]*[\\d]+[-+\\d]*" +
                   "[\\" + CultureSpecificCurrencyDecimalDelimiter + "\\" + CultureSpecificNumberDecimalDelimiter + "]?[\\d]*)|" +
                   "([-+\\d]*[\\" + CultureSpecificCurrencyDecimalDelimiter + "\\" + CultureSpecificNumberDecimalDelimiter + "]?[\\d]+)|" +
                   "([-+]*[\\" + CultureSpecificCurrencyDecimalDelimiter + "\\" + CultureSpecificNumberDecimalDelimiter + "]{1}))$";
        }

        public string Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            text = RemoveWhiteSpaces(text);

            if (!HasValidFormat(text))
            {
                return null;
            }

            string delimiter = GetDelimiter(text);
            // Text without a separator gets one appended, so "100" becomes "100." and the zero
            // trimming below stops at the separator instead of removing integer zeros. The result
            // is "100.0" in a culture that uses a dot.
            if (delimiter == null)
            {
                delimiter = CultureSpecificNumberDecimalDelimiter;
                text += delimiter;
            }

            // The sign is read before RemoveOperators strips every + and -, including any between
            // digits, so "1-2" ends up as "12.0".
            char? leadingOperator = GetValidLeadingOperator(text);
            text = RemoveOperators(text);
            text = RemoveLeadingZeros(text);
            text = RemoveTailingZeros(text);
            text = AddMissingZeros(text, delimiter);
            text = AddOperator(text, leadingOperator, delimiter);

            return text;
        }

        private string RemoveWhiteSpaces(string text)
        {
            return text.Replace(" ", string.Empty);
        }

        private bool HasValidFormat(string text)
        {
            return Regex.IsMatch(text, FormatValidationRegex);
        }

        private string GetDelimiter(string text)
        {
            // The currency separator wins when both occur. GetLeadingOperators repeats this choice
            // to find the same separator.
            if (text.Contains(CultureSpecificCurrencyDecimalDelimiter))
            {
                return CultureSpecificCurrencyDecimalDelimiter;
            }
            else if (text.Contains(CultureSpecificNumberDecimalDelimiter))
            {
                return CultureSpecificNumberDecimalDelimiter;
            }

            return null;
        }

        private char? GetValidLeadingOperator(string text)
        {
            string operators = GetLeadingOperators(text);
            var validOperator = ParseOperators(operators);

            return validOperator;
        }

        private string GetLeadingOperators(string text)
        {
            // Searches for the same separator that Parse selected, which is always present in the
            // text by this point.
            int delimiterIndex = text.IndexOf(GetDelimiter(text));
            // If everything before the separator is a sign, the loop never breaks and no sign is
            // returned, as for "-,5".
            string numericText = text.Substring(0, delimiterIndex);

            int indexOfFirstNumber = 0;
            for (int i = 0; i < numericText.Length; i++)
            {
                if (numericText[i] != '+' && numericText[i] != '-')
                {
                    indexOfFirstNumber = i;
                    break;
                }
            }

            return numericText.Substring(0, indexOfFirstNumber);
        }

        private char? ParseOperators(string operators)
        {
            int numberOfMinusOperators = operators.Count(character => character == '-');

            // An odd number of minus signs makes the result negative and plus signs are ignored,
            // so "-+-5" is positive.
            if (numberOfMinusOperators % 2 == 1) { return '-'; }

            return null;
        }

        private string RemoveOperators(string text)
        {
            var textFiltered = text.Where(character => character != '-' && character != '+');
            return string.Concat(textFiltered);
        }

        private string RemoveLeadingZeros(string text)
        {
            int numberOfLeadingZeros = 0;
            foreach (char character in text)
            {
                if (character != '0') { break; }
                numberOfLeadingZeros++;
            }
            return text.Substring(numberOfLeadingZeros, text.Length - numberOfLeadingZeros);
        }

        private string RemoveTailingZeros(string text)
        {
            char[] charArray = text.Reverse().ToArray();
            string reversedString = new string(charArray);
            // Reversing lets the leading-zero removal trim trailing zeros: "7,50" reverses to
            // "05,7", loses its 0 and turns back into "7,5".
            reversedString = RemoveLeadingZeros(reversedString);
            charArray = reversedString.Reverse().ToArray();
            return new string(charArray);
        }

        private string AddMissingZeros(string text, string delimiter)
        {
            int indexOfDelimiter = text.IndexOf(delimiter);
            string integerPart = text.Substring(0, indexOfDelimiter);
            string decimalPart = text.Substring(indexOfDelimiter + 1, text.Length - integerPart.Length - 1);

            // A side left empty by the trimming gets a single 0, so ",5" becomes "0,5" and "3,"
            // becomes "3,0".
            if (integerPart.Length == 0)
            {
                integerPart = "0";
            }

            if (decimalPart.Length == 0)
            {
                decimalPart = "0";
            }

            return integerPart + delimiter + decimalPart;
        }

        private string AddOperator(string text, char? leadingOperator, string delimiter)
        {
            int indexOfDelimiter = text.IndexOf(delimiter);
            string integerPart = text.Substring(0, indexOfDelimiter);

            // A zero integer part drops the minus, so "-0,5" and "-0" both come back unsigned.
            if (integerPart == "0")
            {
                leadingOperator = null;
            }

            // A null char? adds nothing to the concatenation, leaving the text as it is.
            return leadingOperator + text;
        }
    }
}
