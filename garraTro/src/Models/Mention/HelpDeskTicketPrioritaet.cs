using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention;

#region HelpDeskTicketPrioritaet
/// <summary>
/// Die einzelnen zur Verfügung stehenden Prioritäten eines Datensatzes
/// </summary>
[Table("hdprio")]
internal class HelpDeskTicketPrioritaet
{
    /// <summary>
    /// primärschlüssel
    /// </summary>
    [Key]
    [Column("HPPRIO")]
    public int Prioritaet { get; set; }

    /// <summary>
    /// reihenfolge des datensatzes
    /// </summary>
    [Column("HPPORDER")]
    public int Reihenfolge { get; set; }

    /// <summary>
    /// helpdesk prioritätstitel
    /// </summary>
    [Column("HPPTITEL")]
    [StringLength(40)]
    public string? Titel { get; set; }

    /// <summary>
    /// 0 = aktiv, 1 = inaktiv
    /// </summary>
    [Column("HPPNOAKTIV")]
    public byte Aktiv { get; set; }

    /// <summary>
    /// Anzeigefarbe des Datensatzes
    /// </summary>
    public int Farbe { get; set; }
}
#endregion
