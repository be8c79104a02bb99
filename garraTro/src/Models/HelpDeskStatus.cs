/*
 * Empty subclass of the shared id, order, title and active-flag base.
 */
namespace garraTro.Models
{
    public class HelpDeskStatus : MentionEnumState
    {

    }
}
