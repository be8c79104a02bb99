using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention.Historien
{
    using Interfaces;

    /// <summary>
    /// Customer tax data history row. SatzId is the key, which means several rows may exist for one
    /// MandantenNr/KundenNr pair. MwSt holds the customer's tax code as an int, and UmsatzsteuerID
    /// is limited to 15 characters.
    /// </summary>
    [Table("xkundenan")]
    class XKundenanschrift : IKundenanschrift
    {
        #region Felder

        /// <summary>
        /// Schlüssel (Satz-ID, wird von SQL-Server automatisch inkrementiert, auto-increment)
        /// </summary>
        [Key, Column("xsatzid")]
        public int SatzId { get; set; }

        /// <summary>
        /// Kundennummer
        /// </summary>
        [Column("krnummer")]
        public int KundenNr { get; set; }

        /// <summary>
        /// Kundenmandant
        /// </summary>
        [Column("krmankey")]
        public int MandantenNr { get; set; }

        /// <summary>
        /// Umsatzsteuer-ID
        /// </summary>
        [Column("krustid"), StringLength(15)]
        public string UmsatzsteuerID { get; set; }

        /// <summary>
        /// Steuerkennzeichen Kunde
        /// </summary>
        [Column("krmwstkz")]
        public int MwSt { get; set; }
        #endregion
    }
}
