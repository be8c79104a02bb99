/*
 * Created by DDFactoryRead.CreateExeinit from pelveRel.GlobalInit, with one setup method.
 */
namespace pelveRel.DDFactory
{
    public interface IDDExeInit
    {
        #region Methods
        void InitializeGlobals();
        #endregion
    }
}
