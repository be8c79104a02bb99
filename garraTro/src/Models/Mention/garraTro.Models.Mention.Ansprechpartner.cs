using garraTro.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    #region Table (adresspa)
    /// <summary>
    /// [adresspa]
    /// Ansprechpartner
    /// </summary>
    [Table("adresspa")]
    public class Ansprechpartner : IAnsprechpartner
    {
        #region Properties
        /// <summary>[panummer] Adress Nummer (Kunde oder Lieferant) [int]</summary>
        [Key]
        [Column("panummer", Order = 1)]
        public int AdressNr { get; set; }

        /// <summary>[palfdnr] Ansprechpartner Laufende Nummer [int]</summary>
        [Key]
        [Column("palfdnr", Order = 2)]
        public int LfdNr { get; set; }

        /// <summary>
        /// Joined with single spaces and trimmed only at the ends, so an empty Name3 leaves no
        /// trailing blank. An empty middle part still yields a double space: "Anna", "", "Berg"
        /// gives "Anna  Berg". The parts are not trimmed one by one, and a null part joins as an
        /// empty string.
        /// </summary>
        [NotMapped]
        public string FullName => string.Join(" ", Name1, Name2, Name3).Trim();

        /// <summary>[paanummer] Anrede Id Anredeart [int]</summary>
        [Column("paanummer")]
        public int Anrede { get; set; }

        /// <summary>[panoaktiv] Addressenstatus (aktiv/inaktiv) [tinyint]</summary>
        [Column("panoaktiv")]
        public byte Inaktiv { get; set; }

        /// <summary>[paoKennwrt] Kennwort [varbinary]</summary>
        [Column("paoKennwrt")]
        public byte[] Kennwort { get; set; }

        /// <summary>[paidentid] Fortlaufende Anlagennummer [int]</summary>
        [Column("paidentid")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int PrimaerSchluessel { get; set; }

        /// <summary>
        /// Only the stored value 0 counts as active. Any other byte value reads as inactive, so a
        /// check for 1 would miss rows holding 2 or higher. The property is not mapped, so it
        /// cannot be used in a database query; filter on Inaktiv there.
        /// </summary>
        [NotMapped]
        public bool IsActive => Inaktiv == 0;

        /// <summary>
        /// Ansprechpartnername 1. Teil
        /// 
        /// [paname1] Ansprechpartnername 1 [nvarchar] [50] NOT NULL
        /// </summary>
        [Column("paname1")]
        public string Name1 { get; set; } = "";

        /// <summary>
        /// Ansprechpartnername 2. Teil
        /// 
        /// [paname2] Ansprechpartnername 2 [nvarchar] [50]
        /// </summary>
        [Column("paname2")]
        public string Name2 { get; set; } = "";

        /// <summary>
        /// Ansprechpartnername 3. Teil
        /// 
        /// [paname3] Ansprechpartnername 3 [nvarchar] [50]
        /// </summary>
        [Column("paname3")]
        public string Name3 { get; set; } = "";

        /// <summary>
        /// [paemail] Email Adresse [nvarchar] [50]
        /// </summary>
        [Column("paemail")]
        public string Email { get; set; } = "";

        /// <summary>
        /// [pafunk] Funktion_Ansprechpartner [nvarchar] [50]
        /// </summary>
        [Column("pafunk")]
        public string Funktion { get; set; } = "";

        /// <summary>
        /// [patelefon1] Telefon 1 [nvarchar] [30]
        /// </summary>
        [Column("patelefon1")]
        public string Telefon { get; set; } = "";

        /// <summary>
        /// [patelefon2] Telefon 2 [nvarchar] [30]
        /// </summary>
        [Column("patelefon2")]
        public string Telefon2 { get; set; } = "";

        /// <summary>
        /// [patelefon3] Telefon 3 / Mobil Phone [nvarchar] [30]
        /// </summary>
        [Column("patelefon3")]
        public string Mobil { get; set; } = "";

        /// <summary>
        /// [patelefon4] Telefon 4 [nvarchar] [30]
        /// </summary>
        [Column("patelefon4")]
        public string Privat { get; set; } = "";

        /// <summary>
        /// [patelint1] Telefon 1 Intern [nvarchar] [30]
        /// </summary>
        [Column("patelint1")]
        public string Telefon1Intern { get; set; } = "";

        /// <summary>
        /// [patelint2] Telefon 2 Intern [nvarchar] [30]
        /// </summary>
        [Column("patelint2")]
        public string Telefon2Intern { get; set; } = "";

        /// <summary>
        /// [patelint3] Telefon 3 Intern [nvarchar] [30]
        /// </summary>
        [Column("patelint3")]
        public string MobilIntern { get; set; } = "";

        /// <summary>
        /// [patelint4] Telefon 4 Intern [nvarchar] [30]
        /// </summary>
        [Column("patelint4")]
        public string PrivatIntern { get; set; } = "";
        #endregion

        /// <summary>
        /// Lieferant (ueber AdressNr)
        /// </summary>
        [ForeignKey("AdressNr")]
        public virtual Lieferant Lieferant { get; set; }

        /// <summary>
        /// Adresse (ueber AdressNr)
        /// </summary>
        [ForeignKey("AdressNr")]
        public virtual Adresse Adresse { get; set; }
    }
    #endregion
}
