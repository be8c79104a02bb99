using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention;

#region Dokument

/// <summary>
/// Darstellung eines "Dokumentes"
/// </summary>
[Table("Dokument")]
public class Dokument
{
    /// <summary>
    /// datensatzprimärschlüssel
    /// </summary>
    [Key]
    [Column("dointnr")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int? Id { get; set; }

    /// <summary>
    /// Bezeichnung des Dokumentes
    /// </summary>
    [Column("donummer")]
    [MaxLength(50)]
    public string? Beschreibung { get; set; }

    /// <summary>
    /// Dateiname des Dokumentes
    /// </summary>
    [Column("dodatei")]
    [MaxLength(254)]
    public string? Datei { get; set; }

    /// <summary>
    /// Pfad der Datei des Dokumentes
    /// </summary>
    [Column("dopfad")]
    [MaxLength(254)]
    public string? Pfad { get; set; }

    /// <summary>
    /// Erstellungsdatum des Dokumentes
    /// </summary>
    [Column("dodatum")]
    public DateTime? DatumOhneZeit { get; set; }

    /// <summary>
    /// Erstellungsuhrzeit des Dokumentes
    /// </summary>
    [Column("dowszeit")]
    [MaxLength(4)]
    public string? Zeit { get; set; }

    /// <summary>
    /// Eingabedatum des Dokumentes
    /// </summary>
    [Column("doeingabe")]
    public DateTime? Eingabedatum { get; set; }

    /// <summary>
    /// Datum der letzten Änderung des Dokumentes
    /// </summary>
    [Column("doletztaen")]
    public DateTime? DatumLetzteAenderung { get; set; }

    /// <summary>
    /// Zeitstempel des letzten Upates
    /// </summary>
    [Column("updtime")]
    public DateTime Aktualisiert { get; set; }

    /// <summary>
    /// Verkauf / Einkauf / Reparatur / System
    /// </summary>
    [Column("dokenn")]
    [MaxLength(1)]
    public string? AelKennzeichen { get; set; }

    /// <summary>
    /// Kundennummer
    /// </summary>
    [Column("dokdnummer")]
    public int Kundennummer { get; set; }

    /// <summary>
    /// Lieferantennummer
    /// </summary>
    [Column("dolfnummer")]
    public int Lieferantennummer { get; set; }

    /// <summary>
    /// Hersteller-ID
    /// </summary>
    [Column("doherst")]
    [MaxLength(10)]
    public string? Hersteller { get; set; }

    /// <summary>
    /// Kategoriebezeichnung Artikeldokument
    /// </summary>
    [Column("dokat")]
    [MaxLength(10)]
    public string? KategorieDokument { get; set; }

    /// <summary>
    /// Kategoriebezeichnung Kundendokument
    /// </summary>
    [Column("dokatkd")]
    [MaxLength(10)]
    public string? KategorieKunde { get; set; }

    /// <summary>
    /// Kategoriebezeichnung Lieferantendokument
    /// </summary>
    [Column("dokatlf")]
    [MaxLength(10)]
    public string? KategorieLieferant { get; set; }

    /// <summary>
    /// Kategoriebezeichnung Adressendokument
    /// </summary>
    [Column("dokatar")]
    [MaxLength(10)]
    public string? KategorieNummer { get; set; }

    /// <summary>
    /// Bemerkung zum Dokument
    /// </summary>
    [Column("dobem")]
    [MaxLength(25)]
    public string? Hinweis { get; set; }

    /// <summary>
    /// Belegtyp Kunde
    /// </summary>
    [Column("dokdbeltyp")]
    [MaxLength(1)]
    public string? BelegtypKunde { get; set; }

    /// <summary>
    /// Belegnummer <br/>
    /// Kunde
    /// </summary>
    [Column("dokdbelnr")]
    public int BelegKunde { get; set; }

    /// <summary>
    /// Belegtyp Lieferant
    /// </summary>
    [Column("dolfbeltyp")]
    [MaxLength(1)]
    public string? BelegtypLieferant { get; set; }

    /// <summary>
    /// Belegnummer <br/>
    /// Lieferant
    /// </summary>
    [Column("dolfbelnr")]
    public int BelegLieferant { get; set; }

    /// <summary>
    /// Belegtyp Rechnungen / Gutschriften Lieferant
    /// </summary>
    [Column("dolrbelegtyp")]
    [MaxLength(1)]
    public string? BelegtypRechnungenGutschriftenLieferant { get; set; }

    /// <summary>
    /// Sql-Benutzer, der den Datensatz angelegt hat.
    /// </summary>
    [Column("dowsname")]
    [MaxLength(10)]
    public string? SqlBenutzer { get; set; }

    /// <summary>
    /// Helpdesknummer mit der Verknüpfung hergestellt wird
    /// </summary>
    [Column("dohdnummer")]
    public int HelpDeskNummer { get; set; }

    /// <summary>
    /// Projektbezeichnung
    /// </summary>
    [Column("doprojekt")]
    [MaxLength(60)]
    public string? Projekt { get; set; }

    /// <summary>
    /// Aktuelle Mandantennummer
    /// </summary>
    [Column("domankey")]
    public int Mandantennummer { get; set; }

    /// <summary>
    /// Schlüssel aufs Artikelstamm
    /// </summary>
    [Column("doidnr")]
    public int ArtikelId { get; set; }

    /// <summary>
    /// Online-Status des Dokumentes
    /// </summary>
    [Column("dooaktiv")]
    public int Online { get; set; }

    /// <summary>
    /// Kennzeichen für die Onlineschnittstelle
    /// </summary>
    [Column("doonline")]
    public bool Onlineschnittstelle { get; set; }

    /// <summary>
    /// Mediendokument
    /// </summary>
    [Column("doonlstat")]
    public int Mediendokument { get; set; }
}

#endregion
