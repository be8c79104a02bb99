using System;

namespace pelveRel
{
    public static partial class Extensions
    {
        /// <summary>
        /// The text as a whole number; the table writers call it on filter values they have
        /// already checked with int.TryParse.
        /// </summary>
        public static int ToInt(this string value) => int.Parse(value);
    }
}
