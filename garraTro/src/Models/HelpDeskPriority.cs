/*
 * Adds an integer Color to the shared id, order, title and active-flag base.
 */
namespace garraTro.Models
{
    public class HelpDeskPriority : MentionEnumState
    {
        public int Color { get; set; }
    }
}
