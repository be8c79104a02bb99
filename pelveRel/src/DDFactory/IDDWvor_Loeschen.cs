/*
 * Created as Wiedervorlage+Wvor_Loeschen. It has four bool checks and two calls, Update and
 * Delete, that report through DDretBool.
 */
namespace pelveRel.DDFactory
{
    public interface IDDWvor_Loeschen
    {
        #region Methods

        bool Init();
        bool IsUpdate();
        DDretBool Update();
        bool LoeschenDurchErsteller();
        bool HinsweisIstLehr();
        DDretBool Delete();
        #endregion
    }
}
