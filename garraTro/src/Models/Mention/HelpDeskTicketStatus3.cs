using garraTro.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;

namespace garraTro.Models.Mention;

/// <summary>
/// Die einzelnen zur Verfügung stehenden Status eines Datensatzes
/// </summary>
[Table("hdstatus3")]
public class HelpDeskTicketStatus3 : IAdditionalHelpDeskStatus
{
    /// <summary>
    /// primärschlüssel
    /// </summary>
    [Key]
    [Column("hp3status")]
    public byte Status { get; set; }

    /// <summary>
    /// reihenfolge des datensatzes
    /// </summary>
    [Column("hp3order")]
    public byte Reihenfolge { get; set; }

    /// <summary>
    /// helpdesk statustitel
    /// </summary>
    [Column("hp3titel")]
    [MaxLength(40)]
    public string? Titel { get; set; }

    /// <summary>
    /// 0 = aktiv, 1 = inaktiv
    /// </summary>
    [Column("hp3noaktiv")]
    public byte Aktiv { get; set; }
}
