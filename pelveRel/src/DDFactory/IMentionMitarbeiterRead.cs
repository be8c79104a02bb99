/*
 * Declares a parameterless check about the current user returning DDretBool.
 */
namespace pelveRel.DDFactory
{
    public interface IMentionMitarbeiterRead
    {
        DDretBool CheckIfCurrentUserIsAdmin();
    }
}
