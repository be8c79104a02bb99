/*
 * Loads an XML file into a DataSet and returns its first table.
 */
using System.Data;

namespace zaldeTra.Services
{
    public static class XmlService
    {
        public static DataTable GetDataTableFromXmlFile(string file)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(file);
            return ds.Tables[0];
        }
    }
}
