using System;

namespace fenvoBex.Models
{
    /// <summary>
    /// One VAT change: the rate valid from Datum; Datum may be null.
    /// </summary>
    public class SteuersatzAenderung
    {

        /// <summary>
        /// Datum MWst-Änderung
        /// </summary>
        public DateTime? Datum
        {
            get;set;
        }

        /// <summary>
        /// MWst-Satz
        /// </summary>
        public decimal SteuerSatz
        {
            // Decimal rate, for example 19 or 7.
            get;set;
        }

    }
}
