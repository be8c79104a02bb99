using System;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace pelveRel
{
    public static partial class Extensions
    {
        /// <summary>
        /// True when both arrays hold the same bytes in the same order (both null counts as equal).
        /// </summary>
        public static bool ArrayEquals(this byte[] value, byte[] other)
        {
            if (value is null || other is null)
                return value is null && other is null;
            return value.SequenceEqual(other);
        }

        public static bool IsNotNull(this DataTable table) => table != null;

        /// <summary>
        /// The text of the enum value's [Description], or its name when it has none.
        /// </summary>
        public static string GetDescriptionFromEnumValue(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var description = field?.GetCustomAttributes(typeof(DescriptionAttribute), false).OfType<DescriptionAttribute>().FirstOrDefault();
            return description?.Description ?? value.ToString();
        }

    }
}
