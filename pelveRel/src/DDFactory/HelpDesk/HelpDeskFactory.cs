/*
 * Creates the help desk list helper from pelveRel.HelpDesk.HelpDeskLists with no constructor
 * arguments, and throws if the type cannot be found.
 */
using priteTor;

namespace pelveRel.DDFactory.HelpDesk
{
    public static class HelpDeskFactory
    {
        /// <summary>
        /// Create die HelpDeskLists-Klasse
        /// </summary>
        /// <returns></returns>
        public static IHelpDeskLists GetHelpDeskListHelper() => ClassFabricator.CreateClass<IHelpDeskLists>("pelveRel.HelpDesk.HelpDeskLists", true);
        
    }
}
