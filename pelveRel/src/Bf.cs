/*
 * Declares one private constant in a part of the static class Bf.
 */
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using zaldeTra;

namespace pelveRel
{
    internal static partial class Bf
    {
        /// <summary>
        /// Fixed at 9 and visible to every part of this partial class.
        /// </summary>
        private const int _maxLaufendeNummerStellen = 9;
    }
}
