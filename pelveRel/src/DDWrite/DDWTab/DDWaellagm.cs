/*
 * Describes table aellagm to the DDW000 base: the amkey key and three data fields (an integer, a
 * decimal with 15 integer and 3 decimal digits, and a date), then calls fInit.
 */
namespace pelveRel.DDWrite.DDWTab
{

    internal sealed class DDWaellagm : DDW000
    {
        public DDWaellagm()
        {

            ecDbTabName = "aellagm";
            ecPrimKeyFeldName1 = "amkey";

            /// <summary>
            /// Startwerte der Felder
            /// </summary>
            eFelder = new DDtabFelderDef()
            {
                { "amkey"   , new DDfeldDef (eFeldtype: 'I', enPrimaerKeyKz: 1) } ,
                { "amaokey" , new DDfeldDef (eFeldtype: 'I') } ,
                { "ammenge" , new DDfeldDef (eFeldtype: 'N', enAnzGanze: 15, enAnzDezi: 3) } ,
                { "amdate"  , new DDfeldDef (eFeldtype: 'D') }
            };
            fInit();
        }


    }
}
