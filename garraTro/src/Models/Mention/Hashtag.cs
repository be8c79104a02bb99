using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention;

#region SqlHashtag
/// <summary>
/// Alle Hastags beim Dokumenten ablegen - verschlüsselt
/// </summary>
[Table("hashtag")]
internal class Hashtag
{
    /// <summary>
    /// auto-inkrement 'IDENTITY' Schlüssel
    /// </summary>
    [Column("xsatzid")]
    [Key]
    public int SatzId { get; set; }

    /// <summary>
    /// Zugehörige Tabelle
    /// </summary>
    [Column("httab")]
    [StringLength(10)]
    public string? Kennzeichen { get; set; }

    /// <summary>
    /// Mandantenschlüssel (siehe Datei "Mandanten")
    /// </summary>
    [Column("htmankey")]
    public int MandantenNr { get; set; }

    /// <summary>
    /// Primär-Schlüssel des Datensatzes aus der zugehörigen Tabelle
    /// </summary>
    [Column("htkey")]
    [StringLength(20)]
    public string? Schluessel { get; set; }

    /// <summary>
    /// verschlüsselter Hashtag
    /// </summary>
    [Column("hthashtag")]
    [StringLength(20)]
    public string? Tag { get; set; }

    /// <summary>
    /// Benutzer Sql Server
    /// </summary>
    [Column("htwsname")]
    [StringLength(10)]
    public string? WerkstationName { get; set; }

    /// <summary>
    /// Erstellungszeitpunkt des Datensatzes
    /// </summary>
    [Column("xTime")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public DateTime? ErstellDatum { get; set; }

    /// <summary>
    /// Erstellungsbenutzer des Datensatzes
    /// </summary>
    [Column("xUser")]
    [StringLength(40)]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public string? Benutzer { get; set; }
}
#endregion
