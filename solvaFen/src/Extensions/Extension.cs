/*
 * Converts between short text codes for window size and color scheme and their enum values, copies
 * column filter sequences into arrays, and maps control types to CLR types. The string parsers
 * upper-case their input first, so matching ignores case. A null or unknown code falls to a
 * default instead of throwing. GetMaxDescriptionLength reads its size code through ToLayoutSize.
 */
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;

namespace solvaFen.Extensions
{
    public static class Extension
    {
        /// <summary>
        /// Übersetzt das Größenkennzeichen in eine LayoutSize
        /// </summary>
        public static LayoutSizeCode ToLayoutSize(this string sizeKz) =>
            (sizeKz?.ToUpper()) switch
            {
                "S" => LayoutSizeCode.Small,
                "L" => LayoutSizeCode.Normal,
                "M" => LayoutSizeCode.Normal,
                _ => LayoutSizeCode.Normal,
            };

        /// <summary>
        /// ToLayoutSize never yields Large, since "L" and "M" both read as Normal. Here Small
        /// writes "S" and every other value writes "M", so a stored "L" comes back as "M".
        /// </summary>
        public static string ToWindowSizeKz(this LayoutSizeCode layoutSize) =>
            layoutSize switch
            {
                LayoutSizeCode.Small => "S",
                _ => "M",
            };

        /// <summary>
        /// Any code not listed, including "STANDARD" and null, gives Default. Each ColorSchemeCode
        /// therefore survives ToWindowColorKz followed by this method; for example, Dark writes
        /// "DUNKEL", which reads back as Dark.
        /// </summary>
        public static ColorSchemeCode ToColorScheme(this string colorKz) =>
            (colorKz?.ToUpper()) switch
            {
                "MINIMAL" => ColorSchemeCode.Minimalistic,
                "DUNKEL" => ColorSchemeCode.Dark,
                "MENTION" => ColorSchemeCode.Mention,
                _ => ColorSchemeCode.Default,
            };

        public static string ToWindowColorKz(this ColorSchemeCode colorScheme) =>
        colorScheme switch
        {
            ColorSchemeCode.Minimalistic => "MINIMAL",
            ColorSchemeCode.Dark => "DUNKEL",
            ColorSchemeCode.Mention => "MENTION",
            _ => "STANDARD",
        };

        /// <summary>
        /// Returns a new array of the same length whose slot i holds ShallowCopy of the i-th
        /// element; a null sequence throws in Count. Where both are in scope, a call on this
        /// sequence type binds here rather than to Enumerable.ToArray, because the non-generic
        /// method wins the tie.
        /// </summary>
        public static TableColumnFilterModel[] ToArray(this IEnumerable<TableColumnFilterModel> tableColumnFilters)
        {
            TableColumnFilterModel[] tableValues = new TableColumnFilterModel[tableColumnFilters.Count()];
            for (var i = 0; i < tableColumnFilters.Count(); i++)
            {
                tableValues[i] = tableColumnFilters.ElementAt(i).ShallowCopy();
            }

            return tableValues;
        }

        /// <summary>
        /// Legt für die Descriptions beim dnuiview für die Auto Table Controls fest,
        /// wie viele Zeichen vorhanden sein dürfen. Hiernach wird es abgeschnitten.
        /// </summary>
        public static double GetMaxDescriptionLength(this string sizeKz)
        {
            // Every branch returns 380, so the limit is 380 whatever sizeKz holds, null included.
            return ToLayoutSize(sizeKz) switch
            {
                LayoutSizeCode.Small => 380,
                LayoutSizeCode.Normal => 380,
                LayoutSizeCode.Large => 380,
                _ => 380,
            };
        }

        /// <summary>
        /// Gibt den Datatype des ControlTypeCodes zurück
        /// </summary>
        public static Type ToDataType(this ControlTypeCode flag)
        {
            // Date and DateTime map to DateTime, and List, Int, Ael and ForeignKeyList map to int;
            // unlisted codes give string.
            return flag switch
            {
                ControlTypeCode.Date or ControlTypeCode.DateTime => typeof(DateTime),
                ControlTypeCode.List or ControlTypeCode.Int or ControlTypeCode.Ael or ControlTypeCode.ForeignKeyList => typeof(int),
                ControlTypeCode.Decimal => typeof(decimal),
                ControlTypeCode.Bit or ControlTypeCode.CheckBox => typeof(bool),
                _ => typeof(string),
            };
        }
    }
}
