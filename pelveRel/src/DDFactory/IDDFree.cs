/*
 * The contract for the DDFV classes that DDFactoryFree creates; the factory sets ClassName to the
 * lowercased form name. Delete, save and select each come in three overloads, taking a key
 * together with a DataTable, a single DataRow, or string parameters. fAbbrechen's key defaults to
 * empty.
 */
using System.Data;

namespace pelveRel.DDFactory
{
    public interface IDDFree
    {
        #region Properties

        string ClassName { get; set; }

        string[] ecSuchbegriffe { get; set; }

        #endregion

        #region Methods

        DataTable fCreateVirtualDataTable();

        DDretBool fAbbrechen(string key = "");

        DDretBool fDelete(string key, DataTable oTable);
        DDretBool fDelete(string key, DataRow oRow);

        DDretBool fDelete(string key, params string[] parameter);

        DDretBool fSpeichern(string key, DataTable oTable);
        DDretBool fSpeichern(string key, DataRow oRow);
        DDretBool fSpeichern(string key, params string[] parameter);

        DDretDataTable fSelect(string key, DataTable oTable);
        DDretDataTable fSelect(string key, DataRow oRow);
        DDretDataTable fSelect(string key, params string[] parameter);
        #endregion
    }
}
