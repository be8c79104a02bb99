using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    #region Table (aelka3)
    /// <summary>
    /// [aelka3]
    /// Artikel Kategorie 3
    /// </summary>
    [Table("aelka3")]
    internal class ArtikelKategorie3
    {
        /// <summary>[kklfdnr3] Laufende Nummer [int]</summary>
        [Key]
        [Column("kklfdnr3", Order = 1)]
        public int LfdNr { get; set; }

        /// <summary>[kkidnr3] Artikelnummer [int]</summary>
        [Key]
        [Column("kkidnr3", Order = 2)]
        public int ArtikelId { get; set; }

        /// <summary>[kkkat3] Kategoriename [char] [10]</summary>
        [Column("kkkat3")]
        [StringLength(10)]
        public string Name { get; set; }
    }
    #endregion
}
