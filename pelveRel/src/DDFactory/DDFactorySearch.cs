/*
 * Resolves the search class named DDRSu plus the class name. By default, a missing type throws
 * rather than returning null.
 */
using priteTor;

namespace pelveRel.DDFactory
{
    public static class DDFactorySearch
    {
        #region Methods

        public static IDDSuInit CreateSearch(string className, bool throwOnError = true) => ClassFabricator.CreateClass<IDDSuInit>($"pelveRel.DorteRex.DDRsu.DDRSu{className}", throwOnError);
        #endregion
    }
}
