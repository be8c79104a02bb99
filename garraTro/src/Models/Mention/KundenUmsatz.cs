/*
 * Maps rows of the rechkd table to an internal entity holding a Beleg, its Urbeleg and that
 * Urbeleg's own Urbeleg, plus reference texts and Versand fields. Each of the three levels stores
 * a one-character type and an int number in separate columns. A NotMapped property per level joins
 * that pair into one string. Apart from those joins the class has no logic and no navigation
 * properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("rechkd")]
    class KundenUmsatz
    {
        /// <summary>
        /// No [Key] attribute is set, so Entity Framework's naming convention makes the property
        /// called Id the key.
        /// </summary>
        [Column("xsatzid")]
        public int Id
        {
            get;
            set;
        }

        [Column("bdmankey")]
        public int MandantenNr
        {
            get;
            set;
        }

        [Column("bdbelid")]
        public int BelegId
        {
            get;
            set;
        }

        /// <summary>
        /// StringLength(1) limits BelegTyp, and the other type and status codes of this class, to
        /// one character.
        /// </summary>
        [Column("bdbeltyp")]
        [StringLength(1)]
        public string BelegTyp
        {
            get;
            set;
        }

        [Column("bdbelnr")]
        public int BelegNr
        {
            get;
            set;
        }

        [NotMapped]
        public string BelegTypNr
        {
            // Type and number are joined with no separator. BelegTyp "R" with BelegNr 123 gives
            // "R123", a null BelegTyp gives "123", and BelegNr 0 gives "R0".
            get => $"{BelegTyp}{BelegNr}";
        }

        [Column("bdstatkz")]
        [StringLength(1)]
        public string BelegStatusKz
        {
            get;
            set;
        }

        [Column("bdubeltyp")]
        [StringLength(1)]
        public string UrbelegTyp
        {
            get;
            set;
        }

        [Column("bdubelnr")]
        public int UrbelegNr
        {
            get;
            set;
        }

        [NotMapped]
        public string UrbelegTypNr
        {
            // Follows the same rule as BelegTypNr, applied to the Urbeleg pair.
            get => $"{UrbelegTyp}{UrbelegNr}";
        }

        [Column("bdustatkz")]
        [StringLength(1)]
        public string UrbelegStatusKz
        {
            get;
            set;
        }

        /// <summary>
        /// UrbelegDatum, BezugnahmeDatum and UrbelegUrbelegDatum are nullable, so a NULL column
        /// reads as null.
        /// </summary>
        [Column("bdudatum")]
        public DateTime? UrbelegDatum
        {
            get;
            set;
        }

        [Column("bdtext")]
        [MaxLength(40)]
        public string BezugnahmeText
        {
            get;
            set;
        }

        [Column("bdtextkund")]
        [MaxLength(40)]
        public string Bezugnahme3Text
        {
            get;
            set;
        }

        [Column("bdbestdat")]
        public DateTime? BezugnahmeDatum
        {
            get;
            set;
        }

        /// <summary>
        /// StringLength(1) limits Bezugnahme2Text to one character, unlike the 40-character texts
        /// above it.
        /// </summary>
        [Column("bdbestnr")]
        [StringLength(1)]
        public string Bezugnahme2Text
        {
            get;
            set;
        }

        [Column("bduubeltyp")]
        [StringLength(1)]
        public string UrbelegUrbelegTyp
        {
            get;
            set;
        }

        [Column("bduubelnr")]
        public int UrbelegUrbelegNr
        {
            get;
            set;
        }

        [NotMapped]
        public string UrbelegUrbelegTypNr
        {
            // Uses the same join for the third level: UrbelegUrbelegTyp "A" with UrbelegUrbelegNr
            // 7 gives "A7".
            get => $"{UrbelegUrbelegTyp}{UrbelegUrbelegNr}";
        }

        [Column("bduudatum")]
        public DateTime? UrbelegUrbelegDatum
        {
            get;
            set;
        }

        /// <summary>
        /// Each of the three external references allows up to 50 characters. ZusatzText below has
        /// no length limit.
        /// </summary>
        [Column("bdextref1")]
        [MaxLength(50)]
        public string ExterneReferenz1Text
        {
            get;
            set;
        }

        [Column("bdextref2")]
        [MaxLength(50)]
        public string ExterneReferenz2Text
        {
            get;
            set;
        }

        [Column("bdextref3")]
        [MaxLength(50)]
        public string ExterneReferenz3Text
        {
            get;
            set;
        }

        [Column("bdzusatzt")]
        public string ZusatzText
        {
            get;
            set;
        }

        /// <summary>
        /// VersandArtNr and VersandAnschriftsNr are non-nullable ints, so their columns must hold a
        /// value in every row that is read.
        /// </summary>
        [Column("bdvartnr")]
        public int VersandArtNr
        {
            get;
            set;
        }

        [Column("bdversart")]
        [MaxLength(40)]
        public string VersandArtText
        {
            get;
            set;
        }

        [Column("bdvanummer")]
        public int VersandAnschriftsNr
        {
            get;
            set;
        }
    }
}
