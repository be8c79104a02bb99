/*
 * Each public method passes a lowercase nested name to Create. Create resolves
 * pelveRel.SerienVerw+name ignoring case, so "get_match" finds the nested class whatever its
 * casing.
 */
using System;
using System.Reflection;

namespace pelveRel.DDFactory
{
    /// <summary>
    /// Creates nested classes of pelveRel.SerienVerw by name with their parameterless constructors.
    /// </summary>
    public static class DDFactorySerienVerw
    {
        #region	Find Methoden
        public static IDDPruefen_Sesernr CreatePruefen_SesernrClass() => Create<IDDPruefen_Sesernr>("pruefen_sesernr");
        public static IDDPruefen_Ob_Im_Lager CreatePruefen_Ob_Im_LagerClass() => Create<IDDPruefen_Ob_Im_Lager>("pruefen_ob_im_lager");
        public static IDDGet_Match CreateGet_MatchClass() => Create<IDDGet_Match>("get_match");
        public static IDDEgbest_Loeschen CreateEgbest_LoeschenClass() => Create<IDDEgbest_Loeschen>("egbest_loeschen");
        public static IDDAel_Modi CreateAel_ModiClass() => Create<IDDAel_Modi>("ael_modi");
        #endregion

        private static T Create<T>(string cKlass)
            where T : class
        {
            Type t;
            // This lookup loads pelveRel directly instead of using ClassFabricator, and passes
            // throwOnError true, so a missing type surfaces as GetType's own exception.
            if ((t = Assembly.Load("pelveRel").GetType($"pelveRel.SerienVerw+{cKlass}", true, true)) == null)
            {
                throw new EntryPointNotFoundException(" ist nicht gueltig");
            }
            // Only the parameterless constructor is used. The cast throws InvalidCastException if
            // the resolved class does not implement T.
            var oBusinessLogik = (T)Activator.CreateInstance(t);
            return oBusinessLogik;
        }
    }
}
