/*
 * Reads kundboni with the adname2 of the linked kunden address, optionally limited to one
 * kbokdnummer.
 */
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;
using ExeStart;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkundboni : DDR000
    {
        public DDRkundboni(string filterWert1)
            : base("", "", "")
        {
            ecDbTabName = "kundboni";
            fInit(new DDWkundboni());
            // A blank, non-numeric or non-positive filter leaves nKdNummer at 0 or below, so no
            // number condition is set.
            int.TryParse(filterWert1, out int nKdNummer);
            if (nKdNummer > 0)
            {
                ecZusatzFilterWhere = $"kbokdnummer = {SqlFuncString.CharExp(nKdNummer)}";
            }
            this.ecSelectZusFields = "adname2";
            this.ecSelectZusTables = "kunden, adressen";
            // These are inner joins, so kundboni rows whose kunden or adressen row is missing are
            // dropped.
            this.ecSelectZusJoin = " inner join kunden with(nolock)on kdnummer = kbokdnummer and kdmankey = kbomankey inner join adressen with(nolock)on adnummer = kdadnummer";
        }

        public DDRkundboni() : this("")
        {

        }
    }
}
