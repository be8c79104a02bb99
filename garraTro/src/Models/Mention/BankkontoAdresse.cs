using garraTro.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention;

#region BankkontoAdresse
/// <summary>
/// Bankverbindungen einer Adresse (Tabelle 'adressb')
/// </summary>
[Table("adressb")]
internal class BankkontoAdresse : IBankkontoAdresse
{
    /// <summary>
    /// Zugehöriger Primär-Schlüssel gemäß Tabelle 'Adresse'
    /// </summary>
    [Key]
    [Column("abnummer", Order = 2)]
    public int AdressNr { get; set; }

    /// <summary>
    /// Primärschlüssel und fortlaufende Nummerierung, falls mehrere Bankverbindungen existieren
    /// </summary>
    [Key]
    [Column("ablfdnr", Order = 1)]
    public int LfdNr { get; set; }
}
#endregion
