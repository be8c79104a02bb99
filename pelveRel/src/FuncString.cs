using System;
using System.Data;
using System.Globalization;
using System.Xml;

namespace pelveRel
{
    /// <summary>
    /// Text functions: values into and out of the small XML fragments the forms hand on
    /// (&lt;tag&gt;value&lt;/tag&gt;), and numbers as display text.
    /// </summary>
    public static class FuncString
    {
        /// <summary>
        /// Finds the first element named <paramref name="tag"/> (case does not matter) and returns
        /// its content as it stands in the XML (not decoded; XmlImp decodes). Result is "" and
        /// Found false when there is no such element.
        /// </summary>
        public static (bool Found, string Result) XmlGetElem(string xml, string tag, XmlArea area = XmlArea.Element)
        {
            if (area != XmlArea.Element)
                throw new NotSupportedException(area.ToString());
            string lower = (xml ?? "").ToLower();
            int start = lower.IndexOf("<" + tag.ToLower() + ">", StringComparison.Ordinal);
            int end = start < 0 ? -1 : lower.IndexOf("</" + tag.ToLower() + ">", start, StringComparison.Ordinal);
            if (end < 0)
                return (false, "");
            start += tag.Length + 2;
            return (true, xml.Substring(start, end - start));
        }

        /// <summary>
        /// The value of an element's content by its type letter: "N" a number (0 when empty; an int
        /// when it is whole, so that it goes into int and decimal alike), "C"/"CM" the decoded text.
        /// </summary>
        public static dynamic XmlImp(string text, string type)
        {
            if (!type.StartsWith("N"))
                return XmlDecode(text);
            decimal number = XmlImp<decimal>(text);
            if (number == decimal.Truncate(number) && number >= int.MinValue && number <= int.MaxValue)
                return (int)number;
            return number;
        }

        /// <summary>
        /// The decoded content as <typeparamref name="T"/>; empty text gives the type's default.
        /// </summary>
        public static T XmlImp<T>(this string text)
        {
            string value = XmlDecode(text);
            if (typeof(T) == typeof(string))
                return (T)(object)value;
            if (string.IsNullOrWhiteSpace(value))
                return default;
            if (typeof(T) == typeof(DateTime))
                return (T)(object)DateTime.Parse(value.Trim(), CultureInfo.InvariantCulture);
            return (T)Convert.ChangeType(value.Trim(), typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The number in the element <paramref name="tag"/> of <paramref name="xml"/> (0 when missing).
        /// </summary>
        public static decimal XmlImpN(string xml, string tag) => XmlImp<decimal>(XmlGetElem(xml, tag).Result);

        /// <summary>
        /// The element &lt;tag&gt;value&lt;/tag&gt;: a date in XML form, a number with a decimal point,
        /// text with &lt; and &gt; escaped. An ampersand stays as it is, so that text the caller has
        /// already escaped (&amp;apos;) comes back decoded from XmlImp.
        /// </summary>
        public static string XmlExp(string tag, object value)
        {
            string text = value switch
            {
                DateTime date => XmlConvert.ToString(date, XmlDateTimeSerializationMode.Unspecified),
                IFormattable formattable => formattable.ToString(null, CultureInfo.InvariantCulture),
                _ => Convert.ToString(value).Replace("<", "&lt;").Replace(">", "&gt;"),
            };
            return $"<{tag}>{text}</{tag}>";
        }

        /// <summary>
        /// A number as display text in the current culture, rounded to <paramref name="decimals"/>
        /// places (a price to at least 2), with group separators unless <paramref name="nogrouping"/>;
        /// "" for 0 when <paramref name="blankifzero"/>.
        /// </summary>
        public static string ntocG(this decimal value, int decimals, bool blankifzero = false, bool isprice = false, bool nogrouping = false)
        {
            if (blankifzero && value == 0)
                return "";
            if (isprice)
                decimals = Math.Max(decimals, 2);
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero).ToString((nogrouping ? "F" : "N") + decimals, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// ntocG of the row's field <paramref name="field"/>, with the decimal places from the field
        /// <paramref name="decimalsField"/>.
        /// </summary>
        public static string RowNtocG(this DataRow row, string field, string decimalsField, bool blankifzero = false, bool isprice = false, bool nogrouping = false)
            => row.GetDec(field).ntocG(row.GetInt(decimalsField), blankifzero, isprice, nogrouping);

        private static string XmlDecode(string text) => (text ?? "")
            .Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
    }
}
