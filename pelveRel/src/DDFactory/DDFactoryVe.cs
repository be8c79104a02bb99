using garraTro.Enums.Mention;
using priteTor;

namespace pelveRel.DDFactory
{
    /// <summary>
    /// The preset group is passed as the only constructor argument of DDveService.
    /// </summary>
    public static class DDFactoryVe
    {
        /// <summary>
        /// Create die Vorbereitungsklasse DDVe für die Voreinstellungen
        /// </summary>
        /// <param name="gruppe"></param>
        /// <returns></returns>
        public static IDDVe CreateVe(VoreinstellungGruppe gruppe, bool throwOnError = true) => ClassFabricator.CreateClass<IDDVe>("pelveRel.Voreinstellungen.DDveService", throwOnError, gruppe);
    }
}
