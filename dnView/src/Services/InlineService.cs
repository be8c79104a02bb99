/*
 * Splits a text into WPF Run pieces around the places where a search term occurs and gives the
 * matching pieces a background brush. HighlightText builds a Regex from the term and the
 * comparison option and keeps it in a field, which ValidateTextParameters and SplitText then use
 * within the same call, so the regex must be rebuilt before they run. The comparison option
 * selects both the regex options and the string comparison that decides which pieces get the
 * highlight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Documents;
using System.Windows.Media;

namespace dnView.Services
{
    public class InlineService
    {
        /// <summary>
        /// Rebuilt at the start of each HighlightText call and read by the helpers during that
        /// call.
        /// </summary>
        private Regex regex;

        /// <summary>
        /// Throws ArgumentException if the brush is null.
        /// </summary>
        public InlineService(InlineServiceComparisonOption inlineServiceComparisonOption, Brush highlightBrush)
        {
            if (highlightBrush == null)
            {
                throw new ArgumentException(@"Parameter ""highlightBrush"" cannot be null.");
            }

            InlineServiceComparisonOption = inlineServiceComparisonOption;
            HighlightBrush = highlightBrush;
        }

        public InlineServiceComparisonOption InlineServiceComparisonOption
        {
            get;
            set;
        }
        public Brush HighlightBrush
        {
            get;
            set;
        }

        public IEnumerable<Run> HighlightText(string text, string textToHighlight)
        {
            // The regex is built before validation because validation needs it; CreateRegexPattern
            // turns a null term into an empty string, so a null term reaches the clear validation
            // error instead of failing inside Regex.Escape.
            regex = new Regex(CreateRegexPattern(textToHighlight, InlineServiceComparisonOption), InlineServiceComparisonOptionToRegexOptions(InlineServiceComparisonOption));

            ValidateTextParameters(text, textToHighlight);

            // For example "Foo bar foo" with term "foo", case-insensitive, splits into "Foo", "
            // bar ", "foo", and the two "foo" pieces get the brush.
            IEnumerable<string> splittedText = SplitText(text);

            IList<Run> runs = new List<Run>();

            foreach (string textSection in splittedText)
            {
                if (IsHighlight(textSection, textToHighlight, InlineServiceComparisonOption))
                {
                    runs.Add(CreateHighlightRun(textSection, HighlightBrush));
                }
                else
                {
                    runs.Add(new Run(textSection));
                }
            }

            return runs;
        }

        private RegexOptions InlineServiceComparisonOptionToRegexOptions(InlineServiceComparisonOption inlineServiceComparisonOption)
        {
            // Values other than the three listed keep IgnoreCase through the default branch.
            var regexOptions = RegexOptions.IgnoreCase;

            switch (inlineServiceComparisonOption)
            {
                case InlineServiceComparisonOption.CaseSensitive:
                case InlineServiceComparisonOption.Exact:
                    regexOptions = RegexOptions.None;
                    break;
                case InlineServiceComparisonOption.CaseInsensitive:
                    regexOptions = RegexOptions.IgnoreCase;
                    break;
                default:
                    break;
            }

            return regexOptions;
        }

        /// <summary>
        /// Creates a regex pattern based on property "InlineServiceComparisonOption"
        /// </summary>
        private string CreateRegexPattern(string textToHighlight, InlineServiceComparisonOption inlineServiceComparisonOption)
        {
            string escapedTextToHighlight = Regex.Escape(textToHighlight ?? string.Empty);
            // Exact anchors the term at both ends, so it matches only when the whole text equals
            // the term; the capture group makes Regex.Split keep the matched text.
            return inlineServiceComparisonOption != InlineServiceComparisonOption.Exact ? $"({escapedTextToHighlight})" : $"(^{escapedTextToHighlight}$)";
        }

        private void ValidateTextParameters(string text, string textToHighlight)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                throw new ArgumentException(@"Parameter ""text"" cannot be null, empty, or consists only of white-spaces.");
            }
            if (string.IsNullOrWhiteSpace(textToHighlight))
            {
                throw new ArgumentException(@"Parameter ""textToHighlight"" cannot be null, empty, or consists only of white-spaces.");
            }

            // Throws when the term does not occur in the text under the current options, so no
            // call returns runs without a highlight.
            if (!regex.IsMatch(text))
            {
                throw new ArgumentException(@"Parameter ""text"" has to contain ""textToHighlight"". Case sensitivity is dependent on property ""RegexOptions"".");
            }
        }

        /// <summary>
        /// Split the text at the foldings created in method CreateRegexPattern and keep these foldings using regex capture groups.
        /// </summary>
        /// <returns>An array containing the text separated at the points where there were foldings.</returns>
        private IEnumerable<string> SplitText(string text)
        {
            // Sections made only of white space are dropped, including the empty strings Split
            // yields at the ends and a lone space between two matches.
            return regex.Split(text).Where(textSection => !string.IsNullOrWhiteSpace(textSection));
        }

        private bool IsHighlight(string textSection, string textToHighlight, InlineServiceComparisonOption inlineServiceComparisonOption)
        {
            // Decides highlighting by comparing a whole section with the term, using the same case
            // rule as the regex.
            return string.Equals(textSection, textToHighlight, InlineServiceComparisonOptionToStringComparison(inlineServiceComparisonOption));
        }

        private StringComparison InlineServiceComparisonOptionToStringComparison(InlineServiceComparisonOption inlineServiceComparisonOption)
        {
            var stringComparison = StringComparison.OrdinalIgnoreCase;

            switch (inlineServiceComparisonOption)
            {
                case InlineServiceComparisonOption.CaseSensitive:
                case InlineServiceComparisonOption.Exact:
                    stringComparison = StringComparison.Ordinal;
                    break;
                case InlineServiceComparisonOption.CaseInsensitive:
                    stringComparison = StringComparison.OrdinalIgnoreCase;
                    break;
                default:
                    break;
            }

            return stringComparison;
        }

        private Run CreateHighlightRun(string textToHighlight, Brush highlightBrush) => new Run { Text = textToHighlight, Background = highlightBrush };
    }
}
