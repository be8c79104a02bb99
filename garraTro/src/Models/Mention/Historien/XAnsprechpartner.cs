using garraTro.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention.Historien
{
    /// <summary>
    /// Contact person history row. SatzId is the identity key and HistorienId is a separate column.
    /// A contact belongs to an address through AdressNr plus LfdNr, and
    /// Rechnung.AnsprechpartnerLfdNr refers to that LfdNr. All text fields default to an empty
    /// string, not null, but Kennwort stays null until it is set. Inaktiv set to 1 marks the
    /// contact as inactive.
    /// </summary>
    [Table("xadresspa")]
    public class XAnsprechpartner : IAnsprechpartner
    {
        #region Felder

        /// <summary>
        /// Satz-ID, auto-Increment
        /// </summary>
        [Column("xsatzid"), Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int SatzId { get; set; }

        /// <summary>
        /// Historien-ID (Satz-ID, wird von SQL-Server autoinkrementiert. Die Zählung wird bei jeder Änderung erhöht.)
        /// </summary>
        [Column("pahistid")]
        public int HistorienId { get; set; }

        /// <summary>
        /// Adressnummer
        /// </summary>
        [Column("panummer")]
        public int AdressNr { get; set; }

        /// <summary>
        /// Laufende Adressanschrift-Nummer
        /// </summary>
        [Column("palfdnr")]
        public int LfdNr { get; set; }

        /// <summary>
        /// Anrede des Ansprechpartners (Auswahl aus Tabelle Xanschr)
        /// </summary>
        [Column("paanummer")]
        public int Anrede { get; set; }

        /// <summary>
        /// Name1
        /// </summary>
        [Column("paname1")]
        public string Name1 { get; set; } = "";

        /// <summary>
        /// Name2
        /// </summary>
        [Column("paname2")]
        public string Name2 { get; set; } = "";

        /// <summary>
        /// Name3
        /// </summary>
        [Column("paname3")]
        public string Name3 { get; set; } = "";

        /// <summary>
        /// EMail-Adresse
        /// </summary>
        [Column("paemail")]
        public string Email { get; set; } = "";

        /// <summary>
        /// Funktionsbezeichung
        /// </summary>
        [Column("pafunk")]
        public string Funktion { get; set; } = "";

        /// <summary>
        /// Externe Telefonnummer 1
        /// </summary>
        [Column("patelefon1")]
        public string Telefon { get; set; } = "";

        /// <summary>
        /// Externe Telefonnummer 2
        /// </summary>
        [Column("patelefon2")]
        public string Telefon2 { get; set; } = "";

        /// <summary>
        /// Handynummer
        /// </summary>
        [Column("patelefon3")]
        public string Mobil { get; set; } = "";

        /// <summary>
        /// Telefon-Privat
        /// </summary>
        [Column("patelefon4")]
        public string Privat { get; set; } = "";

        /// <summary>
        /// Interne Telefonnummer 1
        /// </summary>
        [Column("patelint1")]
        public string Telefon1Intern { get; set; } = "";

        /// <summary>
        /// Interne Telefonnummer 2
        /// </summary>
        [Column("patelint2")]
        public string Telefon2Intern { get; set; } = "";

        /// <summary>
        /// Interne Handynummer
        /// </summary>
        [Column("patelint3")]
        public string MobilIntern { get; set; } = "";

        /// <summary>
        /// Interne Telefon-Privat
        /// </summary>
        [Column("patelint4")]
        public string PrivatIntern { get; set; } = "";

        /// <summary>
        /// Inaktiv-Kennzeichen, wird der Ansprechpartner für den Kunden inaktiv, wird das Byte auf 1 gesetzt
        /// </summary>
        [Column("panoaktiv")]
        public byte Inaktiv { get; set; }

        /// <summary>
        /// Kennwort des Ansprechpartners
        /// </summary>
        [Column("paoKennwrt")]
        public byte[] Kennwort { get; set; }

        /// <summary>
        /// Primaerschluessel des Ansprechpartners - Zahlenwert des ersten zugeordneten Ansprechpartners an einem Kunden
        /// </summary>
        [Column("paidentid")]
        public int PrimaerSchluessel { get; set; }
        #endregion

        #region Methoden
        /// <summary>
        /// Kopiere shallow
        /// </summary>
        /// <returns>Flache Kopie</returns>
        internal XAnsprechpartner Clone()
        {
            // MemberwiseClone copies field by field, so the clone shares the same Kennwort byte
            // array. Writing into that array changes both objects; assigning a new array changes
            // only one. SatzId is copied as well, so attaching the clone as a new row means
            // resetting the key first.
            return (XAnsprechpartner)MemberwiseClone();
        } 
        #endregion
    }
}
