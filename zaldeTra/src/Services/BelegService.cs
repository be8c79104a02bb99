namespace zaldeTra.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using static dnI18n.DDlistCap;

    /// <summary>
    /// Looks up document codes and names in the shared ListStringKeysForBelegeAndStatusKz table.
    /// </summary>
    public static class BelegService
    {
        /// <summary>
        /// Sucht der Namen des Beleges ges nach Kennzeichen.
        /// </summary>
        /// <param name="belegKz">BelegKennzeichen.</param>
        /// <returns>BelegName,.</returns>
        public static string GetNameByBelegKennzeichen(string belegKz)
        {
            // An unknown code gives null, not an exception; the lookup uses the table's own key
            // comparison.
            ListStringKeysForBelegeAndStatusKz.TryGetValue(belegKz, out string belegName);
            return belegName;
        }

        /// <summary>
        /// Kennzeichen des Beleges bestimmen.
        /// </summary>
        /// <param name="belegName">Belegname, Groß- und Kleinschreibung wird ignoriert.</param>
        /// <returns>Belegkennzeichen, wie fd oder prgs.</returns>
        public static string GetBelegKennzeichenByName(string belegName)
            => ListStringKeysForBelegeAndStatusKz.Where(x => x.Value.ToUpper() == belegName.ToUpper()).Select(y => y.Key).FirstOrDefault();

        /// <summary>
        /// Sucht die Namen der Belege nach Kennzeichen.
        /// </summary>
        /// <param name="belegkennzeichen">BelegKennzeichen.</param>
        /// <returns>BelegNamen.</returns>
        public static IEnumerable<string> GetBelegeNameListByKennzeichen(params string[] belegkennzeichen)
        {
            // Lazy: lookups run only when the result is enumerated, and unknown codes give null
            // entries in the same position.
            foreach (string kz in belegkennzeichen)
            {
                yield return GetNameByBelegKennzeichen(kz);
            }
        }

        /// <summary>
        /// Bestimmt die Belegkennzeichens nach beliebige Formulare.
        /// </summary>
        /// <param name="belegNamen">Beleg namen, in der Zeichenkette kann Klein und GR.</param>
        /// <returns>Mehrere Belegkennzeichen, wie FD oder PRGS.</returns>
        public static IEnumerable<string> GetBelegKennzeichenListByNames(params string[] belegNamen)
        {
            // Lazy, one result per input; unknown names give null entries.
            foreach (string belegname in belegNamen)
            {
                yield return GetBelegKennzeichenByName(belegname);
            }
        }
    }
}
