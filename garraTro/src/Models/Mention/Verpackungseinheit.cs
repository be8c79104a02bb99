/*
 * Maps table AELVPE to an internal packaging-unit entity keyed by the pair IdNr and Kennzeichen,
 * holding its dimensions, weight, volume, quantity and the supplier it belongs to.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("AELVPE")]
    class Verpackungseinheit
    {
        [Key]
        [Column("avpidnr", Order = 1)]
        public int IdNr { get; set; }
        [Key]
        [Column("avpkz", Order = 2)]
        [StringLength(10)]
        public string Kennzeichen { get; set; }
        [Column("avpbez")]
        [StringLength(100)]
        public string Bezeichnung { get; set; }
        [Column("avpdimh")]
        public decimal Hoehe { get; set; }
        [Column("avpdiml")]
        public decimal Laenge { get; set; }
        [Column("avpdimw")]
        public decimal Breite { get; set; }
        /// <summary>
        /// The purchase and sales flags are bytes rather than bools, so values other than 0 and 1
        /// can be stored and readers must decide how to treat them.
        /// </summary>
        [Column("avpekzwang")]
        public byte PflichtImEinkauf { get; set; }
        [Column("avpgewicht")]

        public decimal GewichtInKg { get; set; }
        [Column("avplfmankey")]
        public int MandantLieferant { get; set; }
        [Column("avpliefnr")]
        public int LieferantenNr { get; set; }
        [Column("avpstandek")]
        public byte StandardImEinkauf { get; set; }
        [Column("avpstandvk")]
        public byte StandardImVerkauf { get; set; }
        [Column("avpstueck")]
        public decimal Menge { get; set; }
        [Column("avpvolum")]
        public decimal Volumen { get; set; }
    }
}
