using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention;

#region HelpDeskTicketStatus
/// <summary>
/// Die einzelnen zur Verfügung stehenden Status eines Datensatzes
/// </summary>
[Table("hdstatus")]
public class HelpDeskTicketStatus
{
    /// <summary>
    /// primärschlüssel
    /// </summary>
    [Key]
    [Column("hpstatus")]
    public int Status { get; set; }

    /// <summary>
    /// reihenfolge des datensatzes
    /// </summary>
    [Column("hpsorder")]
    public int Reihenfolge { get; set; }

    /// <summary>
    /// helpdesk statustitel
    /// </summary>
    [Column("hpstitel")]
    [MaxLength(40)]
    public string? Titel { get; set; }

    /// <summary>
    /// 0 = aktiv, 1 = inaktiv
    /// </summary>
    [Column("hpsnoaktiv")]
    public byte Aktiv { get; set; }
}
#endregion
