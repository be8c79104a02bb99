/*
 * Reads kontkat. GetKategorien lists the ntkat values of rows whose ntmankey equals
 * DDman.nKatKurzNotizen.
 */
namespace pelveRel.DorteRex.DDRTab
{
    internal sealed class DDRkontkat : DDR000, DDFactory.IKontKat
    {
        public DDRkontkat() : base()
        {
            ecDbTabName = "kontkat";
            fInit(new DDWrite.DDWTab.DDWkontkat());
        }

        public DDretList<string> GetKategorien()
        => DDRFreeSelect.SucheToList<string>(ecDbTabName, "ntkat", "ntmankey = " + ExeStart.DDman.nKatKurzNotizen.ToString(), "ntkat");
    }
}
