/*
 * Declares one method that takes a data row and an integer key and returns a bool.
 */
namespace pelveRel.DDFactory
{
    using System.Data;

    public interface IDDInsert_Lager
    {
        bool Insert_Lager(System.Data.DataRow oRow, int ManKey);
    }
}
