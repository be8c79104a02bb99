using System;

namespace fenvoBex.Models
{
    /// <summary>
    /// Für Wiedervorlage funktion bei Anmleldung
    /// </summary>
    public class WiedervorlageGeburt
    {

        /// <summary>
        /// KdNummer
        /// </summary>
        public int Nummer
        {
            // Customer number for the reminder.
            get; set;
        }


        /// <summary>
        /// Name2
        /// </summary>
        public string Name2
        {
            get; set;
        }

        
        /// <summary>
        /// Art carries the kind of entry; no default is set, so it may be null.
        /// </summary>
        public string Art
        {
            get; set;
        }


        /// <summary>
        /// AnsprechId
        /// </summary>
        public int AnsprechNr
        {
            get; set;
        }


        /// <summary>
        /// AnsprechName
        /// </summary>
        public string AnsprechName
        {
            get; set;
        }


        /// <summary>
        /// Telfonnummer
        /// </summary>
        public string TelefonNr
        {
            get; set;
        }


        /// <summary>
        /// Datum wann es ist ein erinnerung
        /// </summary>
        public DateTime Datum
        {
            // Datum is not nullable; an unset value is DateTime.MinValue.
            get; set;
        }
    }
}
