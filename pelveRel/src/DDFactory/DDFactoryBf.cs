/*
 * Each public factory method passes a nested class name to Create, and a BfDeployment value when
 * the class is not in the default Bf group. Create turns that value into the outer type name and
 * asks ClassFabricator for an instance with throwOnError false. If the type cannot be resolved,
 * the call comes back null and Create throws an EntryPointNotFoundException instead. Callers only
 * ever see the interface, and the concrete type is named only by a string, so a renamed or moved
 * nested class shows up only when its factory method runs.
 */
using priteTor;

namespace pelveRel.DDFactory
{

    /// <summary>
    /// Static factories for the Bf business classes; each call resolves a nested type in the
    /// pelveRel assembly by name through reflection.
    /// </summary>
    public static class DDFactoryBf
    {
        #region private Methods
        /// <summary>
        /// The enum names are not used as type names. The switch in Create maps each value to a
        /// string, so a new value also needs a case there.
        /// </summary>
        private enum BfDeployment
        {
            /// <summary>
            /// Create falls back to this value when a factory passes no deployment.
            /// </summary>
            Bf,
            BfAbw,
            BfBasis,
            BfBelKalk,
            Bfedi,
            BfEk,
            Wiedervorlage,
            DsInfo
        }

        /// <summary>
        /// Builds "pelveRel.{deployment}+{path}" and creates it with no constructor arguments.
        /// Lookup is case-insensitive, so the mixed casing of "BfBelkalk" and "bfEk" still
        /// resolves.
        /// </summary>
        private static T Create<T>(string path, BfDeployment bf = BfDeployment.Bf) where T : class
        {
            #region select deployment
            // Stays null only for an enum value that has no case here, which makes the type name
            // start with "pelveRel.+".
            string deployment = null;
            switch (bf)
            {
                case BfDeployment.Bf:
                    deployment = "Bf";
                    break;
                case BfDeployment.BfAbw:
                    deployment = "BfAbw";
                    break;
                case BfDeployment.BfBasis:
                    deployment = "BfBasis";
                    break;
                case BfDeployment.BfBelKalk:
                    deployment = "BfBelkalk";
                    break;
                case BfDeployment.Bfedi:
                    deployment = "Bfedi";
                    break;
                case BfDeployment.BfEk:
                    deployment = "bfEk";
                    break;
                case BfDeployment.Wiedervorlage:
                    deployment = "Wiedervorlage";
                    break;
                case BfDeployment.DsInfo:
                    deployment = "DsInfo";
                    break;
            }
            #endregion

            T q;
            // The plus sign is reflection's separator between an outer type and a nested type. For
            // example, CreateEk_VkTerminInfoClass builds "pelveRel.bfEk+Ek_VkTerminInfo". Because
            // throwOnError is false, a missing type comes back as null and lands in the check
            // below rather than throwing inside GetType.
            if ((q = ClassFabricator.CreateClass<T>($"pelveRel.{deployment}+{path}", false)) == null)
            {
                // The message names only the nested class. For "Vk_Vorbestellen" it does not say
                // that the outer class was BfAbw.
                throw new System.EntryPointNotFoundException(path + " ist nicht gueltig");
            }

            return q;
        }
        #endregion

        #region public Statics - Bf
        /// <summary>
        /// Both names are lowercase, yet they resolve whatever casing the nested class in
        /// pelveRel.Bf has, because lookup ignores case.
        /// </summary>
        public static IDDfKennwort CreatefKennwortClass() => Create<IDDfKennwort>("fkennwort");
        public static IDDkennwortfunc CreateKennwortfuncClass() => Create<IDDkennwortfunc>("kennwortfunc");
        #endregion

        #region public Statics - BF BfAbw
        public static IDDVk_Vorbestellen CreateVk_VorbestellenClass() => Create<IDDVk_Vorbestellen>("Vk_Vorbestellen", BfDeployment.BfAbw);
        #endregion

        #region public Statics - BF Bfedi
        public static IDDEmention_Export_Allelio CreateEmention_Export_AllelionClass() => Create<IDDEmention_Export_Allelio>("Emention_Export_Allelio", BfDeployment.Bfedi);
        #endregion

        #region public Statics - BF BfEk
        public static IDDEk_VkTerminInfo CreateEk_VkTerminInfoClass() => Create<IDDEk_VkTerminInfo>("Ek_VkTerminInfo", BfDeployment.BfEk);
        public static IDDEk_VkTerminInfo_Konsolidiert CreateEk_VkTerminInfo_KonsolidiertClass() => Create<IDDEk_VkTerminInfo_Konsolidiert>("Ek_VkTerminInfo_Konsolidiert", BfDeployment.BfEk);
        #endregion

        #region public Statics - Bf
        public static IDDDatei_Anzeigen CreateDatei_AnzeigenClass() => Create<IDDDatei_Anzeigen>("Datei_Anzeigen");
        #endregion

        #region public Statics - Bf
        public static IDDTrackingSendung CreateTrackingSendungClass() => Create<IDDTrackingSendung>("TrackingSendung");
        #endregion

        #region public Statics - Bf
        public static IDDWaeh_KursText CreateWaeh_KursTextClass() => Create<IDDWaeh_KursText>("Waeh_KursText");
        #endregion

        #region public Statics - BF Wiedervorlage
        public static IDDGeburt_Loeschen CreateGeburt_LoeschenClass() => Create<IDDGeburt_Loeschen>("Geburt_Loeschen", BfDeployment.Wiedervorlage);
        public static IDDWvor_Loeschen CreateWvor_LoeschenClass() => Create<IDDWvor_Loeschen>("Wvor_Loeschen", BfDeployment.Wiedervorlage);
        #endregion

        #region public Statics - BF Wiedervorlage
        /// <summary>
        /// The nested name passed here is "WiedervorlagenWorker", while the returned interface is
        /// IDDInitWiedervorlagenWorker.
        /// </summary>
        public static IDDInitWiedervorlagenWorker CreateInitWiedervorlagenWorker() => Create<IDDInitWiedervorlagenWorker>("WiedervorlagenWorker", BfDeployment.Wiedervorlage);
        #endregion

        #region public Statics - Bf
        public static IDDGet_Termin CreateGet_TerminClass() => Create<IDDGet_Termin>("Get_Termin");
        #endregion

        #region public Statics - BF BfAbw
        public static IDDLagerPruefen CreateLagerPruefenClass() => Create<IDDLagerPruefen>("LagerPruefen", BfDeployment.BfAbw);
        #endregion

        #region public Statics - BfInfo
        /// <summary>
        /// The region is labelled BfInfo, but both calls resolve under DsInfo, as
        /// "pelveRel.DsInfo+InitItab" and "pelveRel.DsInfo+Evaluation".
        /// </summary>
        public static IDDCreateItab CreateItabClass() => Create<IDDCreateItab>("InitItab", BfDeployment.DsInfo);
        public static IDDEvaluation CreateEvaluationClass() => Create<IDDEvaluation>("Evaluation", BfDeployment.DsInfo);
        #endregion

        #region public Statics - Bf
        public static IDDKassenPruefung Createkassenpruefung() => Create<IDDKassenPruefung>("KassenPruefung");
        #endregion
    }
}
