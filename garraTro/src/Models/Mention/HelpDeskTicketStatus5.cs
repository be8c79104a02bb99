using garraTro.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;

namespace garraTro.Models.Mention;

/// <summary>
/// Die einzelnen zur Verfügung stehenden Status eines Datensatzes
/// </summary>
[Table("hdstatus5")]
public class HelpDeskTicketStatus5 : IAdditionalHelpDeskStatus
{
    /// <summary>
    /// primärschlüssel
    /// </summary>
    [Key]
    [Column("hp5status")]
    public byte Status { get; set; }

    /// <summary>
    /// reihenfolge des datensatzes
    /// </summary>
    [Column("hp5order")]
    public byte Reihenfolge { get; set; }

    /// <summary>
    /// helpdesk statustitel
    /// </summary>
    [Column("hp5titel")]
    [MaxLength(40)]
    public string? Titel { get; set; }

    /// <summary>
    /// 0 = aktiv, 1 = inaktiv
    /// </summary>
    [Column("hp5noaktiv")]
    public byte Aktiv { get; set; }
}
