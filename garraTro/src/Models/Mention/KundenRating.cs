/*
 * Maps rows of the kokdrating table to an internal entity keyed by RatingName. Each row holds
 * start and end values, a day count and a byte type code, which TypeAppelation converts to
 * RatingTyp. ToString builds a one-line summary that includes the converted type.
 */
using garraTro.Enums.Mention;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("kokdrating")]
    class KundenRating
    {
        /// <summary>
        /// RatingName is the only key, so MandantenNr plays no part in uniqueness.
        /// </summary>
        [Key]
        [Column("krtname")]
        [StringLength(20)]
        public string RatingName
        {
            get;
            set;
        }

        [Column("krtmankey")]
        public int MandantenNr
        {
            get;
            set;
        }

        [Column("krttyp")]
        public byte TypId
        {
            get;
            set;
        }

        [NotMapped]
        public RatingTyp TypeAppelation
        {
            get
            {
                // TypId values 1, 2 and 3 map to Umsatz, Rohertrag and Rohertrag2. Any other
                // value, 0 included, throws NotImplementedException.
                switch (TypId)
                {
                    case 1:
                        return RatingTyp.Umsatz;
                    case 2:
                        return RatingTyp.Rohertrag;
                    case 3:
                        return RatingTyp.Rohertrag2;
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        [Column("krtwert1")]
        public decimal StartWert
        {
            get;
            set;
        }

        [Column("krtwert2")]
        public decimal EndWert
        {
            get;
            set;
        }

        [Column("krttage")]
        public int ZeitraumTage
        {
            get;
            set;
        }

        /// <summary>
        /// Reads TypeAppelation, so it throws for the same TypId values that getter rejects. For
        /// RatingName "A", StartWert 0, EndWert 100 and TypId 1, it returns "A Von:0 Bis:100
        /// Typ:Umsatz".
        /// </summary>
        public override string ToString() => $"{RatingName} Von:{StartWert} Bis:{EndWert} Typ:{TypeAppelation}";
    }
}
