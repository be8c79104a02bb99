using garraTro.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;

namespace garraTro.Models.Mention;

/// <summary>
/// Die einzelnen zur Verfügung stehenden Status eines Datensatzes
/// </summary>
[Table("hdstatus4")]
public class HelpDeskTicketStatus4 : IAdditionalHelpDeskStatus
{
    /// <summary>
    /// primärschlüssel
    /// </summary>
    [Key]
    [Column("hp4status")]
    public byte Status { get; set; }

    /// <summary>
    /// reihenfolge des datensatzes
    /// </summary>
    [Column("hp4order")]
    public byte Reihenfolge { get; set; }

    /// <summary>
    /// helpdesk statustitel
    /// </summary>
    [Column("hp4titel")]
    [MaxLength(40)]
    public string? Titel { get; set; }

    /// <summary>
    /// 0 = aktiv, 1 = inaktiv
    /// </summary>
    [Column("hp4noaktiv")]
    public byte Aktiv { get; set; }
}
