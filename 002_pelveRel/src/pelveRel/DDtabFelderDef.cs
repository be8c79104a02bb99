using System;
using System.Collections.Generic;
using System.Data;

namespace pelveRel
{
    /// <summary>
    /// a dictionary of all fields in a dataTable
    /// </summary>
    public class DDtabFelderDef : Dictionary<string, DDfeldDef>
    {
        /// <summary>
        /// returns the name of the identity-field (identity is used to generate autoincrement numbers)
        /// </summary>
        public string fGetIdentityFieldName()
        {
            // Returns an empty string when the table has no identity field; only the first one
            // found is returned.
            string cIdentityFeldName="";
            foreach (var feld in this)
            {
                if (feld.Value.elIdent)
                {
                    cIdentityFeldName = feld.Key;
                    break;
                };
            };
            return cIdentityFeldName;
         }
        /// <summary>
        /// Determines if the fields definitions contains the column-name 
        /// </summary>
        public bool ContainsKey(DataColumn column) => this.ContainsKey(column.ColumnName.ToLower());
    }
}
