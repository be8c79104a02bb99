/*
 * Carries one value of Global.EuroKurs, a lazily loaded dictionary keyed by integer; it is a
 * property bag with no logic or checks.
 */
namespace fenvoBex.Models
{
    public class EuroKurs
    {
        public decimal Kurs
        {
            get; set;
        }

        public decimal Einh
        {
            get; set;
        }

        /// <summary>
        /// Integer, while Kurs and Einh are decimal.
        /// </summary>
        public int Dez
        {
            get; set;
        }

        public int Mandant
        {
            get; set;
        }

        /// <summary>
        /// String properties have no initializer, so each starts as null.
        /// </summary>
        public string Waehrung
        {
            get; set;
        }

        public bool WaehrungEWU
        {
            get; set;
        }

        public string Kunden
        {
            get; set;
        }

        public string Lieferanten
        {
            get; set;
        }

        public string Land
        {
            get; set;
        }

        /// <summary>
        /// Kurs, Einh, Dez and WaehrungEWU repeat here with suffix 2 and after AlteWaehrung with
        /// suffix 3; nothing keeps the three sets consistent.
        /// </summary>
        public decimal Kurs2
        {
            get; set;
        }

        public decimal Einh2
        {
            get; set;
        }

        public int Dez2
        {
            get; set;
        }

        public bool WaehrungEWU2
        {
            get; set;
        }

        public string AlteWaehrung
        {
            get; set;
        }

        public decimal Kurs3
        {
            get; set;
        }

        public decimal Einh3
        {
            get; set;
        }

        public int Dez3
        {
            get; set;
        }

        public bool WaehrungEWU3
        {
            get; set;
        }
    }
}
