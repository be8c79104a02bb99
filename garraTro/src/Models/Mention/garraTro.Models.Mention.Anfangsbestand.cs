using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    #region Table (aellager)
    /// <summary>
    /// [aellager]
    /// Anfangsbestand
    /// 
    /// Artikel
    /// 
    /// Inventur Stand
    /// </summary>
    [Table("aellager")]
    internal class Anfangsbestand
    {
        /// <summary>[mlidnr] Artikel Id [int]</summary>
        [Key]
        [Column("mlidnr", Order = 1)]
        public int ArtikelId { get; set; }

        /// <summary>[mlmankey] Mandanten Id [int]</summary>
        [Key]
        [Column("mlmankey", Order = 2)]
        public int MandantenNr { get; set; }

        /// <summary>[mllager] Lagername [nvarchar] [10]</summary>
        [Key]
        [Column("mllager", Order = 3)]
        [StringLength(10)]
        public string LagerName { get; set; }

        /// <summary>[mlanfbest] Menge [money]</summary>
        [Column("mlanfbest")]
        public decimal InventurMenge { get; set; }

        /// <summary>[mlanfdatum] Letztes Inventur Datum [datetime]</summary>
        [Column("mlanfdatum")]
        public DateTime? InventurDatum { get; set; }

        /// <summary>[mlanftag] [money]</summary>
        [Column("mlanftag")]
        public decimal BestandsMenge { get; set; }

        /// <summary>[mlanftagab] [money]</summary>
        [Column("mlanftagab")]
        public decimal AnforderungsMenge { get; set; }

        /// <summary>[mlanftagb2] [money]</summary>
        [Column("mlanftagb2")]
        public decimal Bestand2Menge { get; set; }

        /// <summary>[mlanftagbs] [money]</summary>
        [Column("mlanftagbs")]
        public decimal BestellteMenge { get; set; }

        /// <summary>[mlanftagbw] Bestand aus Wareneingäng</summary>
        [Column("mlanftagbw")]
        public decimal WarenEingangsBestandsMenge { get; set; }

        /// <summary>[mlanftageb] [money]</summary>
        [Column("mlanftageb")]
        public decimal EigenbestandsMenge { get; set; }

        /// <summary>[mlanftagev] [money]</summary>
        [Column("mlanftagev")]
        public decimal EigenverbrauchsMenge { get; set; }

        /// <summary>[mlanftagfe] [money]</summary>
        [Column("mlanftagfe")]
        public decimal FehlbestansMenge { get; set; }

        /// <summary>[mlanftagfv] [money]</summary>
        [Column("mlanftagfv")]
        public decimal ReservierteVorfakturierteMenge { get; set; }

        /// <summary>[mlanftagia] [money]</summary>
        [Column("mlanftagia")]
        public decimal AbwicklungsMenge { get; set; }

        /// <summary>[mlanftagkb] [money]</summary>
        [Column("mlanftagkb")]
        public decimal VorbestellteMenge { get; set; }

        /// <summary>[mlanftaglb] [money]</summary>
        [Column("mlanftaglb")]
        public decimal VeredlungsMenge { get; set; }

        /// <summary>[mlanftaglv] [money]</summary>
        [Column("mlanftaglv")]
        public decimal VorbestellteEinkaufsMenge { get; set; }

        /// <summary>[mlanftagpb] [money]</summary>
        [Column("mlanftagpb")]
        public decimal ProduktionsMenge { get; set; }

        /// <summary>[mlanftagrb] [money]</summary>
        [Column("mlanftagrb")]
        public decimal ReservierteBestandsMenge { get; set; }

        /// <summary>[mlanftagro] [money]</summary>
        [Column("mlanftagro")]
        public decimal ReservierteAuktionsMenge { get; set; }

        /// <summary>[mlanftagrp] [money]</summary>
        [Column("mlanftagrp")]
        public decimal ReparaturBestandsMenge { get; set; }

        /// <summary>[mlanftagvf] [money]</summary>
        [Column("mlanftagvf")]
        public decimal VorfakturierteMenge { get; set; }

        /// <summary>[mlanftagvo] [money]</summary>
        [Column("mlanftagvo")]
        public decimal VorbestellteAuktionsMenge { get; set; }

        /// <summary>[mlanftagzb] [money]</summary>
        [Column("mlanftagzb")]
        public decimal AngeforderteMenge { get; set; }

        /// <summary>[mlanftagzf] [money]</summary>
        [Column("mlanftagzf")]
        public decimal FremdeRuecksendungsMenge { get; set; }

        /// <summary>[mlanftagzu] [money]</summary>
        [Column("mlanftagzu")]
        public decimal RuecksendungsMenge { get; set; }

        /// <summary>
        /// Artikel Bestand (ueber (ArtikelId, MandantenNr, LagerName))
        /// </summary>
        [ForeignKey("ArtikelId,MandantenNr,LagerName")]
        public virtual Bestand Bestand { get; set; }
    }
    #endregion
}
