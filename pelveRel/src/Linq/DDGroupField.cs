/*
 * Pairs a caption with optional functions that compute a value from a group of DataRows keyed by
 * object.
 */
using System;
using System.Data;
using System.Linq;
using dnLinq = System.Linq;

namespace pelveRel.Linq
{
    class DDGroupField
    {
        public string Caption { get; set; } = default!;
        public Func<dnLinq.IGrouping<object, DataRow>, object?>? GroupExpression { get; set; }

        public Func<IGrouping<object, DataRow>, object?>? KeyExpression { get; set; }

        /// <summary>
        /// Only the caption and GroupExpression are set here, so KeyExpression stays null until it
        /// is assigned separately.
        /// </summary>
        public DDGroupField(string caption, Func<dnLinq.IGrouping<object, DataRow>, object?>? expression = null)
        {
            Caption = caption;
            GroupExpression = expression;
        }


    }
}
