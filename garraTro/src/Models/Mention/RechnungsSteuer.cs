using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    /// <summary>
    /// Maps one row per tax code per invoice and is the target of Rechnung.Steuern through BelegId.
    /// By convention Id is the key. SteuerSatz is stored as a plain decimal next to the amounts.
    /// Nothing in this type recomputes SteuerBetrag from NettoBetrag, so any consistency between
    /// net, tax and gross has to come from the code that writes the row.
    /// </summary>
    [Table("rechkkmwst")]
    class RechnungsSteuer
    {
        #region Felder

        /// <summary>
        /// Satz-ID
        /// </summary>
        [Column("xsatzid")]
        public int Id { get; set; }

        /// <summary>
        /// Beleg id
        /// </summary>
        [Column("bmbelid")]
        public int BelegId { get; set; }

        /// <summary>
        /// Steuerkennzeichen
        /// </summary>
        [Column("bmmwstid")]
        public int SteuerKz { get; set; }

        /// <summary>
        /// Nettobetrag
        /// </summary>
        [Column("bmvkpreis")]
        public decimal NettoBetrag { get; set; }

        /// <summary>
        /// Bruttobetrag
        /// </summary>
        [Column("bmbrutto")]
        public decimal BruttoBetrag { get; set; }

        /// <summary>
        /// Steuerbetrag
        /// </summary>
        [Column("bmmwst")]
        public decimal SteuerBetrag { get; set; }

        /// <summary>
        /// Steuersatz
        /// </summary>
        [Column("bmustproz")]
        public decimal SteuerSatz { get; set; }

        /// <summary>
        /// Länderkennzeichen
        /// </summary>
        [Column("bmustlkz"), StringLength(3)]
        public string LaenderKz { get; set; }

        /// <summary>
        /// Rabattbetrag
        /// </summary>
        [Column("bmrabattb")]
        public decimal RabattBetrag { get; set; }

        /// <summary>
        /// Versandbetrag
        /// </summary>
        [Column("bmversand")]
        public decimal VersandBetrag { get; set; }
        #endregion
    }
}
