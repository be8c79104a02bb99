/*
 * Declares a parameterless call that returns a DDretList of strings.
 */
namespace pelveRel.DDFactory
{
    public interface IKontKat
    {
        DDretList<string> GetKategorien();
    }
}
