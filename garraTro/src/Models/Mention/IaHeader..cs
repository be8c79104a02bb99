/*
 * Maps each row of the Iaheader table to an internal class through data-annotation attributes,
 * binding every property to a named column. No relation to IaDetail is declared, so any link
 * between the two tables is not expressed in these attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("Iaheader")]
    class IaHeader
    {
        /// <summary>
        /// Here Nummer is the primary key, whereas IaDetail keys on SatzId.
        /// </summary>
        [Key]
        [Column("ihnr")]
        public int Nummer { get; set; }
        [Column("ihfileid")]
        public int FileId { get; set; }
        [Column("ihkat")]
        public string Kategorie { get; set; }
        [Column("ihname")]
        public string Name{ get; set; }
        [Column("ihbea")]
        public int Bearbeiter { get; set; }
        [Column("ihprotect")]
        public int Protect { get; set; }
        [Column("ihpublic")]
        public int Public { get; set; }
        [Column("ihdate")]
        public DateTime? Datum { get; set; }
        [Column("ihpfad")]
        public string Pfad { get; set; }
        [Column("ihbeschr")]
        public string Beschreibung { get; set; }
        [Column("ihkatid")]
        public int KatID { get; set; }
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
        public string ExpDatei { get; set; }
        /// <summary>
        /// NoShow, ImpExPd and MandVe are bytes, while similar flags such as Public are ints. Each
        /// property type must fit the column's stored type for the mapping to read it.
        /// </summary>
        [Column("ihnoshow")]
        public byte NoShow { get; set; }
        [Column("ihimpexpd")]
        public byte ImpExPd { get; set; }
        [Column("ihsuform")]
        public string SuForm { get; set; }
        [Column("ihrepnr")]
        public int RepNr { get; set; }
        [Column("ihexpCopy")]
        public string ExpCopy { get; set; }
        [Column("ihmandve")]
        public byte MandVe { get; set; }
    }
}
