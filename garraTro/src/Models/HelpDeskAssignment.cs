/*
 * Plain data holder with an id, help desk number, own number, tag, text, creation date and client
 * number, and no behavior.
 */
using System;

namespace garraTro.Models
{
    public class HelpDeskAssignment
    {
        public int Id { get; set; }

        public int HelpDeskNumber { get; set; }

        public int Number { get; set; }

        public string Tag { get; set; }

        public string Text { get; set; }

        public DateTime CreationDate { get; set; }

        public int ClientNumber { get; set; }
    }
}
