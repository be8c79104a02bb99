/*
 * Plain data holder with an id, a surname and an active flag.
 */
namespace garraTro.Models
{
    public class HelpDeskEditor
    {
        public int Id { get; set; }

        public string Surname { get; set; }

        public bool IsActive { get; set; }
    }
}
