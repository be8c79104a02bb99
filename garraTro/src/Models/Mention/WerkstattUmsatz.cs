/*
 * Maps table rechw to a record of a document's id, type and number together with the workstation
 * name, date and time stamp.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace garraTro.Models.Mention
{
    [Table("rechw")]
    class WerkstattUmsatz
    {
        [Column("xsatzid")]
        public int Id { get; set; }

        [Column("bwmankey")]
        public int MandantenNr { get; set; }
        
        [Column("bwbelid")]
        public int BelegId { get; set; }

        [Column("bwbeltyp")]
        [StringLength(1)]
        public string BelegTyp { get; set; }

        [Column("bwbelnr")]
        public int BelegNr { get; set; }
        
        /// <summary>
        /// Type and number join without a separator, so type R and number 1234 give R1234.
        /// </summary>
        [NotMapped]
        public string BelegTypNr => $"{BelegTyp}{BelegNr}";

        // Hier wird das am Arbeitsplatzdb Datum gesetzt
        [Column("bwdatum")]
        public DateTime Datum { get; set; } = DateTime.Today;

        /// <summary>
        /// Set at construction, Zeit holds the local time as four 24-hour digits, 09:05 giving
        /// 0905, read separately from the date in Datum.
        /// </summary>
        [Column("bwwszeit")] 
        public string Zeit { get; set; } = DateTime.Now.ToString("HHmm");

        [Column("bwwsname")]
        [StringLength(10)]
        public string ArbeitsplatzName { get; set; }
    }
}
