/*
 * A contract with one method that takes a single DataRow and returns a DDretDataTable.
 */
using System.Data;

namespace pelveRel.DDFactory
{
    public interface IBonstaff
    {
        DDretDataTable Staffel_Verwalten(DataRow row);
    }
}
