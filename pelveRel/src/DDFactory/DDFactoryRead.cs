/*
 * Builds the read class for a table name. A table-specific DDR class is used if one exists;
 * otherwise the generic DDR000 is used, with the table name as its first constructor argument.
 * Only a table-specific class is then linked, through fInit, to the write class that
 * DDFactoryWrite creates for the same table and filters.
 */
using priteTor;
using System;
using System.Collections.Generic;

namespace pelveRel.DDFactory
{
    public static class DDFactoryRead
    {
        #region Methods

        public static IDDRead CreateRead(string tabName, string filterWert = "", string filterWert2 = "")
        {
            tabName = tabName.ToLower();
            string path = $"pelveRel.DorteRex.DDRTab.DDR{tabName}";       // erst prüfen, ob Klasse existiert
            IDDReadInit cls;
            List<object> paraList = new List<object>();
            bool isCorrectFile = true;
            // Say the table is "kunden" and DDRkunden is missing. DDR000 then receives ("kunden",
            // filterWert, filterWert2) as constructor arguments. A table-specific class receives
            // only the filter values that are not blank.
            if (!ClassFabricator.PathExist(path))
            {
                paraList.Add(tabName);
                path = "pelveRel.DorteRex.DDRTab.DDR000";   // DDR000 erstellen
                isCorrectFile = false;
            }
            if (!string.IsNullOrWhiteSpace(filterWert))
            {
                paraList.Add(filterWert);
            }
            if (!string.IsNullOrWhiteSpace(filterWert2))
            {
                paraList.Add(filterWert2);
            }
            cls = ClassFabricator.CreateClass<IDDReadInit>(path, false, paraList.ToArray());
            // The operator here is a non-short-circuit &, but a null cls still skips the block.
            // For DDR000, ecDbTabName, ecParamFilterWert and fInit are not touched here.
            if (cls != null & isCorrectFile)
            {
                cls.ecDbTabName = tabName;
                cls.ecParamFilterWert = filterWert;
                // The cast holds because CreateWrite builds its object as IDDWriteInit, even
                // though its declared return type is IDDWrite.
                IDDWriteInit dwTab = (IDDWriteInit) DDFactoryWrite.CreateWrite(tabName, filterWert, filterWert2);
                cls.fInit(dwTab);
            }
            return cls;
        }

        /// <summary>
        /// Create die Lese-Klasse DorteRexVe
        /// </summary>
        /// <returns></returns>
        public static IDDReadVeForms CreateVeForms() => ClassFabricator.CreateClass<IDDReadVeForms>("pelveRel.DorteRex.DDRTab.DDRveforms");
        public static IDDExeInit CreateExeinit() => ClassFabricator.CreateClass<IDDExeInit>("pelveRel.GlobalInit");
        #endregion
    }
}
