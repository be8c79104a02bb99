/*
 * Maps rows of the kosprach table to a public entity with a short code, a name, an id and
 * formatting strings, and no logic.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("kosprach")]
    public class KategorienArtikelSprache
    {
        [Column("kospkz")]
        [MaxLength(3)]
        public string Kennzeichen { get; set; }

        [Column("kospbez")]
        [MaxLength(20)]
        public string Bezeichnung { get; set; }

        /// <summary>
        /// Range only flags values outside 0 to 10 during validation. It does not stop the database
        /// from holding such values.
        /// </summary>
        [Column("kospid")]
        [Range(0, 10)]
        public int Id { get; set; }

        /// <summary>
        /// MaxLength(1) keeps the separator as a one-character string rather than a char, so it can
        /// also be empty or null.
        /// </summary>
        [Column("kospdez")]
        [MaxLength(1)]
        public string DezimalTrennzeichen { get; set; }

        [Column("kospgrup")]
        [MaxLength(1)]
        public string ZiffernGruppierung { get; set; }

        [Column("kospdatum")]
        [MaxLength(10)]
        public string DatumsFormat { get; set; }
    }
}
