/*
 * Maps rows of the bestkk table to an internal entity keyed by BelegId, carrying MandantenNr,
 * KundenNr, BearbeiterStorno and BelegTyp as plain columns, with no logic or navigation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("bestkk")]
    class LaufenderKundenVorgang
    {
        /// <summary>
        /// BelegId alone is the key, so the context cannot track two rows with the same BelegId
        /// under different MandantenNr.
        /// </summary>
        [Column("bsbelid")]
        [Key]
        public int BelegId
        {
            get;
            set;
        }

        [Column("bsmankey")]
        public int MandantenNr
        {
            get;
            set;
        }

        [Column("bskundennr")]
        public int KundenNr
        {
            get;
            set;
        }

        [Column("bsstbear")]
        public int BearbeiterStorno
        {
            get;
            set;
        }

        /// <summary>
        /// This BelegTyp has no length limit, unlike the one-character BelegTyp in KundenUmsatz.
        /// </summary>
        [Column("bsbeltyp")]
        public string BelegTyp
        {
            get;
            set;
        }
    }
}
