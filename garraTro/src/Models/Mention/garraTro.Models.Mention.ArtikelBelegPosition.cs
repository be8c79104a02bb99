using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    #region Table (rechkael)
    /// <summary>
    /// [rechkael]
    /// Artikel Beleg Position
    /// </summary>
    [Table("rechkael")]
    internal class ArtikelBelegPosition
    {
        /// <summary>[rrbelid] Belegnummer [int]</summary>
        [Key]
        [Column("rrbelid", Order = 1)]
        public int BelegId { get; set; }

        /// <summary>[rrposnr] Postionsnummer [int]</summary>
        [Key]
        [Column("rrposnr", Order = 2)]
        public int PositionsNr { get; set; }

        /// <summary>[rridnr] Artikelnummer [int]</summary>
        [Column("rridnr")]
        public int ArtikelId { get; set; }

        /// <summary>[rrkat1] Warengruppe (Kategorie) [nvarchar] [10] NOT NULL</summary>
        [Column("rrkat1")]
        [MaxLength(10)]
        public string KategorieName { get; set; }

        /// <summary>[rrkat2] Codegruppe (Kategorie 2) [nvarchar] [10] NOT NULL</summary>
        [Column("rrkat2")]
        [MaxLength(10)]
        public string Kategorie2Name { get; set; }

        /// <summary>[rrkat3] Unit Einkaufsguppe [nvarchar] [10] NOT NULL</summary>
        [Column("rrkat3")]
        [MaxLength(10)]
        public string Kategorie3Name { get; set; }

        /// <summary>[rrgesber] Geschäftsbereich Id / Nummer ueberschreibt Kopf Artikel Geschäftsbereich Id [int]</summary>
        [Column("rrgesber")]
        public int GeschaeftsBereichsNr { get; set; }

        /// <summary>
        /// Erloskostenart / der Position  (COPA)
        /// 
        /// [rrkoa] Vorgangsart WG (Verkauf) [int] NOT NULL
        /// </summary>
        [Column("rrkoa")]
        public int VerkaufKostenArtNr { get; set; }

        /// <summary>
        /// Erloskostenstelle / der Position (COPA)
        /// 
        /// [rrkst] Kostenstelle WG (Verkauf) [int] NOT NULL
        /// </summary>
        [Column("rrkst")]
        public int VerkaufKostenStellenNr { get; set; }

        /// <summary>
        /// Erloskostentraeger / fuer Position (COPA)
        /// 
        /// [rrktr] Kostentraeger WG (Verkauf) [int] NOT NULL
        /// </summary>
        [Column("rrktr")]
        public int VerkaufKostenTraegerNr { get; set; }

        /// <summary>
        /// [rrbemerk1] Bemerkung 1 [nvarchar] [50]
        /// </summary>
        [Column("rrbemerk1")]
        [MaxLength(50)]
        public string Bemerkung1Text { get; set; }

        /// <summary>
        /// [rrbemerk2] Bemerkung 2 [nvarchar] [50]
        /// </summary>
        [Column("rrbemerk2")]
        [MaxLength(50)]
        public string Bemerkung2Text { get; set; }

        /// <summary>
        /// [rrbemerk3] Bemerkung 3 [nvarchar] [50]
        /// </summary>
        [Column("rrbemerk3")]
        [MaxLength(50)]
        public string Bemerkung3Text { get; set; }

        /// <summary>
        /// [rrbemerk4] Bemerkung 4 [nvarchar] [50]
        /// </summary>
        [Column("rrbemerk4")]
        [MaxLength(50)]
        public string Bemerkung4Text { get; set; }

        /// <summary>
        /// Gewicht je Einzelstück / gewichtsmaessige Berechnung auch bei mehreren Stuecken / (24 Protokoll Eingang keine Berechnung)
        /// 
        /// [rrgewicht] Gewicht [money] NOT NULL
        /// </summary>
        [Column("rrgewicht")]
        public decimal Gewicht { get; set; }
    }
    #endregion
}
