/*
 * Reads kokatael3, registers its writer and takes automatic new numbering from a DDve setting.
 */
using ExeStart;

namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkokatael3 : DDR000
    {
        public DDRkokatael3() : base()
        {
            ecDbTabName = "kokatael3";
            fInit(new DDWrite.DDWTab.DDWkokatael3());
            elNeueNummerAutomatisch = DDve._ve1536AelKategorie3Numerisch;
        }
    }
}
