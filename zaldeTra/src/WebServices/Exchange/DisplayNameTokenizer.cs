namespace zaldeTra.WebServices.Exchange
{
    using System;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Zerlegt einen Anzeigenamen in seine Namensteile. Zusätze in Klammern, etwa
    /// "Max Muster (Vertrieb)" oder "Max Muster &lt;max@firma.de&gt;", gehören nicht zum Namen.
    /// </summary>
    public class DisplayNameTokenizer
    {
        public DisplayNameTokenizer(string displayName)
        {
            var withoutAdditions = Regex.Replace(displayName ?? string.Empty, @"\([^)]*\)|<[^>]*>|\[[^\]]*\]", " ");
            tokens = withoutAdditions.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private readonly string[] tokens;

        /// <summary>
        /// Der Name ohne Zusätze, die Teile durch je ein Leerzeichen getrennt.
        /// </summary>
        public string GetMainDisplayName()
        {
            return string.Join(" ", tokens);
        }
    }
}
