using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    #region Table (aelka)
    /// <summary>
    /// [aelka]
    /// Artikel Kategorie
    /// </summary>
    [Table("aelka")]
    internal class ArtikelKategorie
    {
        /// <summary>[kklfdnr] Laufende Nummer [int]</summary>
        [Key]
        [Column("kklfdnr", Order = 1)]
        public int LfdNr { get; set; }

        /// <summary>[kkidnr] Artikelnummer [int]</summary>
        [Key]
        [Column("kkidnr", Order = 2)]
        public int ArtikelId { get; set; }

        /// <summary>[kktyp] Typ (kein Typ S-Suche L-Lager) [char] [1]</summary>
        [Column("kktyp")]
        [StringLength(1)]
        public string TypKz { get; set; }

        /// <summary>[kkkat] Kategoriename [char] [10]</summary>
        [Column("kkkat")]
        [StringLength(10)]
        public string Name { get; set; }
    }
    #endregion
}
