using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Interfaces
{
    /// <remarks>[N10]</remarks>
    public interface IAdditionalHelpDeskStatus
    {
        /// <summary>
        /// HelpDesk-Status (Nummer)
        /// </summary>
        byte Status { get; set; }

        /// <summary>
        /// Reihenfolge für die Sortierung (im SB 1, 2, 3 usw. eingeben) im Dropdown werden dann die Texte in der Reihenfolge geordnet angeboten
        /// </summary>
        byte Reihenfolge { get; set; }

        /// <summary>
        /// Bezeichnung des Zusatzstatus, im HelpDesk Dropdown zur Anzeige
        /// </summary>
        string Titel { get; set; }

        /// <summary>
        /// Aktiv-Status, Dropdown nur die Tags im HelpDesk anzeigen, die nicht = 1 sind
        /// </summary>
        byte Aktiv { get; set; }
    }
}
