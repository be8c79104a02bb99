using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention;

#region HelpDeskTicketAktion
/// <summary>
/// Aktionen eines Tickets
/// </summary>
[Table("hdaction")]
internal class HelpDeskTicketAktion
{
    /// <summary>
    /// primärschlüssel
    /// </summary>
    [Key]
    [Column("HPACTION")]
    public int Aktion { get; set; }

    /// <summary>
    /// reihenfolge des datensatzes
    /// </summary>
    [Column("HPAORDER")]
    public int Reihenfolge { get; set; }

    /// <summary>
    /// helpdesk aktion
    /// </summary>
    [Column("HPATITEL")]
    [StringLength(40)]
    public string? Titel { get; set; }

    /// <summary>
    /// 0 = aktiv, 1 = inaktiv
    /// </summary>
    [Column("HPANOAKTIV")]
    public byte Aktiv { get; set; }
}
#endregion
