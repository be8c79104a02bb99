/*
 * Maps rows of the Kunden table to a public entity implementing IKunde, keyed by KundenNr plus
 * MandantenNr and linked to an Adresse row through AdressNr. Stored columns are plain properties.
 * The NotMapped members derive status flags and display strings from those columns and from the
 * loaded Adresse. The derived strings read Adresse with null-conditional access, so they return
 * fallback text instead of throwing when the address is not loaded.
 */
using garraTro.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("Kunden")]
    public class Kunde : IKunde
    {
        /// <summary>
        /// KundenNr and MandantenNr form a composite key. The Order values fix their sequence,
        /// KundenNr first and MandantenNr second, which any lookup by key values follows.
        /// </summary>
        [Key]
        [Column("kdnummer", Order = 1)]
        public int KundenNr
        {
            get;
            set;
        }

        [Key]
        [Column("kdmankey", Order = 2)]
        public int MandantenNr
        {
            get;
            set;
        }

        /// <summary>
        /// ForeignKey names the Adresse navigation, pairing kdadnummer with the key of that
        /// Adresse.
        /// </summary>
        [Column("kdadnummer")]
        [ForeignKey("Adresse")]
        public int AdressNr
        {
            get;
            set;
        }

        /// <summary>
        /// Declared virtual, so a lazy-loading proxy can fill it when that feature is enabled.
        /// Otherwise it stays null unless the query includes it.
        /// </summary>
        public virtual Adresse Adresse
        {
            get;
            set;
        }

        [Column("kdrating")]
        [MaxLength(15)]
        public string Rating
        {
            get;
            set;
        }

        [Column("kdeingabe")]
        public DateTime? Erfasst
        {
            get;
            set;
        }

        [Column("kdarchiv")]
        public int Inaktiv
        {
            get;
            set;
        }

        [Column("kddsgvo")]
        public byte SperrId
        {
            get;
            set;
        }

        [Column("kdfibkonto")]
        public int DebitorenKonto
        {
            get;
            set;
        }

        [NotMapped]
        public bool IsLocked
        {
            // Any SperrId above zero counts as locked; 0 is the only unlocked value.
            get => SperrId > 0;
        }

        [NotMapped]
        public bool IsActive
        {
            // Only an Inaktiv value of 0 counts as active; every other value, negatives included,
            // counts as inactive.
            get => Inaktiv == 0;
        }

        [NotMapped]
        public string DisplayNameWithNumber
        {
            // With Adresse not loaded and KundenNr 42, the result is " (42)", because the null
            // name interpolates as empty.
            get => $"{this.Adresse?.FullName} ({this.KundenNr})";
        }

        [NotMapped]
        public string FullName
        {
            // Null when Adresse is not loaded.
            get => this.Adresse?.FullName;
        }

        [NotMapped]
        public string FullAddress
        {
            // Null parts concatenate as empty strings. A missing Adresse gives two spaces, which
            // Trim turns into "". Inner gaps stay, so Strasse "A", PLZ null and Ort "B" give "A
            // B".
            get => ((this.Adresse?.Strasse + " " + this.Adresse?.PLZ + " " + this.Adresse?.Ort).Trim());
        }

        [Column("kddr2adr")]
        public string Adresse2
        {
            get;
            set;
        }

        [Column("kddr3adr")]
        public string Adresse3
        {
            get;
            set;
        }

        [Column("kdhin")]
        public string Hinweis
        {
            get;
            set;
        }

        /// <summary>
        /// The four open amounts are non-nullable decimals, so their columns need a value whenever
        /// a row is read.
        /// </summary>
        [Column("kdoprg")]
        public decimal OffenePostenGesamtBetrag
        {
            get;
            set;
        }

        [Column("kdoprgfael")]
        public decimal OffenePostenFaelligBetrag
        {
            get;
            set;
        }

        [Column("kdopva")]
        public decimal OffeneVorgaengeGesamtBetrag
        {
            get;
            set;
        }

        [Column("kdopvafael")]
        public decimal OffeneVorgaengeFaelligBetrag
        {
            get;
            set;
        }

        [Column("kdletztbew")]
        public DateTime? LetzteBewegungDatum
        {
            get;
            set;
        }

        [Column("kdbem")]
        [StringLength(25)]
        public string Bemerkung
        {
            get;
            set;
        }


        [Column("kdneunr")]
        public int NeueNummer
        {
            get;
            set;
        }

        /// <summary>
        /// ILNLieferant is limited to 13 characters. LieferantenNr is a string with no length
        /// limit.
        /// </summary>
        [Column("kdlfiln")]
        [StringLength(13)]
        public string ILNLieferant
        {
            get;
            set;
        }

        [Column("kdlfnr")]
        public string LieferantenNr
        {
            get;
            set;
        }

        [Column("kdwerbernr")]
        public int WerberNr
        {
            get;
            set;
        }

        [Column("kdwerbbem")]
        [StringLength(50)]
        public string WerberNrBemerkung
        {
            get;
            set;
        }

        [Column("kdedipanr")]
        [StringLength(20)]
        public string EDIFACTPartner
        {
            get;
            set;
        }

        [Column("kdverknr")]
        public int VerkaueferNr
        {
            get;
            set;
        }
    }
}
