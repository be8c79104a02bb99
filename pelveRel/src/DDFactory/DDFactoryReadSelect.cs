/*
 * Resolves view select classes as DDRV plus the form name, and analytics classes as DDR plus the
 * name. A missing type returns null.
 */
using priteTor;

namespace pelveRel.DDFactory
{
    public static class DDFactoryReadSelect
    {
        #region Methods

        public static IDDReadSelect CreateReadSelect(string formName) => ClassFabricator.CreateClass<IDDReadSelect>($"pelveRel.DorteRex.DDRForView.DDRV{formName}");
        public static IDDReadAnalytics CreateAnalytic(string anlyticName) => ClassFabricator.CreateClass<IDDReadAnalytics>($"pelveRel.DorteRex.DDRForView.DDRForAnalyticsView.DDR{anlyticName}");
        #endregion
    }
}
