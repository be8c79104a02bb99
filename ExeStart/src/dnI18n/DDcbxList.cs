using System.Collections.Generic;

namespace dnI18n
{
    /// <summary>
    /// The choices of a selection box (warehouses, exchange rates, the values of a list field).
    /// It stands here, in namespace dnI18n as its callers name it, because ExeStart fills it and
    /// every part that uses it references ExeStart.
    /// </summary>
    public class DDcbxList : List<string>
    {
        public DDcbxList() { }
        public DDcbxList(IEnumerable<string> items) : base(items) { }
        /// <summary>
        /// A copy as a plain list of strings.
        /// </summary>
        public object Clone() => new List<string>(this);
    }
}
