/*
 * Maps table veglobal to a record of settings columns that carry only numeric names, so their
 * meaning cannot be read from the mapping. Each row is identified by a short string key; the other
 * properties are independent bool, int, decimal or string columns, each bound by its Column name
 * rather than by its position in the class.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("veglobal")]
    class VoreinstellungGlobal
    {
        /// <summary>
        /// The key is the sole identity of a row, and StringLength caps it at three characters, so
        /// every lookup must use a value within that length.
        /// </summary>
        [Key]
        [Column("vgkey")]
        [StringLength(3)]
        public string VgKey { get; set; }

        /// <summary>
        /// VgLock is a separate string of up to ten characters and is not part of the key.
        /// </summary>
        [Column("vglock")]
        [StringLength(10)]
        public string VgLock { get; set; }

        [Column("vg1")]
        public bool Vg1 { get; set; }

        [Column("vg2")]
        public int Vg2 { get; set; }

        [Column("vg3")]
        [StringLength(254)]
        public string Vg3 { get; set; }

        [Column("vg4")]
        public bool Vg4 { get; set; }

        [Column("vg5")]
        [StringLength(254)]
        public string Vg5 { get; set; }

        [Column("vg6")]
        public bool Vg6 { get; set; }

        [Column("vg7")]
        public bool Vg7 { get; set; }

        [Column("vg8")]
        public int Vg8 { get; set; }

        [Column("vg9")]
        public int Vg9 { get; set; }

        [Column("vg10")]
        public bool Vg10 { get; set; }

        [Column("vg11")]
        public bool Vg11 { get; set; }

        [Column("vg12")]
        public int Vg12 { get; set; }

        [Column("vg13")]
        public int Vg13 { get; set; }

        [Column("vg14")]
        public bool Vg14 { get; set; }

        [Column("vg15")]
        public bool Vg15 { get; set; }

        [Column("vg16")]
        public bool Vg16 { get; set; }

        [Column("vg17")]
        public bool Vg17 { get; set; }

        [Column("vg18")]
        public int Vg18 { get; set; }

        [Column("vg19")]
        public int Vg19 { get; set; }

        /// <summary>
        /// Vg20 and Vg21 are the only decimal columns, so they are read as exact decimal values
        /// rather than floating point.
        /// </summary>
        [Column("vg20")]
        public decimal Vg20 { get; set; }

        [Column("vg21")]
        public decimal Vg21 { get; set; }

        [Column("vg22")]
        public bool Vg22 { get; set; }

        [Column("vg23")]
        public bool Vg23 { get; set; }

        [Column("vg24")]
        public int Vg24 { get; set; }

        [Column("vg25")]
        [StringLength(254)]
        public string Vg25 { get; set; }

        /// <summary>
        /// Numbering jumps from vg25 to vg334, and vg340 is absent from the run through vg360;
        /// names must match the table columns exactly, so none may be renumbered to close the gaps.
        /// </summary>
        [Column("vg334")]
        public bool Vg334 { get; set; }

        [Column("vg335")]
        public bool Vg335 { get; set; }

        [Column("vg336")]
        public bool Vg336 { get; set; }

        [Column("vg337")]
        public bool Vg337 { get; set; }

        [Column("vg338")]
        public bool Vg338 { get; set; }

        [Column("vg339")]
        public bool Vg339 { get; set; }

        [Column("vg341")]
        public bool Vg341 { get; set; }

        [Column("vg342")]
        public bool Vg342 { get; set; }

        [Column("vg343")]
        public bool Vg343 { get; set; }

        [Column("vg344")]
        public bool Vg344 { get; set; }

        [Column("vg345")]
        public bool Vg345 { get; set; }

        [Column("vg346")]
        public bool Vg346 { get; set; }

        [Column("vg347")]
        public bool Vg347 { get; set; }

        [Column("vg348")]
        public bool Vg348 { get; set; }

        [Column("vg349")]
        public bool Vg349 { get; set; }

        [Column("vg350")]
        public bool Vg350 { get; set; }

        [Column("vg351")]
        public bool Vg351 { get; set; }

        [Column("vg352")]
        public bool Vg352 { get; set; }

        [Column("vg353")]
        public bool Vg353 { get; set; }

        [Column("vg354")]
        public bool Vg354 { get; set; }

        [Column("vg355")]
        public bool Vg355 { get; set; }

        [Column("vg356")]
        public bool Vg356 { get; set; }

        [Column("vg357")]
        public bool Vg357 { get; set; }

        [Column("vg358")]
        public bool Vg358 { get; set; }

        [Column("vg359")]
        public bool Vg359 { get; set; }

        [Column("vg360")]
        public bool Vg360 { get; set; }

        /// <summary>
        /// Vg333 is an int although vg334 to vg360 are bools; declaring it after them does no harm,
        /// because each property is bound by its Column name.
        /// </summary>
        [Column("vg333")]
        public int Vg333 { get; set; }

        [Column("vg636")]
        public bool Vg636 { get; set; }

        /// <summary>
        /// Like Vg3, Vg5 and Vg25, Vg806 is a string capped at 254 characters.
        /// </summary>
        [Column("vg806")]
        [StringLength(254)]
        public string Vg806 { get; set; }
    }
}
