using garraTro.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;

namespace garraTro.Models.Mention;

/// <summary>
/// Die einzelnen zur Verfügung stehenden Status eines Datensatzes
/// </summary>
[Table("hdstatus2")]
public class HelpDeskTicketStatus2 : IAdditionalHelpDeskStatus
{
    /// <summary>
    /// primärschlüssel
    /// </summary>
    [Key]
    [Column("hp2status")]
    public byte Status { get; set; }

    /// <summary>
    /// reihenfolge des datensatzes
    /// </summary>
    [Column("hp2order")]
    public byte Reihenfolge { get; set; }

    /// <summary>
    /// helpdesk statustitel
    /// </summary>
    [Column("hp2titel")]
    [MaxLength(40)]
    public string? Titel { get; set; }

    /// <summary>
    /// 0 = aktiv, 1 = inaktiv
    /// </summary>
    [Column("hp2noaktiv")]
    public byte Aktiv { get; set; }
}
