/*
 * Maps one row of the IAHEADER table to an entity with plain properties, each bound to its column
 * through the Column attribute. The class holds no logic and is internal to its assembly. No
 * navigation property links it to the Iadetail entity, so any join between the two is written by
 * the code that queries them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("IAHEADER")]
    class InfoModulAuswertung
    {
        /// <summary>
        /// Nummer is the only primary key. Column maps it to ihnr, and LINQ queries use the
        /// property name Nummer.
        /// </summary>
        [Column("ihnr")]
        [Key]
        public int Nummer { get; set; }
        [Column("ihfileid")]
        public int FileId { get; set; }
        /// <summary>
        /// StringLength sets length limits for validation and schema: 80 here, 254 for Name and
        /// ExportDatei, 200 for OrdnerPfad and 2 for SuformName. Strings without the attribute,
        /// such as Beschreibung and ExpCopy, carry no limit.
        /// </summary>
        [Column("ihkat")]
        [StringLength(80)]
        public string Kategorie { get; set; }
        [Column("ihkatid")]
        public int KategorieID { get; set; }
        [Column("ihname")]
        [StringLength(254)]
        public string Name { get; set; }
        [Column("ihbea")]
        public int BearbeiterID { get; set; }
        [Column("ihprotect")]
        public int Protect { get; set; }
        [Column("ihpublic")]
        public int Public { get; set; }
        /// <summary>
        /// Nullable, so a NULL ihdate reads as null. The other value-type columns here are
        /// non-nullable and need a value in every row that is read.
        /// </summary>
        [Column("ihdate")]
        public DateTime? ErstellDatum { get; set; }
        [Column("ihpfad")]
        [StringLength(200)]
        public string OrdnerPfad { get; set; }
        [Column("ihbeschr")]
        public string Beschreibung { get; set; }
        [Column("ihonline")]
        public int Online { get; set; }
        [Column("ihtop")]
        public int Top { get; set; }
        [Column("ihtopgr")]
        public int TopGr { get; set; }
        [Column("ihhistdb")]
        public int HistDb { get; set; }
        [Column("ihimport")]
        public int Import { get; set; }
        [Column("ihexpdatei")]
        [StringLength(254)]
        public string ExportDatei { get; set; }
        /// <summary>
        /// NoShow, ImpExPd and MandVe are bytes, so their columns must hold values from 0 to 255.
        /// </summary>
        [Column("ihnoshow")]
        public byte NoShow { get; set; }
        [Column("ihimpexpd")]
        public byte ImpExPd { get; set; }
        [Column("ihsuform")]
        [StringLength(2)]
        public string SuformName { get; set; }
        [Column("ihrepnr")]
        public int RepNr { get; set; }
        [Column("ihexpCopy")]
        public string ExpCopy { get; set; }
        [Column("ihmandve")]
        public byte MandVe { get; set; }
    }
}
