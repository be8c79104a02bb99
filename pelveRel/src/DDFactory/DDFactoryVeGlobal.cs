using garraTro.Enums.Mention;
using priteTor;

namespace pelveRel.DDFactory
{
    /// <summary>
    /// Both overloads create DDVeGlobService, once with the preset group as a constructor argument
    /// and once without.
    /// </summary>
    public static class DDFactoryVeGlobal
    {
        /// <summary>
        /// Create die Vorbereitungsklasse DDVe für die Voreinstellungen
        /// </summary>
        /// <param name="gruppe"></param>
        /// <returns></returns>
        public static IDDVe CreateVe(VoreinstellungGruppe gruppe, bool throwOnError = true) => ClassFabricator.CreateClass<IDDVe>("pelveRel.Voreinstellungen.DDVeGlobService", throwOnError, gruppe);
        /// <summary>
        /// Create die Vorbereitungsklasse DDVe für die Voreinstellungen
        /// </summary>
        /// <returns></returns>
        public static IDDVeGlobal CreateVe(bool throwOnError = true) => ClassFabricator.CreateClass<IDDVeGlobal>("pelveRel.Voreinstellungen.DDVeGlobService", throwOnError);
    }
}
