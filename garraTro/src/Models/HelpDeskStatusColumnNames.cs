/*
 * Holds five strings naming a table and its id, order, title and active-flag columns, with no
 * behavior.
 */
namespace garraTro.Models
{
    public class HelpDeskStatusColumnNames
    {
        public string TableName { get; set; }

        public string IdColumnName { get; set; }

        public string OrderColumnName { get; set; }

        public string TitleColumnName { get; set; }

        public string IsActiveColumnName { get; set; }
    }
}
