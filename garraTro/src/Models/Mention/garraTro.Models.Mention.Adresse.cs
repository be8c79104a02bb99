using garraTro.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    #region Table (ADRESSEN)
    /// <summary>
    /// [ADRESSEN]
    /// Adresse
    /// </summary>
    [Table("ADRESSEN")]
    public class Adresse : IAdresse
    {
        #region Properties
        /// <summary>[adnummer] Adress Nummer (Kunde oder Lieferant) [int]</summary>
        [Key]
        [Column("adnummer")]
        public int AdressNr { get; set; }

        /// <summary>
        /// Name 1. Zeile [adname1] [nvarchar] [50]
        /// </summary>
        [Column("adname1")]
        public string Name1 { get; set; }

        /// <summary>
        /// Name 2. Zeile [adname2] [nvarchar] [50]
        /// </summary>
        [Column("adname2")]
        public string Name2 { get; set; }

        /// <summary>
        /// Name 3. Zeile [adname3] [nvarchar] [50]
        /// </summary>
        [Column("adname3")]
        public string Name3 { get; set; }

        /// <summary>
        /// Strassen Bezeichung [adstrasse] [nvarchar] [50]
        /// </summary>
        [Column("adstrasse")]
        public string Strasse { get; set; }


        /// <summary>
        /// Hausnummer [adhausnr] [nvarchar] [20]
        /// </summary>
        [Column("adhausnr")]
        [MaxLength(20)]
        public string HausNr { get; set; }

        /// <summary>
        /// Backing field keeps the raw column value as read from the database, so trailing blanks
        /// of the stored text stay here. Only the getter below normalizes it.
        /// </summary>
        private string plz;

        /// <summary>
        /// Postleitzahl [adplz] [nvarchar] [10]
        /// </summary>
        [Column("adplz")]
        [StringLength(10)]
        public string PLZ
        {
            // Null, empty or blank-only values all read back as an empty string, never null, and
            // other values come back trimmed, so "12345   " reads as "12345". Entity Framework
            // reads the property too when saving, so a loaded and saved row writes the trimmed or
            // empty value back.
            get => string.IsNullOrWhiteSpace(plz)
                 ? string.Empty : plz.Trim();
            // The setter stores the value unchanged, including null. The normalizing happens only
            // on read, so a null assigned here reads back as empty.
            set => plz = value;
        }

        /// <summary>
        /// Ortsname [adort] [nvarchar] [50]
        /// </summary>
        [Column("adort")]
        public string Ort { get; set; }

        /// <summary>
        /// Land [adland] [nvarchar] [50]
        /// </summary>
        [Column("adland")]
        public string Land { get; set; }

        /// <summary>
        /// Landkennzahl [adlandkz] [char] [3]
        /// </summary>
        [Column("adlandkz")]
        [StringLength(3)]
        public string LandKz { get; set; }


        /// <summary>
        /// [adurl] Web URL Address zur Webseite [nvarchar] [200]
        /// </summary>
        [Column("adurl")]
        public string URL { get; set; }


        /// <summary>
        /// PLZ - Orte, Ortsteile, Orte im Orsteil, [adgeocity] [nvarchar] [50]
        /// </summary>
        [Column("adgeocity")]
        public string Geodaten { get; set; }

        /// <summary>
        /// Ortsteil [adgeoarea] [nvarchar] [50]
        /// </summary>
        [Column("adgeoarea")]
        public string Ortsteil { get; set; }

        /// <summary>
        /// Breitengrad- Längengrad [adgeolat] [numeric] [9,6]
        /// </summary>
        [Column("adgeolat")]
        public decimal Breitengrad { get; set; }

        /// <summary>
        /// Längengrad [adgeolng] [numeric] [9,6]
        /// </summary>
        [Column("adgeolng")]
        public decimal Laengengrad { get; set; }

        /// <summary>
        /// [adiln] Internationale L. [char] [13]
        /// </summary>
        [Column("adiln")]
        [StringLength(13)]
        public string ILN { get; set; }

        /// <summary>
        /// [addsgvo] Datenschutz-Grundverordnung [tinyint]
        /// </summary>
        [Column("addsgvo")]
        public byte DsgvoSperrId { get; set; }
        #endregion

        /// <summary>
        /// Liste mit Ansprechpartnern zur Adresse
        /// </summary>
        public virtual ICollection<Ansprechpartner> Ansprechpartner { get; set; }

        /// <summary>
        /// Name1 and Name2 are trimmed one by one, but Name3 is not, and only the outer ends of the
        /// joined text are trimmed. Null parts join as empty strings, so a null Name2 still leaves
        /// two spaces between Name1 and Name3. The property is not mapped and is built only in
        /// memory after loading.
        /// </summary>
        [NotMapped]
        public string FullName => string.Join(" ", Name1?.Trim(), Name2?.Trim(), Name3).Trim();

        /// <summary>
        /// [updtime] Letzte Aktualisierung der Saldeninformationen [datetime]
        /// </summary>
        [Column("updtime")]
        public DateTime Aktualisiert { get; set; } = DateTime.Now;
    }
    #endregion
}
