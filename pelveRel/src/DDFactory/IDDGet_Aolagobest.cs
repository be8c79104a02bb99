/*
 * Declares one method that returns a decimal computed from an integer, two strings and a flag.
 */
namespace pelveRel.DDFactory
{
    public interface IDDGet_Aolagobest
    {
        decimal Get_Aolagobest(int nAoidnr, string cLager, string cLago1, bool lLizenz);
    }
}
