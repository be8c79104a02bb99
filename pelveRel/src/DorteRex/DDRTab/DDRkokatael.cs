/*
 * Reads kokatael, with automatic new numbering controlled by a DDve setting. The filter
 * constructor runs the default setup first and then limits rows to kaelobkat equal to the given
 * value.
 */
using pelveRel.Linq;
using ExeStart;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkokatael : DDR000
    {
        public DDRkokatael(string filter) : this()
        {
            // A blank or whitespace filter leaves no extra where clause, so all rows are read.
            if (!string.IsNullOrWhiteSpace(filter))
            {
                ecZusatzFilterWhere = "kaelobkat = " + SqlFuncString.CharExp(filter, false);
            }
        }

        public DDRkokatael() : base()
        {
            ecDbTabName = "kokatael";
            fInit(new DDWrite.DDWTab.DDWkokatael());
            elNeueNummerAutomatisch = DDve._ve1535AelKategorie2Numerisch;
        }
    }
}
