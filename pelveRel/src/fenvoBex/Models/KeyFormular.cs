namespace fenvoBex.Models
{
    /// <summary>
    /// Maps a form key to its file and memo names; the strings start empty, not null.
    /// </summary>
    public class KeyFormular
    {
        /// <summary>
        /// Gibt es geänderte Datensätze
        /// </summary>
        public bool Modified
        {
            // Modified tells whether changed records exist and must be saved.
            set; get;
        }

        /// <summary>
        /// Formulare Name im XML/SHORTNOTE
        /// </summary>
        public string FormName
        {
            set; get;
        } = string.Empty;

        /// <summary>
        /// Key Kennzeichen XML/kuerzel
        /// </summary>
        public string Kennzeichen
        {
            set; get;
        } = string.Empty;

        /// <summary>
        /// Key in Dateipfad übsersetzt in XML/Filename
        /// </summary>
        public string NeuPath
        {
            // NeuPath is the key translated into a file path.
            set; get;
        } = string.Empty;

        /// <summary>
        /// Key in Memo Tab zugeordneten RTF-Dateinamen übersetzt in XML/Memoname
        /// </summary>

        public string NeuMemo
        {
            set; get;
        } = string.Empty;

    }
}
