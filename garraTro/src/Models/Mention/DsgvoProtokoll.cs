using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention;

#region DsgvoProtokoll
/// <summary>
/// One row per logged data-protection change. Aktualisiert is filled with local DateTime.Now when
/// the object is created, so a row built long before saving carries that earlier time. Notiz has no
/// length limit, unlike the other text columns.
/// </summary>
[Table("protdsgvo")]
internal class DsgvoProtokoll
{
    /// <summary>
    /// The database assigns this identity value on insert, so any value set beforehand is not
    /// stored.
    /// </summary>
    [Key]
    [Column("xsatzid")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int SatzId { get; set; }

    /// <summary>
    /// Werkstationname
    /// </summary>
    [Column("dsvwsname")]
    [StringLength(10)]
    public string? ArbeitsplatzName { get; set; }

    /// <summary>
    /// Kennzeichen nach Tabelle: Adresse, Bearbeiter, Kunde
    /// </summary>
    [Column("dsvkz")]
    [StringLength(3)]
    public string? Kennzeichen { get; set; }

    /// <summary>
    /// Adressnummer
    /// </summary>
    [Column("dsvadnum")]
    public int AdressNr { get; set; }

    /// <summary>
    /// Kundennummer
    /// </summary>
    [Column("dsvnum")]
    public int KundenNr { get; set; }

    /// <summary>
    /// Bearbeiternummer
    /// </summary>
    [Column("dsvbea")]
    public int BearbeiterNr { get; set; }

    /// <summary>
    /// Datum, an dem die Änderungen ausgeführt wurden
    /// </summary>
    [Column("dsvdate")]
    public DateTime? Datum { get; set; }

    /// <summary>
    /// Kategorie, Einwilligung, Berufserlaubnis, Rechnung oder Auftrag
    /// </summary>
    [Column("dsvkat")]
    [StringLength(30)]
    public string? Kategorie { get; set; }

    /// <summary>
    /// Notiz bzw. Anmerkung
    /// </summary>
    [Column("dsvnotiz")]
    public string? Notiz { get; set; }

    /// <summary>
    /// Bearbeiter-Mandantenschlüssel
    /// </summary>
    [Column("dsvmankey")]
    public int MandantenNr { get; set; }

    /// <summary>
    /// Durchgeführte Änderung
    /// </summary>
    [Column("dsvxmlcrypt")]
    public string? EncryptedXml { get; set; }

    /// <summary>
    /// Aktuelle Daten vor der Änderung
    /// </summary>
    [Column("dsvxmlhist")]
    public string? HistorienXml { get; set; }

    /// <summary>
    /// Zeitstempel des letzten Upates
    /// </summary>
    [Column("updtime")]
    public DateTime Aktualisiert { get; set; } = DateTime.Now;
}
#endregion
