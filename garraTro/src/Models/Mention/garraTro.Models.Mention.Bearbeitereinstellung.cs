using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    #region Table (Vews)
    /// <summary>
    /// [Vews]
    /// Bearbeitereinstellung
    /// </summary>
    [Table("Vews")]
    public class Bearbeitereinstellung
    {
        /// <summary>
        /// [wsid] Verwaltung Wertspeicher Id [int]
        /// </summary>
        [Column("wsid")]
        public int Id { get; set; }

        /// <summary>
        /// [wsmankey] Zuständiger Mandantenschlüssel [int]
        /// </summary>
        [Column("wsmankey")]
        public int Mandantennummer { get; set; }

        /// <summary>
        /// [wsarray] Arrayname (#?...#) [nvarchar] [64]
        /// </summary>
        [Column("wsarray")]
        public string Array { get; set; }

        /// <summary>
        /// [wsname] Spaltenname [nvarchar] [64]
        /// </summary>
        [Column("wsname")]
        public string Name { get; set; }

        /// <summary>
        /// [wsvalue] Wertinhalt der Wertspeicherzelle [ntext]
        /// </summary>
        [Column("wsvalue")]
        public string Wert { get; set; }
    }
    #endregion
}
