/*
 * Sets up reading for the koabwes table: it registers the koabwes writer and adds kobea fields to
 * each row through the DDTabJoin join fragment.
 */
namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkoabwes : DDR000
    {
        public DDRkoabwes() : base()
        {
            ecDbTabName = "koabwes";
            fInit(new DDWrite.DDWTab.DDWkoabwes());
            ecSelectZusFields = DDTabIsnull.Kobea_KobnamePlus;
            ecSelectZusTables = "kobea";
            ecSelectZusJoin = DDTabJoin.LeftJoin_Koabwes_Kobea;
        }
    }
}
