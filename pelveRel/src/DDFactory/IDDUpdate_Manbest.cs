/*
 * Declares one method that takes two data rows, a flag and a string, and returns a DDretBool.
 */
namespace pelveRel.DDFactory
{
    using System.Data;

    public interface IDDUpdate_Manbest
    {
        DDretBool Update_Manbest(System.Data.DataRow oRow, System.Data.DataRow LookupRow, bool lLVSLagerPruef, string ccb_lager);
    }
}
