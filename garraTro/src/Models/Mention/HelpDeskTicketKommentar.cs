using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention;

#region HelpDeskTicketKommentar
/// <summary>
/// Kommentare des Helpdesk-Tickets
/// </summary>
[Table("Hdcomments")]
[Serializable]
public class HelpDeskTicketKommentar
{
    /// <summary>
    /// Primärschlüssel
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Column("xsatzid")]
    public int? Id { get; set; }

    /// <summary>
    /// Nummer auf Tabelle HelpDeskTicket
    /// </summary>
    [Column("hdcnummer")]
    public int Ticketnummer { get; set; }

    /// <summary>
    /// Kommentar
    /// </summary>
    [Column("hdccomment")]
    public string? Text { get; set; }

    /// <summary>
    /// Eingabedatum-/Zeit
    /// </summary>
    [Column("hdcdateadded")]
    public DateTime Erstellungsdatum { get; set; }

    /// <summary>
    /// Eingebender Arbeitsplatz
    /// </summary>
    [Column("hdcwsname")]
    [MaxLength(10)]
    public string? Benutzername { get; set; }

    /// <summary>
    /// Kommentar wurde synchronisiert
    /// </summary>
    [Column("xsynchronized")]
    public int Synchronisiert { get; set; }
}
#endregion
