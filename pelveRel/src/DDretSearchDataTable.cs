using System.Data;

namespace pelveRel
{
    /// <summary>
    /// This is a table result tagged with a marker so that multiple search queries can be told
    /// apart.
    /// </summary>
    public class DDretSearchDataTable : DDretDataTable
    {
        public string TableMarker { get; set; }

        /// <summary> 
        /// Transforms DDretDataTable instance to DDretSearchDataTable
        /// </summary>
        /// <param name="ddretDataTable">The DDretDataTable instance this function has to give back.</param>
        /// <param name="tableMarker">The marker each search query will have</param>
        /// <returns>DDretSearchDataTable with embedded DataTable</returns>
        public static DDretSearchDataTable TransformDDretResult(
            DDretDataTable ddretDataTable,
            string tableMarker = "")
        {
            // All fields are copied, but DataTable is the same reference, so both wrappers share
            // one table.
            return new DDretSearchDataTable()
            {
                TableMarker = tableMarker,
                enCount = ddretDataTable.enCount,
                ecMessage = ddretDataTable.ecMessage,
                enMessageId = ddretDataTable.enMessageId,
                ecZusatzText = ddretDataTable.ecZusatzText,
                eExeption = ddretDataTable.eExeption,
                ecExceptionSource = ddretDataTable.ecExceptionSource,
                elLogNecessary = ddretDataTable.elLogNecessary,
                DataTable = ddretDataTable.DataTable
            };
        }

        public DDretSearchDataTable()
        {

        }
    }
}
