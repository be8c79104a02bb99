/*
 * Holds the definitions that link a child table to a parent table. Each DDtabToTabKeys pairs up to
 * three parent field names with child field names and can add one manual child field with a fixed
 * int value. DDtabToTabKeysListe collects these links, and DDsql.fRowToForKey uses the first one
 * whose child table name matches to build a child key from a parent row. DDtabFeldPaar and
 * DDtabFeldListe hold a table name, a field name, a manual key name and its value.
 */
using System.Collections.Generic;

namespace pelveRel
{
    internal class DDtabFeldPaar
    {
        internal string ecTabName = "";
        internal string ecFeldName = "";
        internal string ecManKeyName = "";
        internal int enManKeyWert = 0;
        /// <summary>
        /// All parameters are optional, so an instance can start with empty names and a value of 0.
        /// </summary>
        internal DDtabFeldPaar(string cTabName = "", string cFeldName = "", string cManKeyName = "", int nManKeyWert = 0)
        {
            this.ecTabName = cTabName;
            this.ecFeldName = cFeldName;
            this.ecManKeyName = cManKeyName;
            this.enManKeyWert = nManKeyWert;  
        }
    }
    internal class DDtabFeldListe : List<DDtabFeldPaar>
    {
        internal void Add(string cTabName, string cFeldName, string cManKeyName, int nManKeyWert) => Add(new DDtabFeldPaar(cTabName, cFeldName, cManKeyName, nManKeyWert));
    }
    
    /// <summary>
    /// a feld-name in a child-tab for links to a parent-tab
    /// </summary>
    public class DDtabToTabKeys
    {
        internal string ecParentTabName;
        internal string ecParentFeldName1;
        internal string ecParentFeldName2;
        internal string ecParentFeldName3;
        internal string ecChildTabName;
        internal string ecChildFeldName1;
        internal string ecChildFeldName2;
        internal string ecChildFeldName3;
        internal string ecChildManFeldName;
        /// <summary>
        /// Read only when ecChildManFeldName is not empty.
        /// </summary>
        internal int enChildManKey;
        /// <summary>
        /// a feld-name in a child-tab for links to a parent-tab
        /// </summary>
        internal DDtabToTabKeys(string cParentTabName, string cChildTabName, string cParentFeldName1, string cChildFeldName1, 
            string cParentFeldName2 = "", string cChildFeldName2 = "", string cParentFeldName3 = "", string cChildFeldName3 = "",string cChildManFeldName = "", int nChildManKey=0)
        {
            // The unused second and third pairs and the manual field default to empty strings,
            // which fRowToForKey reads as not set. A link therefore needs only the two table names
            // and one field pair.
            this.ecParentTabName = cParentTabName;
            this.ecChildTabName = cChildTabName;
            this.ecParentFeldName1 = cParentFeldName1;
            this.ecChildFeldName1 = cChildFeldName1;
            this.ecParentFeldName2 = cParentFeldName2;
            this.ecChildFeldName2 = cChildFeldName2;
            this.ecParentFeldName3 = cParentFeldName3;
            this.ecChildFeldName3 = cChildFeldName3;
            this.ecChildManFeldName = cChildManFeldName;
            this.enChildManKey = nChildManKey;
        }
        }
    /// <summary>
    /// a list of field-name in child-tabs for links to parent-tabs
    /// </summary>
    public class DDtabToTabKeysListe : List<DDtabToTabKeys>
    {
    }

}
