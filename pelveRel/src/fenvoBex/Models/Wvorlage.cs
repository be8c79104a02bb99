using System;


namespace fenvoBex.Models
{
    /// <summary>
    /// One follow-up entry; string members start empty, Date may be null.
    /// </summary>
    public class Wvorlage
    {
        /// <summary>
        /// Laufende Nummer für Lesung in anderem sql-table Recno()
        /// </summary>
        public int Recno
        {
            // Recno links the entry to a row in another table.
            get;
            set;
        }

        /// <summary>
        /// Für Zeiterfassung und Art KeyTag
        /// </summary>
        public int PaLfdnr
        {
            get;
            set;
        }

        /// <summary>
        /// Datum der Wiedervorlage
        /// </summary>
        public DateTime? Date
        {
            // Null means no follow-up date is set.
            get;
            set;
        }

        /// <summary>
        /// Zeit für Zeiterfassung und Art, ist kein DateTime weil TimeSpan Wert ist für Anrufliste “HH:mm:ss”
        /// </summary>
        public string Time
        {
            // Time is text in "HH:mm:ss" form so call list times fit it too.
            get;
            set;
        } = string.Empty;
        
        
        /// <summary>
        /// Info-Wert abhängig von Art Einstellung, Kennung
        /// </summary>
        public string Kennung
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// KdNummer
        /// </summary>
        public string KdNummer
        {
            // KdNummer is kept as a string here while other models use int for customer numbers.
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// BelegNr
        /// </summary>
        public string BelegNr
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Text des Eintrages
        /// </summary>
        public string Text
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Name2 Wert
        /// </summary>
        public string AdName2
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Telefonnummer
        /// </summary>
        public string Telefon
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Ansprechpartnername
        /// </summary>
        public string Ansprech
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Mandantnummer
        /// </summary>
        public int Mandant
        {
            get;
            set;
        }

        /// <summary>
        /// ColorValue des Teamplates für Tabelle Color
        /// </summary>
        public int Farbe
        {
            // Farbe holds an int colour value for the grid row.
            get;
            set;
        }


    }

}
