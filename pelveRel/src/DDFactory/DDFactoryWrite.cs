/*
 * Creates the write class for a table name. The table-specific DDW class is used when it exists,
 * otherwise the generic DDW000. The chosen type must implement IDDWrite before it is constructed.
 * Filter values are handed over through fInitFilter only when at least one of them is not blank.
 */
using fenvoBex.Models;
using priteTor;
using System;

namespace pelveRel.DDFactory
{
    public class DDFactoryWrite
    {
        #region Methods

        public static IDDWrite CreateWrite(string tabName, string filterWert = "", string filterWert2 = "")
        {
            tabName = tabName.ToLowerInvariant();
            // For example, "Kunden" becomes "pelveRel.DDWrite.DDWTab.DDWkunden" after the
            // invariant lowercase.
            var path = $"pelveRel.DDWrite.DDWTab.DDW{tabName}";   // prüfe ob Klasse/Table existiert
            if (!ClassFabricator.PathExist(path))
                path = "pelveRel.DDWrite.DDWTab.DDW000";

            // HasInterface also returns false when the path does not resolve at all. In either
            // case the message names DDW plus the table name, even when DDW000 was the type
            // checked.
            var interfaceExists = ClassFabricator.HasInterface("IDDWrite", path);
            if (!interfaceExists)
                throw new Exception($"Erstelltes Objekt DDW{tabName} hat den Interface IDDWrite nicht!");


            //create instance
            IDDWriteInit writeObject = ClassFabricator.CreateClass<IDDWriteInit>(path, true);
            // When both filters are blank, fInitFilter is not called at all. A single non-blank
            // value is enough to pass both values through.
            if (!String.IsNullOrWhiteSpace(filterWert) || !String.IsNullOrWhiteSpace(filterWert2))
            {
               writeObject.fInitFilter(filterWert, filterWert2);
            }


            return writeObject;
        }

        /// <summary>
        /// Create die Schreib Klasse DDWveForms
        /// </summary>
        /// <returns></returns>
        public static IDDWriteVeForms CreateVeForms() => ClassFabricator.CreateClass<IDDWriteVeForms>("pelveRel.DDWrite.DDWTab.DDWveforms");

        #endregion Methods
    }
}
