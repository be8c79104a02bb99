/*
 * Reads veorga with orbez as the display name and can restrict oraukt to a comma-separated list of
 * numbers and of quoted or plain texts.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;
using ExeStart;
using System.Collections.Generic;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRveorga : DDR000
    {
        /// <summary>
        /// this() runs first, so fInit has finished before the filter is set; a list that yields no
        /// values leaves the filter unset.
        /// </summary>
        public DDRveorga(string filterValue) : this()
        {
            if (!string.IsNullOrWhiteSpace(filterValue))
            {
                string cInListe = fInListe(filterValue);
                if (cInListe.Length > 0)
                {
                    ecZusatzFilterWhere = "oraukt IN (" + cInListe + ")";
                }
            }
        }

        /// <summary>
        /// Blank parts are skipped, whole numbers are rewritten in invariant form, and other parts
        /// go through CharExp. For the input 007, 'A''B', x the result is 7, then CharExp of A'B,
        /// then CharExp of x.
        /// </summary>
        private static string fInListe(string filterValue)
        {
            var werte = new List<string>();
            foreach (string teil in filterValue.Split(','))
            {
                string wert = teil.Trim();
                if (wert.Length == 0)
                {
                    continue;
                }
                if (int.TryParse(wert, out int nWert))
                {
                    werte.Add(nWert.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
                else
                {
                    // One enclosing pair of quotes is removed and doubled quotes are undone before
                    // CharExp, so quoted and unquoted text are handled alike.
                    if (wert.Length >= 2 && wert[0] == '\'' && wert[wert.Length - 1] == '\'')
                    {
                        wert = wert.Substring(1, wert.Length - 2).Replace("''", "'");
                    }
                    werte.Add(SqlFuncString.CharExp(wert, false));
                }
            }
            return string.Join(",", werte);
        }


        public DDRveorga()
            : base("", "", "")
        {
            ecGetNameFeld = "orbez";
            
            ecDbTabName = "veorga";
            fInit(new DDWveorga());
        }
    }
}
