using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    #region Table (Kobea)
    /// <summary>
    /// [Kobea]
    /// Bearbeiter
    /// </summary>
    [Table("Kobea")]
    public class Bearbeiter
    {
        /// <summary>
        /// [kobnummer] Laufende Bearbeiter Nummer [int]
        /// </summary>
        [Key]
        [Column("kobnummer")]
        public int Nummer { get; set; }

        /// <summary>
        /// Vorname des Bearbeiters [kobvname] [nvarchar] [50]
        /// </summary>
        [Column("kobvname")]
        public string Vorname { get; set; }

        /// <summary>
        /// Name des Bearbeiters [kobname] [nvarchar] [50]
        /// </summary>
        [Column("kobname")]
        public string Name { get; set; }

        /// <summary>
        /// [kobmankey] Zugewiesener Mandantenschluessel [int]
        /// </summary>
        [Column("kobmankey")]
        public int Mandantennummer { get; set; }
    }
    #endregion
}
