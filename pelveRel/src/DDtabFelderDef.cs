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
        /// Adds a field as table definitions list it in a collection initializer: the values of DDfeldDef without nIntMin
        /// </summary>
        public void Add(string cFeldName, string cTyp, int nLen, int nDez, int nIntMax, string cPruefKz, bool lPruefInsertDeaukt, int nPkId, int nManKey,
            bool lIdent, bool lDefault, bool lDefaultInsert, bool lDefaultUpdate, string cRefTabName, bool lOhneCaption, bool lFremd, string cInputMask = "")
            => Add(cFeldName, new DDfeldDef(cTyp, nLen, nDez, 0, nIntMax, cPruefKz, lPruefInsertDeaukt, nPkId, nManKey, lIdent, lDefault, lDefaultInsert, lDefaultUpdate, cRefTabName, lOhneCaption, lFremd, cInputMask));
        /// <summary>
        /// Determines if the fields definitions contains the column-name 
        /// </summary>
        public bool ContainsKey(DataColumn column) => this.ContainsKey(column.ColumnName.ToLower());
    }
}
