/*
 * Maps one row of table xadressb to an entity that links a running bank-account number (LfdNr) to
 * an address number, exposed through IBankkontoAdresse.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention.Historien
{
    using Interfaces;

    /// <summary>
    /// SatzId alone is the entity key; LfdNr and AdressNr are plain columns with no key or
    /// uniqueness mark.
    /// </summary>
    [Table("xadressb")]
    class XBankkontoAdresse : IBankkontoAdresse
    {
        #region Fields

        /// <summary>
        /// Satz-ID
        /// </summary>
        [Key, Column("xsatzid")]
        public int SatzId { get; set; }

        /// <summary>
        /// laufende Nummer Bankkonto
        /// </summary>
        [Column("ablfdnr")]
        public int LfdNr { get; set; }

        /// <summary>
        /// Adressnummer
        /// </summary>
        [Column("abnummer")]
        public int AdressNr { get; set; }
        #endregion
    }
}
