/*
 * Normalises typed times such as "930" into hours and minutes joined by the current culture's time
 * separator, optionally without it. Parse strips spaces, truncates overlong text and checks a
 * loose digit pattern. It then inserts a separator if none was typed, pads both sides with zeros,
 * and tests the result against a strict pattern of hours 00 to 23 and minutes 00 to 59. Blank
 * input is returned as given, and any other failure gives null.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace zaldeTra
{
    public class StringToTime
    {
        public StringToTime()
        {
            MaxTimeLengthIncludingDelimiter = 5;
            MaxHourValue = 23;
            MaxTensDigitHourValue = 2;
            MaxMinuteValue = 59;
            MaxTensDigitMinuteValue = 5;
            // Both patterns embed the culture's separator at construction time. The strict one
            // makes the separator optional, so results with and without it are both accepted.
            FormatValidationRegex = "^[\\d]{0,2}" + @"\" + CultureSpecificTimeDelimiter + "?" +
                                    "[\\d]{0,2}$";
            TimeValidationRegex = @"^(" + "([2]{1}[0-3]{1})" + "|" +
                                  "([0-1]{1}[\\d]{1})" + @")\" + CultureSpecificTimeDelimiter + "?" +
                                  @"[0-5]{1}[\d]{1}$";
        }

        private int MaxTimeLengthIncludingDelimiter { get; }
        private int MaxHourValue { get; }
        private int MaxTensDigitHourValue { get; }
        private int MaxMinuteValue { get; }
        public int MaxTensDigitMinuteValue { get; set; }
        private string FormatValidationRegex { get; }
        private string TimeValidationRegex { get; }

        private string CultureSpecificTimeDelimiter
        {
            get
            {
                return CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;
            }
        }

        public string Parse(string text)
        {
            return Parse(text, false);
        }

        public string Parse(string text, bool returnWithoutDelimiter)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                // Blank text is handed back unchanged, not as null.
                return text;
            }

            text = RemoveWhiteSpaces(text);
            // Text is cut to five characters when it contains the separator and to four otherwise,
            // so "12345" becomes "1234".
            text = TruncateMaxTimeLengthExceedingText(text);

            if (!HasValidFormat(text))
            {
                return null;
            }

            if (!text.Contains(CultureSpecificTimeDelimiter))
            {
                text = AddDelimiter(text);
            }

            text = AddMissingZeros(text);

            if (returnWithoutDelimiter)
            {
                // The separator is removed only after padding, because the padding step needs it
                // to find the hour and minute parts.
                text = RemoveDelimiter(text);
            }

            // Invalid times still give null. For example, "2460" becomes "2:460", is padded to
            // "02:460", and then fails the pattern.
            if (IsValidTime(text))
            {
                return text;
            }

            return null;
        }

        private string RemoveWhiteSpaces(string text)
        {
            return text.Replace(" ", string.Empty);
        }

        private string TruncateMaxTimeLengthExceedingText(string text)
        {
            int maxTimeLength = MaxTimeLengthIncludingDelimiter;
            if (!text.Contains(CultureSpecificTimeDelimiter))
            {
                maxTimeLength--;
            }
            if (text.Length > maxTimeLength)
            {
                text = text.Substring(0, maxTimeLength);
            }
            return text;
        }

        private bool HasValidFormat(string text)
        {
            return Regex.IsMatch(text, FormatValidationRegex);
        }

        private string AddDelimiter(string text)
        {
            // The separator goes after the second digit when the first two digits form an hour of
            // 23 or less, and otherwise after the first. With ':' as separator, "1230" becomes
            // "12:30" and "930" becomes "9:30".
            int indexOfDelimiter = 1;

            if (text.Length > 1)
            {
                int firstDigit = GetNumericValueOfCharacter(text, 0);
                int secondDigit = GetNumericValueOfCharacter(text, 1);
                int firstTwoCharactersAsNum = secondDigit + firstDigit * 10;
                if (firstTwoCharactersAsNum <= MaxHourValue)
                {
                    indexOfDelimiter++;
                }
            }

            return text.Insert(indexOfDelimiter, CultureSpecificTimeDelimiter);
        }

        private int GetNumericValueOfCharacter(string text, int characterIndex)
        {
            char character = text[characterIndex];
            return (int)char.GetNumericValue(character);
        }

        private string AddMissingZeros(string text)
        {
            int indexOfDelimiter = text.IndexOf(CultureSpecificTimeDelimiter);
            string hourFraction = text.Substring(0, indexOfDelimiter);
            int hourFractionLength = hourFraction.Length;
            hourFraction = AddZerosToHourFraction(hourFraction);

            // The minute part is located using the hour length measured before padding changed it.
            string minuteFraction = text.Substring(indexOfDelimiter + 1, text.Length - hourFractionLength - 1);
            minuteFraction = AddZerosToMinuteFraction(minuteFraction);

            return hourFraction + CultureSpecificTimeDelimiter + minuteFraction;
        }

        private string AddZerosToHourFraction(string hourFraction)
        {
            if (hourFraction.Length == 0) { hourFraction = "00"; }
            if (hourFraction.Length == 1) { hourFraction = "0" + hourFraction; }

            return hourFraction;
        }

        private string AddZerosToMinuteFraction(string minuteFraction)
        {
            if (minuteFraction.Length == 0) { minuteFraction = "00"; }
            // A single minute digit up to 5 is read as tens and one above 5 as units, so "3"
            // becomes "30" and "7" becomes "07".
            if (minuteFraction.Length == 1)
            {
                int minuteFractionValue = GetNumericValueOfCharacter(minuteFraction, 0);
                if (minuteFractionValue <= MaxTensDigitMinuteValue)
                {
                    minuteFraction += "0";
                }
                else
                {
                    minuteFraction = "0" + minuteFraction;
                }
            }

            return minuteFraction;
        }

        private bool IsValidTime(string text)
        {
            return Regex.IsMatch(text, TimeValidationRegex);
        }

        private string RemoveDelimiter(string text)
        {
            return text.Replace(CultureSpecificTimeDelimiter, string.Empty);
        }
    }
}
