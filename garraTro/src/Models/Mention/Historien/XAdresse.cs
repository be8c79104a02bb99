using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention.Historien
{
    using Interfaces;

    /// <summary>
    /// Address history row. HistorienId is the key, so one AdressNr can appear in many rows, one
    /// per change, and the current version has to be chosen by HistorienId or Aktualisiert. No
    /// [Table] attribute is present, so the table name follows the Entity Framework convention or
    /// the context configuration. Aktualisiert defaults to the time of construction. Breitengrad
    /// and Laengengrad are non-nullable decimals, so a missing position reads as 0.
    /// </summary>
    class XAdresse : IAdresse
    {
        #region Felder

        /// <summary>
        /// Historien-ID (Satz-ID, wird von SQL-Server autoinkrementiert. Die Zählung wird bei jeder Änderung erhöht.)
        /// </summary>
        [Key, Column("adhistid")]
        public int HistorienId { get; set; }

        /// <summary>
        /// Adressnummer
        /// </summary>
        [Column("adnummer")]
        public int AdressNr { get; set; }

        /// <summary>
        /// Name1
        /// </summary>
        [Column("adname1")]
        public string Name1 { get; set; }

        /// <summary>
        /// Name2
        /// </summary>
        [Column("adname2")]
        public string Name2 { get; set; }

        /// <summary>
        /// Name3
        /// </summary>
        [Column("adname3")]
        public string Name3 { get; set; }

        /// <summary>
        /// Strasse
        /// </summary>
        /// <remarks>[**]</remarks>
        [Column("adstrasse")]
        public string Strasse { get; set; }

        /// <summary>
        /// Hausnummer
        /// </summary>
        /// <remarks>[**]</remarks>
        [Column("adhausnr"), MaxLength(20)]
        public string HausNr { get; set; }

        /// <summary>
        /// Postleitzahl
        /// </summary>
        [Column("adplz"), StringLength(10)]
        public string PLZ { get; set; }

        /// <summary>
        /// Ort
        /// </summary>
        [Column("adort")]
        public string Ort { get; set; }

        /// <summary>
        /// Land
        /// </summary>
        [Column("adland")]
        public string Land { get; set; }

        /// <summary>
        /// Landkennzeichen
        /// </summary>
        [Column("adlandkz"), StringLength(3)]
        public string LandKz { get; set; }

        /// <summary>
        /// URL
        /// </summary>
        [Column("adurl")]
        public string URL { get; set; }

        /// <summary>
        /// Geodaten-Info (aus den Geokoordinaten)
        /// </summary>
        [Column("adgeocity")]
        public string Geodaten { get; set; }

        /// <summary>
        /// Ortsteil/Gebiet
        /// </summary>
        [Column("adgeoarea")]
        public string Ortsteil { get; set; }

        /// <summary>
        /// Breitengrad
        /// </summary>
        [Column("adgeolat")]
        public decimal Breitengrad { get; set; }

        /// <summary>
        /// Längengrad
        /// </summary>
        [Column("adgeolng")]
        public decimal Laengengrad { get; set; }

        /// <summary>
        /// ILN-Code
        /// </summary>
        [Column("adiln")]
        public string ILN { get; set; }

        /// <summary>
        /// DSGVO-Sperrung Kennzeichen
        /// </summary>
        [Column("addsgvo")]
        public byte DsgvoSperrId { get; set; }

        /// <summary>
        /// Aktualisiert
        /// </summary>
        [Column("updtime")]
        public DateTime Aktualisiert { get; set; } = DateTime.Now;
        #endregion
    }
}
