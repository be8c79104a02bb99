/*
 * A serializable string list that can be filled by copying any sequence or array, and can clone
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace I18n
{
    [Serializable]
    public class StringList : List<string>
    {
        public StringList()
        {
        }

        public StringList(IEnumerable<string> strList)
        {
            AddRange(strList);
        }

        public StringList(string[] strArray)
            : this(strArray.AsEnumerable())
        {
        }

        /// <summary>
        /// Copies the elements into a new list, so later adds or removals on either list leave the
        /// other unchanged.
        /// </summary>
        public StringList Clone() => new StringList(this);
    }
}
