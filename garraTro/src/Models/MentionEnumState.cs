/*
 * Abstract base giving derived types an id, order, title and active flag, and printing as its
 * Title.
 */
namespace garraTro.Models
{
    public abstract class MentionEnumState
    {
        public int Id { get; set; }

        public int Order { get; set; }

        public string Title { get; set; }

        public bool IsActive { get; set; }

        public override string ToString()
        {
            return Title;
        }
    }
}
