/*
 * Declares one void operation acting on a single passed-in DataRow.
 */
namespace pelveRel.DDFactory
{
    using System.Data;

    public interface ILiefabau
    {
        void UpdateEuroBetrag(DataRow row);
    }
}
