/*
 * Reads kundminderkz with kxmbez from kovkekminder as xBez. Rows can be filtered by an optional
 * number and an optional kuxmkz code, and each condition is tied to the DDman.nKunden key.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;
using ExeStart;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkundminderkz : DDR000
    {
        public DDRkundminderkz(string filterWert1 = "", string filterWert2 = "")
            : base("", "", "")
        {
            ecDbTabName = "kundminderkz";
            fInit(new DDWkundminderkz());

            // A first filter that is not numeric sets nothing here and leaves ecZusatzFilterWhere
            // unchanged.
            if (int.TryParse(filterWert1, out int filterInt))
            {
                ecZusatzFilterWhere = "kuxmkdnummer = " + SqlFuncString.CharExp(filterInt) + " and kuxmkdmankey  = " + ExeStart.DDman.nKunden.ToString();
            }

            // When both filters are given, this text is joined to the first condition
            // with an AND.
            if (!string.IsNullOrWhiteSpace(filterWert2))
            {
                // For the filters '42' and 'AB' the text reads: kuxmkdnummer = <42> and
                // kuxmkdmankey = N and kuxmkz = <AB> and kuxmkdmankey = N, where N is the kunden
                // key.
                ecZusatzFilterWhere = ecZusatzFilterWhere + (string.IsNullOrWhiteSpace(ecZusatzFilterWhere) ? "" : " and") + " kuxmkz = " + SqlFuncString.CharExp(filterWert2, false) + " and kuxmkdmankey = " + ExeStart.DDman.nKunden.ToString();
            }

            this.ecSelectZusFields = "kxmbez as xBez";
            this.ecSelectZusTables = "kovkekminder, ffelder";
            // This is a left join, so rows without a kovkekminder entry stay in the result with a
            // NULL xBez.
            this.ecSelectZusJoin = @"
            LEFT JOIN kovkekminder WITH(NOLOCK) ON kxmkz = kuxmkz";
        }

        public DDRkundminderkz() : this("", "")
        {
        }

        /// <summary>
        /// The argument is passed on as the customer number filter.
        /// </summary>
        public DDRkundminderkz(string filterWert1) : this(filterWert1, "")
        {
        }
    }
}
