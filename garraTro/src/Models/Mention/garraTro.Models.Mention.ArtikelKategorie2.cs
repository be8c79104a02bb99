using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    #region Table (aelka2)
    /// <summary>
    /// [aelka2]
    /// Artikel Kategorie 2
    /// 
    /// Artikel Kategorie
    /// 
    /// Artikel Kategorie (Code)
    /// </summary>
    [Table("aelka2")]
    internal class ArtikelKategorie2
    {
        /// <summary>[kklfdnr2] Laufende Nummer [int]</summary>
        [Key]
        [Column("kklfdnr2", Order = 1)]
        public int LfdNr { get; set; }

        /// <summary>[kkidnr2] Artikelnummer [int]</summary>
        [Key]
        [Column("kkidnr2", Order = 2)]
        public int ArtikelId { get; set; }

        /// <summary>[kksort2] Sortiernummer</summary>
        [Column("kksort2")]
        public byte SortierNr { get; set; }

        /// <summary>[kkkat2] Kategoriename [char] [10]</summary>
        [Column("kkkat2")]
        [StringLength(10)]
        public string Name { get; set; }
    }
    #endregion
}
