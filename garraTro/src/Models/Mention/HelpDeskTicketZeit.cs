using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention;

#region HelpDeskTicketZeit
/// <summary>
/// One row per logged work span on a ticket. Id stays null until the database assigns it.
/// DauerInSekunden is a whole number of seconds: 09:00 to 09:30 gives 1800. AktiveDauerInSekunden
/// has the inactive spans removed, so it should not exceed DauerInSekunden. Status is a char, so if
/// it is never set it holds '\0'.
/// </summary>
[Table("Hdzeit")]
[Serializable]
public class HelpDeskTicketZeit
{
    /// <summary>
    /// primärschlüssel
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Column("hzsatzid")]
    public int? Id { get; set; }

    /// <summary>
    /// abfrage des benötigten datendatz
    /// </summary>
    [Column("hznummer")]
    public int HelpDeskTicketNr { get; set; }

    /// <summary>
    /// nummer des bearbeiter
    /// </summary>
    [Column("hzbea")]
    public int BearbeiterNr { get; set; }

    /// <summary>
    /// zugehöriger mandant des bearbeiters
    /// </summary>
    [Column("hzbmankey")]
    public int MandantenNr { get; set; }

    /// <summary>
    /// uhrzeit, wann mit der arbeit begonnen wurde
    /// </summary>
    [Column("hzstart")]
    public DateTime Start { get; set; }

    /// <summary>
    /// uhrzeit, wann die arbeit beendet wurde
    /// </summary>
    [Column("hzende")]
    public DateTime Ende { get; set; }

    /// <summary>
    /// anzahl der sekunden, die an dem jeweiligen datensatz an zeit geleistet wurde
    /// </summary>
    [Column("hzdauer")]
    public int DauerInSekunden { get; set; }

    /// <summary>
    /// welcher sql-benutzer hat den datensatz angelegt
    /// </summary>
    [Column("hzwsname")]
    [MaxLength(10)]
    public string? SqlBenutzer { get; set; }

    /// <summary>
    /// status gibt an, ob der datensatz gespeichert geupdatet, und neu angelegt wird
    /// </summary>
    [Column("hzsaved")]
    public char Status { get; set; }

    /// <summary>
    /// anzahl der sekunden, die an dem jeweiligen datensatz an zeit geleistet wurde. <br/>
    /// Hier jedoch gereinigt um die Nicht-Aktiv-Zeitabschnitte.
    /// </summary>
    [Column("hzaktivdauer")]
    public int AktiveDauerInSekunden { get; set; }
}
#endregion
