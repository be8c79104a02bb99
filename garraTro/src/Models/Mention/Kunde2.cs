/*
 * Maps the kunden2 table to its composite key only, KundenNr first and MandantenNr second, which
 * is enough to implement IKunde2.
 */
using garraTro.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("kunden2")]
    class Kunde2 : IKunde2
    {
        [Key]
        [Column("kunummer", Order = 1)]
        public int KundenNr { get; set; }

        [Key]
        [Column("kumankey", Order = 2)]
        public int MandantenNr { get; set; }
    }
}
