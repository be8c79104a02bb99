/*
 * Maps rows of the kundenan table to an internal entity implementing IKundenanschrift. It is keyed
 * by LieferantenNr, KundenNr and MandantenNr in that order, and linked to Adresse through
 * AdressNr. Unlike Kunde, its Adresse navigation is not virtual, so it is filled only by eager
 * loading or from an Adresse the context already tracks.
 */
using garraTro.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("kundenan")]
    class Kundenanschrift : IKundenanschrift
    {
        /// <summary>
        /// All three key parts together identify one row. The Order values place KundenNr second
        /// and MandantenNr third.
        /// </summary>
        [Key]
        [Column("krlfdnr", Order = 1)]
        public int LieferantenNr
        {
            get;
            set;
        }

        [Key]
        [Column("krnummer", Order = 2)]
        public int KundenNr
        {
            get;
            set;
        }

        [Key]
        [Column("krmankey", Order = 3)]
        public int MandantenNr
        {
            get;
            set;
        }
        [Column("kradnummer")]
        public int AdressNr
        {
            get;
            set;
        }

        [Column("krustid")]
        [StringLength(15)]
        public string UmsatzsteuerID
        {
            get;
            set;
        }

        [Column("krmwstkz")]
        public int MwSt
        {
            get;
            set;
        }

        /// <summary>
        /// Here ForeignKey sits on the navigation and names AdressNr, the reverse of Kunde's
        /// placement, with the same effect on the mapping.
        /// </summary>
        [ForeignKey("AdressNr")]
        public Adresse Adresse
        {
            get;
            set;
        }
    }
}
