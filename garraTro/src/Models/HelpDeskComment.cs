/*
 * Plain data holder for a comment's id, help desk number, text, creation time, user name and
 * online flag.
 */
using System;

namespace garraTro.Models
{
    public class HelpDeskComment
    {
        public int Id { get; set; }

        public int HelpDeskNumber { get; set; }

        public string Text { get; set; }

        public DateTime CreationDateTime { get; set; }

        public string Username { get; set; }

        public bool IsOnline { get; set; }
    }
}
