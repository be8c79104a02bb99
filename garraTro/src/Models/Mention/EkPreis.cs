using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention;

#region EkPreis
/// <summary>
/// (Tabelle 'aelek') mit Artikel-Einkaufspreisen
/// </summary>
[Table("aelek")]
internal class EkPreis
{
    /// <summary>
    /// Artikel-Primärschlüssel
    /// </summary>
    [Key]
    [Column("aeidnr", Order = 1)]
    public int ArtikelId { get; set; }

    /// <summary>
    /// Mandantenschlüssel
    /// </summary>
    [Key]
    [Column("aemankey", Order = 2)]
    public int MandantenNr { get; set; }

    /// <summary>
    /// EK-Preis Nr 1
    /// </summary>
    [Column("aeekpreis")]
    public decimal EkPreis1 { get; set; }

    /// <summary>
    /// EK-Preis Nr. 2
    /// </summary>
    [Column("aeekpreis2")]
    public decimal EkPreis2 { get; set; }

    /// <summary>
    /// EK-Preis Nr. 3, Bestand Wert
    /// </summary>
    [Column("aeekpreis3")]
    public decimal EkPreis3 { get; set; }

    /// <summary>
    /// Sonder EK-Preis
    /// </summary>
    [Column("aeekpr2p")]
    public decimal SonderEkPreis2 { get; set; }

    /// <summary>
    /// Gültig bis-Datum für Sonder EK-Preis
    /// </summary>
    [Column("aeekpr2t")]
    public DateTime? SonderEkPreis2AblaufDatum { get; set; }

    /// <summary>
    /// Reparatur-Bestandswert
    /// </summary>
    [Column("AEEKPREP")]
    public decimal ReparaturBestandsWert { get; set; }

    /// <summary>
    /// EK2-Prozent
    /// </summary>
    [Column("aeekpr2proz")]
    public decimal EkPreis2ProzentSatz { get; set; }

    /// <summary>
    /// Basis-EKPreis * Prozent = gew. Preis
    /// </summary>
    [Column("aebasisekproz")]
    public decimal EkBasisPreisProzentSatz { get; set; }

    /// <summary>
    /// letzte Inventarbewertungs-Bemerkung
    /// </summary>
    [Column("aebembew")]
    [StringLength(254)]
    public string? InventurBewertungsBemerkung { get; set; }

    /// <summary>
    /// Letzte Inventarbewertungs-Aktualisierung
    /// </summary>
    [Column("aedatumbew")]
    public DateTime? InventurBewertungAktualisiert { get; set; }

    /// <summary>
    /// Platzhalterwert
    /// </summary>
    [Column("aedummy")]
    public decimal DummyWert { get; set; }

    /// <summary>
    /// Zeitstempel des letzten Upates
    /// </summary>
    [Column("updtime")]
    public DateTime Aktualisiert { get; set; } = DateTime.Now;
}
#endregion
