// Stand-in for the VFPToolkit library (not served here): the Visual FoxPro string functions the code calls, as FoxPro documents them.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace VFPToolkit
{
    public static class Strings
    {
        /// <summary>
        /// STREXTRACT(): the text between the nOccurrence-th cBeginDelim and the next cEndDelim,
        /// "" when there is none. nFlag 1 ignores case, 2 returns the rest of the text when the
        /// end delimiter is missing, 4 includes the delimiters. An empty cBeginDelim starts at
        /// the beginning, an empty cEndDelim takes the rest. A .NULL. text gives .NULL.
        /// </summary>
        public static string StrExtract(string cSearchExpression, string cBeginDelim, string cEndDelim = "", int nOccurrence = 1, int nFlag = 0)
        {
            if (cSearchExpression == null)
                return null;
            StringComparison comparison = (nFlag & 1) != 0 ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            int begin = 0;
            if (!string.IsNullOrEmpty(cBeginDelim))
            {
                begin = -cBeginDelim.Length;
                for (int i = 0; i < Math.Max(nOccurrence, 1); i++)
                {
                    begin = cSearchExpression.IndexOf(cBeginDelim, begin + cBeginDelim.Length, comparison);
                    if (begin < 0)
                        return "";
                }
            }
            int textStart = begin + (cBeginDelim ?? "").Length;
            int end;
            int endLength = (cEndDelim ?? "").Length;
            if (endLength == 0)
                end = cSearchExpression.Length;
            else
            {
                end = cSearchExpression.IndexOf(cEndDelim, textStart, comparison);
                if (end < 0)
                {
                    if ((nFlag & 2) == 0)
                        return "";
                    end = cSearchExpression.Length;
                    endLength = 0;
                }
            }
            return (nFlag & 4) != 0
                ? cSearchExpression.Substring(begin, end + endLength - begin)
                : cSearchExpression.Substring(textStart, end - textStart);
        }

        /// <summary>LEFT(): the first nExpression characters, all of a shorter text, "" for 0 or less.</summary>
        public static string Left(string cExpression, int nExpression)
        {
            if (cExpression == null)
                return null;
            return nExpression <= 0 ? "" : cExpression.Substring(0, Math.Min(nExpression, cExpression.Length));
        }

        /// <summary>
        /// SUBSTR(): nCharactersReturned characters from the 1-based nStartPosition on (the rest of
        /// the text when left out or longer); "" when the start lies outside the text.
        /// </summary>
        public static string SubStr(string cExpression, int nStartPosition, int nCharactersReturned = int.MaxValue)
        {
            if (cExpression == null)
                return null;
            if (nStartPosition < 1 || nStartPosition > cExpression.Length || nCharactersReturned <= 0)
                return "";
            int start = nStartPosition - 1;
            return cExpression.Substring(start, Math.Min(nCharactersReturned, cExpression.Length - start));
        }

        /// <summary>
        /// STRTRAN(): replaces cExpressionSought by cReplacement, from the nStartOccurrence-th
        /// occurrence on, nNumberOfOccurrences times (all when -1); lIgnoreCase finds it in any case.
        /// </summary>
        public static string StrTran(string cSearched, string cExpressionSought, string cReplacement = "", int nStartOccurrence = 1, int nNumberOfOccurrences = -1, bool lIgnoreCase = false)
        {
            if (cSearched == null || cExpressionSought == null || cReplacement == null)
                return null;
            if (cExpressionSought.Length == 0)
                return cSearched;
            StringComparison comparison = lIgnoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            var result = new StringBuilder();
            int position = 0;
            int occurrence = 0;
            int replaced = 0;
            int found;
            while ((found = cSearched.IndexOf(cExpressionSought, position, comparison)) >= 0)
            {
                occurrence++;
                result.Append(cSearched, position, found - position);
                if (occurrence >= nStartOccurrence && (nNumberOfOccurrences < 0 || replaced < nNumberOfOccurrences))
                {
                    result.Append(cReplacement);
                    replaced++;
                }
                else
                    result.Append(cSearched, found, cExpressionSought.Length);
                position = found + cExpressionSought.Length;
            }
            result.Append(cSearched, position, cSearched.Length - position);
            return result.ToString();
        }

        /// <summary>
        /// STR(): the number right-aligned in nLength characters with nDecimalPlaces decimals
        /// (rounded half away from zero); decimals are dropped as far as needed to fit, and a
        /// number whose whole part does not fit gives nLength asterisks.
        /// </summary>
        public static string Str(double nExpression, int nLength = 10, int nDecimalPlaces = 0)
        {
            for (int decimals = Math.Max(nDecimalPlaces, 0); decimals >= 0; decimals--)
            {
                string text = Math.Round(nExpression, decimals, MidpointRounding.AwayFromZero).ToString("F" + decimals, CultureInfo.InvariantCulture);
                if (text.Length <= nLength)
                    return text.PadLeft(nLength);
            }
            return new string('*', nLength);
        }

        /// <summary>STRTOFILE(): writes the text to the file (replacing it) and returns the number of bytes written.</summary>
        public static int StrToFile(string cExpression, string cFileName)
        {
            byte[] bytes = Encoding.Default.GetBytes(cExpression);
            File.WriteAllBytes(cFileName, bytes);
            return bytes.Length;
        }
    }
}
