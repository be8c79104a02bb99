namespace fenvoBex.Models
{
    /// <summary>
    /// One call list entry; string members start as empty strings, never null, unless set so.
    /// </summary>
    public class IsdnModel
    {

        /// <summary>
        /// Name2 des Kunden 
        /// </summary>
        public string Name2
        {
            set; get;
        } = string.Empty;

        /// <summary>
        /// Rufnumme 
        /// </summary>
        public string Rufnummer
        {
            set; get;
        } = string.Empty;

        /// <summary>
        /// Zeit des Anrufs "00:00:00"
        /// </summary>
        public string Zeit
        {
            // Zeit is kept as text in "00:00:00" form, not as a TimeSpan.
            set; get;
        } = string.Empty;

        /// <summary>
        /// Gelesen Status
        /// </summary>
        public bool Gelesen
        {
            set; get;
        }

        /// <summary>
        /// Kundennummer ist cAdKdnr im XML/C-Tab
        /// </summary>
        public int Nummer
        {
            // Nummer and Verkauf both come from customer number fields; ints default to 0 when no
            // customer matches.
            set; get;
        }

        /// <summary>
        /// Ansprechpartner Name  / cAdAnsprec im XML/C-Tab
        /// </summary>
        public string AnsprechName
        {
            set; get;
        } = string.Empty;

        /// <summary>
        /// Telefon / cAdTelefon im XML/C-Tab
        /// </summary>
        public string TelefonNr
        {
            set; get;
        } = string.Empty;

        /// <summary>
        /// Kundennummer / cAdKdnr im XML/C-Tab
        /// </summary>
        public int Verkauf
        {
            set; get;
        }

        /// <summary>
        /// Kundennummer / cAdAnrede im XML/C-Tab
        /// </summary>
        public string Kennzeichen
        {
            set; get;
        } = string.Empty;

        /// <summary>
        /// Ansprechpartner Id / cAdasprich im XML/C-Tab
        /// </summary>
        public int AnsprechNr
        {
            set; get;
        }

        /// <summary>
        /// Mandant defaults to 0 when not set.
        /// </summary>
        public int Mandant { get; set; }
    }
}
