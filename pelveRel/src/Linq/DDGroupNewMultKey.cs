/*
 * Builds composite grouping keys from a list of DataRow column names given in order.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace pelveRel.Linq
{
    class DDGroupNewMultKey
    {
        public List<string> KeyFields { get; set; } = new();

        public DDGroupNewMultKey(params string[] keyFields)
        {
            KeyFields.AddRange(keyFields);
        }

        public Func<DataRow, string> GetKeyExpression()
        {
            // The key is built fresh on each call, so changing KeyFields afterwards changes later
            // keys.
            Func<DataRow, string> expression = (oRow) =>
            {
                string sKey = "";

                foreach(string sKeyField in KeyFields)
                {
                    // A blank field name adds "xxx" instead of reading a column.
                    if (string.IsNullOrWhiteSpace(sKeyField))
                    {
                        sKey += "xxx";
                    }
                    else
                    {
                        // Each value is right-trimmed, upper-cased and wrapped in NUL chars, so
                        // fields "A","B" with values "ab ","c" give "\0AB\0\0C\0".
                        sKey += '\0' + oRow[sKeyField].ToString()!.TrimEnd().ToUpper() + '\0';
                    }

                    
                }

                return sKey;
            };

            return expression;

        }

    }
}
