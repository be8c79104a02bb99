/*
 * Reads kotbez with an optional kotyp exclusion filter.
 */
namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkotbez : DDR000
    {
        public DDRkotbez(string cFilterWert = "") : base()
        {
            ecDbTabName = "kotbez";
            fInit(new DDWrite.DDWTab.DDWkotbez());
            // An empty value means no filter; "3" excludes kotyp 2, and any other value excludes
            // kotyp 3.
            if (cFilterWert != "")
            {
                if (cFilterWert == "3")
                {
                    ecZusatzFilterWhere = "kotyp <> 2";
                }
                else
                {
                    ecZusatzFilterWhere = "kotyp <> 3";
                }
            }
        }

        /// <summary>
        /// A call without arguments binds to this constructor rather than the one with the optional
        /// parameter, so it also reads without a filter.
        /// </summary>
        public DDRkotbez() : this("")
        {
        }
    }
}
