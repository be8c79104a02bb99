using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace garraTro.Models.Mention
{
    /// <summary>
    ///     Modell für das Wartungsvertrag. Wird im L.A. verwendet für die Bestandsdauerberechnung.
    /// </summary>
    [Table("bestwart")]
    class Wartungsvertrag
    {
        /// <summary>
        ///     Belegnummer. Wird aktuell für den Key verwendet.
        /// </summary>
        [Column("bjbelid"), Key]
        public int BelegId { get; set; }

        /// <summary>
        ///     Das Datum, an dem der Vertag abläuft.
        /// </summary>
        [Column("bjbis")]
        public DateTime? EndTermin { get; set; }
    }

}
