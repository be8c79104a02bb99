namespace fenvoBex.Models
{
    /// <summary>
    /// Paramenter Model für Schnettstelle für Test erzeugen "dnWiedervorlage"
    /// </summary>
    public class WiedervorlageParameter
    {
        /// <summary>
        /// Art / -”Kd“, „Pt“, „Wa“ „KR“(Kreditor), „Ve“(Verkauf), „Ei“(Einkauf), Operator2.PrepareForm()
        /// benutzt!
        /// </summary>
        public string Art { get; set; } = string.Empty;


        /// <summary>
        /// KDnr / KdNummer
        /// </summary>
        public string StammNr { get; set; } = string.Empty;


        /// <summary>
        /// BelegNr
        /// </summary>
        public string BelegNr { get; set; } = string.Empty;



        /// <summary>
        /// Name
        /// </summary>
        public string Ansprech { get; set; } = string.Empty;





        /// <summary>
        /// Telefonnummer  / Telefon
        /// </summary>
        public string Telefon { get; set; } = string.Empty;

        /// <summary>
        /// Für Zeiterfassung und Art, Vorbereitet
        /// </summary>
        public int PaLfdNr
        {
            // PaLfdNr and Recno are prepared for later use and default to 0.
            get;
            set;
        }

        /// <summary>
        /// Vorbereitet
        /// </summary>
        public int Recno
        {
            // Recno links to a row in another table, as in Wvorlage.
            get;
            set;
        }
    }
}
