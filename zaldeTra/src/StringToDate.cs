/*
 * Turns loosely typed day, month and year digits into a calendar date, and steps strings in
 * dd.MM.yyyy form by one day. Input is checked against InputValidationRegex and split into numeric
 * tokens; a single unbroken digit run is instead split by StringToTokens into day, month and year
 * lengths. ResolveTokens then range-checks the tokens. Three tokens with a four-digit year are
 * taken literally by ExactParse, and anything shorter is resolved by GetClosestDate, which walks
 * from the current moment to the nearest date matching the given parts. Results depend on the
 * clock, since missing parts are filled from DateTime.Now or searched from it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace zaldeTra
{
    public class StringToDate
    {
        /// <summary>
        /// Direction GetClosestDate walks in: Up adds one unit per step and Down subtracts one.
        /// </summary>
        private enum LookUpDirection { Up, Down };

        /// <summary>
        /// Allows at most three runs of digits and eight digits in total, and rejects input whose
        /// first digits are a lone zero, such as "0.5" or "005". Passing it does not mean the
        /// values are in range.
        /// </summary>
        private static readonly string InputValidationRegex = "^[^0-9]*"
                                                            + "(([0-9]?[1-9]{1})|([1-9]{1}[0-9]?)|([1-9]?[1-9]{1}))"  // Matches any valid day, month or year representation.
                                                            + "{1}"                                                 // At least on valid day, month or year representation.
                                                            + "([^0-9]*[0-9]{1,2}[^0-9]*[0-9]{0,4})?"               // Any day representation not at the beginning, followed by an optional month representation or entire input.
                                                            + "[^0-9]*$";                                           // Matches non numeric prefixes and suffixes of the number.

        /// <summary>
        /// Matches two-digit day and month and a four-digit year, none of them all zeros. Each
        /// unescaped dot matches any single character, so the actual separators are left to the
        /// TryParseExact calls that follow this check.
        /// </summary>
        private static readonly string OutputFormatRegex = "^"
                                                         + "(([0-9]{1}[1-9]{1})|([1-9]{1}[0-9]{1})|([1-9]{1}[1-9]{1}))"
                                                         + "{1}"
                                                         + ".(([0-9]{1}[1-9]{1})|([1-9]{1}[0-9]{1})|([1-9]{1}[1-9]{1})){1}."
                                                         + "(([1-9]{1}[0-9]{3})|([0-9]{1}[1-9]{1}[0-9]{2})|([0-9]{2}[1-9]{1}[0-9]{1})|([0-9]{3}[1-9]{1})){1}$";

        private static readonly string DefaultFormat = "dd.MM.yyyy";

        /// <summary>
        /// Length limits are used by StringToTokens, and value limits by ResolveTokens and
        /// IsValidDate. MaxYear is DateTime's largest year, 9999.
        /// </summary>
        private static readonly int MaxDayCharacterCount = 2;
        private static readonly int MaxMonthCharacterCount = 2;
        private static readonly int MaxYearCharacterCount = 4;
        private static readonly int MaxDay = 31;
        private static readonly int MaxMonth = 12;
        private static readonly int MaxYear = DateTime.MaxValue.Year;
        private static readonly int MaxDateTokens = 3;

        /// <summary>
        /// Parses a <see cref="String"/> to a date and returns it formatted as a <see cref="String"/>.
        /// </summary>
        public static string ToDateString(string date)
        {
            // Both parse paths build the DateTime from day, month and year only, so no time of day
            // reaches the formatted string. Parse errors surface as exceptions, not as a fallback
            // string.
            DateTime mentionDate = MentionParseStringToDateTime(date);

            return mentionDate.ToString(DefaultFormat);
        }

        /// <summary>
        /// Makes the same choice as Parse, but strips spaces first. Input "3 4" therefore becomes
        /// the single run "34", which StringToTokens reads as day 3, month 4, while Parse would
        /// split it into two tokens.
        /// </summary>
        private static DateTime MentionParseStringToDateTime(string date)
        {
            date = RemoveWhiteSpaces(date);
            try
            {
                List<string> dateFragments = ParseToDateFragments(date);

                // Tokens 5, 3 and a four-digit year go to ExactParse. Tokens 5, 3, 30 instead
                // resolve to the first date on or after now with day 5, month 3 and a year ending
                // in 30.
                if (dateFragments.Count == 3 && dateFragments[2].Length == 4)
                {
                    return ExactParse(dateFragments);
                }
                return FutureDateParse(dateFragments);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private static string RemoveWhiteSpaces(
            string text)
        {
            // Only the space character is removed; tabs and other whitespace remain and act as
            // separators in GetTokens.
            return text.Replace(" ", string.Empty);
        }

        /// <summary>
        /// Increments date by one day if possible and returns it as a <see cref="String"/>.
        /// </summary>
        public static string IncrementAsDate(string date)
        {
            // Only strings already in dd.MM.yyyy form are changed. At DateTime's last day
            // AddDays(1) would throw, so that case and invalid text are returned unchanged. A
            // leap-year 28.02 becomes 29.02.
            if (StringToDate.ValidOutputFormat(date) &&
                System.DateTime.TryParseExact(date, StringToDate.DefaultFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dateTime) &&
                dateTime.Date != DateTime.MaxValue.Date)
            {
                date = dateTime.AddDays(1).ToString(StringToDate.DefaultFormat);
            }

            return date;
        }

        /// <summary>
        /// Decrements date by one day if possible and returns it as a <see cref="String"/>.
        /// </summary>
        public static string DecrementAsDate(string date)
        {
            // The MinValue check keeps AddDays(-1) inside DateTime's range; otherwise the
            // behaviour mirrors IncrementAsDate, including returning invalid text as is.
            if (StringToDate.ValidOutputFormat(date) &&
                System.DateTime.TryParseExact(date, StringToDate.DefaultFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dateTime) &&
                dateTime.Date != DateTime.MinValue.Date)
            {
                date = dateTime.AddDays(-1).ToString(StringToDate.DefaultFormat);
            }

            return date;
        }

        /// <summary>
        /// No spaces are removed here, so a space counts as a separator just like a dot. Three
        /// tokens with a four-digit year are parsed exactly, and any other token count goes to
        /// FutureDateParse.
        /// </summary>
        public static DateTime Parse(string date)
        {
            try
            {
                List<string> dateFragments = ParseToDateFragments(date);

                if (dateFragments.Count == 3 && dateFragments[2].Length == 4)
                {
                    return ExactParse(dateFragments);
                }
                return FutureDateParse(dateFragments);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parses dateFragments strictly to a <see cref="DateTime"/>. The dateFragments shpuld consist of
        /// 3 numeric values that make up a complete date.
        /// </summary>
        private static DateTime ExactParse(List<string> dateFragments)
        {
            if (dateFragments.Count != 3)
            {
                throw new ArgumentException("Exact parsing is only possible with three numeric values.");
            }

            var day = Int32.Parse(dateFragments[0]);
            var month = Int32.Parse(dateFragments[1]);
            var year = Int32.Parse(dateFragments[2]);

            // ResolveTokens only caps the day at 31, so this is where day 0 and days past the
            // month's end are rejected, such as 29 in February of a non-leap year.
            if (day > DateTime.DaysInMonth(year, month) || day == 0)
            {
                throw new ArgumentException(System.String.Format("Day {0} is not valid for month {1} of year {2}", day, month, year));
            }

            DateTime date = new DateTime(year, month, day);

            return date;
        }

        /// <summary>
        /// A missing month becomes 0 and a missing year becomes null, which GetClosestDate treats
        /// as unconstrained. The year stays a string so its digits are matched as a suffix of the
        /// calendar year: "7" matches any year ending in 7.
        /// </summary>
        private static DateTime FutureDateParse(List<string> dateFramgents)
        {
            int day = Int32.Parse(dateFramgents[0]);
            int month = dateFramgents.Count >= 2 ? Int32.Parse(dateFramgents[1]) : 0;
            string year = dateFramgents.Count == 3 ? dateFramgents[2] : null;

            return GetClosestDate(DateTime.Now, LookUpDirection.Up, day, month, year);
        }

        /// <summary>
        /// Same token handling as FutureDateParse, but GetClosestDate walks backwards from now
        /// instead of forwards.
        /// </summary>
        private static DateTime PastDateParse(List<string> dateFragments)
        {
            int day = Int32.Parse(dateFragments[0]);
            int month = dateFragments.Count >= 2 ? Int32.Parse(dateFragments[1]) : 0;
            string year = dateFragments.Count == 3 ? dateFragments[2].ToString() : null;

            return GetClosestDate(DateTime.Now, LookUpDirection.Down, day, month, year);
        }

        /// <summary>
        /// Parses a date represented as a <see cref="String"/> to its day, month and year fragments
        /// as a <see cref="List{T}"/> of <see cref="String"/>.
        /// </summary>
        private static List<string> ParseToDateFragments(string date)
        {
            // Invalid input throws an ArgumentException that quotes the pattern, so callers must
            // expect exceptions rather than a null result.
            if (!ValidateInput(date))
            {
                throw new ArgumentException("The parameter format is invalid. It has to conform to the following regex: " + InputValidationRegex);
            }

            // Splitting on every non-digit leaves empty strings between adjacent separators and at
            // the ends. These are dropped, so "/5..3/" yields just 5 and 3.
            List<string> tokens = GetTokens(date).Where(token => !string.IsNullOrEmpty(token)).ToList();

            // A single run carries no separators, so StringToTokens must choose how to split its
            // digits; "1234" becomes 12, 3, 4.
            if (tokens.Count == 1)
            {
                tokens = StringToTokens(tokens.First());

                if (tokens == null)
                {
                    throw new ArgumentException("There is no valid date for input \"" + date + "\".");
                }
            }

            return ResolveTokens(tokens);
        }
        
        /// <summary>
        /// Returns all numeric tokens from date.
        /// </summary>
        private static List<string> GetTokens(string date)
        {
            List<string> dateFragments = Regex.Split(date, "[^0-9]").ToList();

            return dateFragments;
        }

        /// <summary>
        /// Checks the tokens against the maximum allowed value for the corresponding
        /// number and throws if a value is out of range.
        /// </summary>
        /// <param name="tokens">Tokens to be checked. Only three are allowed or only the first 3 are used.</param>
        private static List<string> ResolveTokens(List<string> tokens)
        {
            // Tokens past the third are dropped before the empty ones are removed.
            if (tokens.Count > MaxDateTokens)
            {
                tokens = tokens.GetRange(0, MaxDateTokens);
            }

            // Removes the empty month or year strings that StringToTokens returns for parts it
            // left out, so Count reflects only the parts that were actually given.
            tokens.RemoveAll(token => String.IsNullOrEmpty(token));
            var newTokens = new List<string>();

            #region Resolve the day value

            // Only the upper bound is tested here. Whether the day fits its month is decided later
            // by ExactParse or by the date search.
            if (Int32.Parse(tokens[0]) > MaxDay)
            {
                throw new ArgumentException(String.Format("The day value is greater than {0}.", MaxDay));
            }
            else
            {
                newTokens.Add(tokens[0]);
            }

            #endregion

            #region Resolve the month value

            // Month and year are optional. When present, 0 and values above their maximums throw,
            // which lets GetClosestDate use month 0 to mean no month constraint.
            if (tokens.Count >= 2)
            {
                if (Int32.Parse(tokens[1]) > MaxMonth)
                {
                    throw new ArgumentException(String.Format("The month value is greater than {0}.", MaxMonth));
                }
                else if (Int32.Parse(tokens[1]) == 0)
                {
                    throw new ArgumentException("The month value cannot be 0.");
                }
                else
                {
                    newTokens.Add(tokens[1]);
                }
            }
            
            #endregion
               
            #region Resolve the year value

            if (tokens.Count >= 3)
            {
                // The check is on the numeric value, so "05" and "5" both pass. The original
                // string is kept for suffix matching.
                if (Int32.Parse(tokens[2]) > MaxYear)
                {
                    throw new ArgumentException(String.Format("The year value is greater than {0}.", MaxYear));
                }
                else if (Int32.Parse(tokens[2]) == 0)
                {
                    throw new ArgumentException("The year value cannot be 0.");
                }
                else
                {
                    newTokens.Add(tokens[2]);
                }
            }

            #endregion

            return newTokens;
        }

        /// <summary>
        /// Tries to turn the date provided into suitable tokens for Day, Month and Year by simply
        /// increasing the character range for day, month and year.
        /// </summary>
        private static List<string> StringToTokens(string date)
        {
            // Candidates are collected in loop order: day length 1 to 2, then month length 0 to 2,
            // then year length 0 to 4. Only splits that use every digit are kept.
            var stringTokens = new List<Tuple<string, string, string>>();

            for (int dayCharLength = 1; dayCharLength <= MaxDayCharacterCount; dayCharLength++)
            {
                for (int monthCharLength = 0; monthCharLength <= MaxMonthCharacterCount; monthCharLength++)
                {
                    for (int yearCharLength = 0; yearCharLength <= MaxYearCharacterCount; yearCharLength++)
                    {
                        string day = string.Empty;
                        string month = string.Empty;
                        string year = string.Empty;

                        if ((dayCharLength + monthCharLength + yearCharLength) != date.Length)
                        {
                            continue;
                        }

                        day = date.Substring(0, dayCharLength);
                        if (monthCharLength != 0)
                        {
                            month = date.Substring(dayCharLength, monthCharLength);
                        }
                        // A year is taken only together with a month. A split with a year but no
                        // month falls short of the full length and is dropped by the check below.
                        if (monthCharLength != 0 && yearCharLength != 0)
                        {
                            year = date.Substring(dayCharLength + monthCharLength, yearCharLength);
                        }

                        if (day.Length + month.Length + year.Length == date.Length)
                        {
                            stringTokens.Add(new Tuple<string, string, string>(day, month, year));
                        }
                    }
                }
            }
            
            // Find the first valid entry in the list in reverse order. Consider only the smallest years,
            // then months, than days.
            for (int i = stringTokens.Count - 1; i >= 0; i--)
            {
                // Scanning backwards tries the longest day first, then the longest month, which
                // leaves the shortest year. For "1234" the split 12, 34 fails on month 34, so 12,
                // 3, 4 is returned.
                if (IsValidDate(stringTokens[i]))
                {
                    return new List<string>() { stringTokens[i].Item1, stringTokens[i].Item2, stringTokens[i].Item3 };
                }
            }

            // No split forms a valid date; ParseToDateFragments turns this null into an
            // ArgumentException.
            return null;
        }

        /// <summary>
        /// Returns true if date conforms to the input validation regex.
        /// </summary>
        public static bool ValidateInput(string date)
        {
            var regex = new Regex(InputValidationRegex);

            // Matching only checks the digit layout, so Parse can still throw on out-of-range
            // values.
            bool isValid = regex.IsMatch(date);

            return isValid;
        }

        /// <summary>
        /// Returns true if date conforms to the output format regex.
        /// </summary>
        public static bool ValidOutputFormat(string date)
        {
            // IncrementAsDate and DecrementAsDate use this to reject anything not shaped like
            // DefaultFormat output before calling TryParseExact.
            var regex = new Regex(OutputFormatRegex);
            bool isvalid = regex.IsMatch(date);

            return isvalid;
        }

        /// <summary>
        /// A missing month or year is taken from the current date, so the same digits can be
        /// accepted or rejected depending on today. A lone "31" is a valid day only while the
        /// current month has 31 days.
        /// </summary>
        private static bool IsValidDate(Tuple<string, string, string> date)
        {
            bool isValid = false;

            int day = 0;
            int month = 0;
            int year = 0;

            day = Int32.Parse(date.Item1);
            if (!string.IsNullOrEmpty(date.Item2))
            {
                month = Int32.Parse(date.Item2);
            }
            else
            {
                month = DateTime.Now.Month;
            }

            if (!string.IsNullOrEmpty(date.Item3))
            {
                year = Int32.Parse(date.Item3);
            }
            else
            {
                year = DateTime.Now.Year;
            }

            // Month and year are checked before DaysInMonth, which would throw for a month outside
            // 1 to 12 or a year outside 1 to 9999.
            if (day > 0 && month <= MaxMonth && month > 0 && year <= MaxYear && year > 0 && day <= DateTime.DaysInMonth(year, month)) 
            {
                isValid = true;
            }

            return isValid;
        }

        /// <summary>
        /// Moves startDate one step at a time in the given direction until year suffix, month and
        /// day all match. The parts are checked in that order, and the checks restart after every
        /// move. A year mismatch jumps a whole year and resets to 1 January. A month mismatch jumps
        /// a month and resets to day 1. Only after both match is the day stepped, so coarse parts
        /// settle before finer ones.
        /// </summary>
        private static DateTime GetClosestDate(DateTime startDate, LookUpDirection direction, int day, int month = 0, string yearFraction = null)
        {
            int factor = 0;

            if (direction == LookUpDirection.Up)
            {
                factor = 1;
            }
            else
            {
                factor = -1;
            }

            bool allConstraintsSatisfied = false;

            while (!allConstraintsSatisfied)
            {
                allConstraintsSatisfied = true;

                if (yearFraction != null)
                {
                    // The year text is compared as a suffix of the calendar year: fraction "30"
                    // matches when the year's last two digits are 30.
                    if (yearFraction != startDate.Year.ToString().Substring(startDate.Year.ToString().Length - yearFraction.Length, yearFraction.Length))
                    {
                        allConstraintsSatisfied = false;
                        try
                        {
                            startDate = startDate.AddYears(factor);
                            startDate = startDate.AddMonths(1 - startDate.Month);
                            startDate = startDate.AddDays(1 - startDate.Day);
                        }
                        catch (ArgumentOutOfRangeException e)
                        {
                            // Stepping past DateTime's range ends the search with this exception
                            // instead of a date.
                            throw new ArgumentOutOfRangeException("Couldn't find a closest value.", e);
                        }
                    }
                }

                // Month is tested only once the year fits. Because every move restarts the loop, a
                // month step that crosses into another year is checked against the year again.
                if (month != 0 && allConstraintsSatisfied)
                {
                    if (month != startDate.Month)
                    {
                        allConstraintsSatisfied = false;
                        try
                        {
                            startDate = startDate.AddMonths(factor);
                            startDate = startDate.AddDays(1 - startDate.Day);
                        }
                        catch (ArgumentOutOfRangeException e)
                        {
                            throw new ArgumentOutOfRangeException("Couldn't find a closest value.", e);
                        }
                    }
                }

                if (allConstraintsSatisfied)
                {
                    // Example: searching Up for day 5 of month 3 while on day 20 of month 3 steps
                    // days into month 4. That fails the month test, so months advance to month 3
                    // of the next year, and days then run from 1 to 5.
                    if (day != startDate.Day)
                    {
                        allConstraintsSatisfied = false;
                        try
                        {
                            startDate = startDate.AddDays(factor);
                        }
                        catch (ArgumentOutOfRangeException e)
                        {
                            throw new ArgumentOutOfRangeException("Couldn't find a closest value.", e);
                        }
                    }
                }
            }

            // Rebuilding from the parts drops the time of day carried over from DateTime.Now.
            return new DateTime(startDate.Year, startDate.Month, startDate.Day);
        }
    }
}
