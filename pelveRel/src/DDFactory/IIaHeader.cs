/*
 * A single method that takes no arguments and returns a DDretList of strings.
 */
namespace pelveRel.DDFactory
{
    public interface IIaHeader
    {
        #region Methods
        
        DDretList<string> GetImportFormate();
        #endregion
    }
}
