/*
 * Declares one yes-or-no check over an integer and two strings.
 */
namespace pelveRel.DDFactory
{
    public interface IDDLagerort_Gueltig
    {
        bool Lagerort_Gueltig(int nAoidnr, string cAolager, string cAolago1);
    }
}
