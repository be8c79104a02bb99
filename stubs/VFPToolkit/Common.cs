// Stand-in for the VFPToolkit library (not served here): the Visual FoxPro general functions the code calls, as FoxPro documents them.
using System;

namespace VFPToolkit
{
    public static class Common
    {
        /// <summary>INLIST(): true when the value equals one of the listed values.</summary>
        public static bool InList<T>(T eExpression, params T[] eExpressions)
        {
            return Array.IndexOf(eExpressions, eExpression) >= 0;
        }
    }
}
