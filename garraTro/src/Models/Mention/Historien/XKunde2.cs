/*
 * Maps one row of table xkunden2 to an entity that carries a customer number and its client
 * number, exposed through IKunde2.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention.Historien
{
    using Interfaces;

    /// <summary>
    /// SatzId alone is the entity key; KundenNr and MandantenNr are plain columns with no key or
    /// uniqueness mark.
    /// </summary>
    [Table("xkunden2")]
    class XKunde2 : IKunde2
    {
        #region Felder

        /// <summary>
        /// Satz-ID
        /// </summary>
        [Key, Column("xsatzid")]
        public int SatzId { get; set; }

        /// <summary>
        /// Kundennummer
        /// </summary>
        [Column("kunummer")]
        public int KundenNr { get; set; }

        /// <summary>
        /// Kundemmandant
        /// </summary>
        [Column("kumankey")]
        public int MandantenNr { get; set; }
        #endregion
    }
}
