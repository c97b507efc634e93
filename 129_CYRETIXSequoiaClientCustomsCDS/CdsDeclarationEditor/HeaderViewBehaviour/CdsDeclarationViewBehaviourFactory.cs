/*
 * Maps an internal declaration type code to an ordered set of view behaviours for the declaration
 * header view, resolving each behaviour from a Unity container. The constructor fills a dictionary
 * once, keyed by code, with lists of delegates rather than built objects. GetBehaviours reads the
 * code from the lookup it is given, runs every delegate for that code against the container
 * supplied at construction, and returns the results in the order they were registered. A code with
 * no entry is logged as a warning and yields an empty list. How long the resolved objects live
 * depends on how the container registers their types.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.HeaderViewBehaviour
{
    using System.Collections.Generic;
    using System.Linq;
    using Behaviours;
    using Common.Domain.Entities.Lookup;
    using Contracts;
    using Microsoft.Practices.Unity;
    using CYRETIX.Common.Logging;

    /// <summary>
    /// Holds no per-call state: after construction the dictionary is only read, so repeated
    /// GetBehaviours calls for the same code run the same delegates in the same order against the
    /// same container.
    /// </summary>
    public class CdsDeclarationViewBehaviourFactory : ICdsDeclarationViewBehaviourFactory
    {
        /// <summary>
        /// Kept for later rather than used during construction, because the delegates in the
        /// dictionary are only invoked inside GetBehaviours and need this container then.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// Each code maps to a list of factory delegates, not instances, so every lookup resolves
        /// its behaviours again. Keys use the default string comparer, which is ordinal and
        /// case-sensitive, so "ecr" would not match the "ECR" entry. List order is kept and becomes
        /// the order of the returned behaviours.
        /// </summary>
        private readonly IDictionary<string, IList<System.Func<IUnityContainer, ICdsDeclarationViewBehaviour>>>
            m_Behaviour = new Dictionary<string, IList<System.Func<IUnityContainer, ICdsDeclarationViewBehaviour>>>();

        /// <summary>
        /// Static, so one logger is shared by every instance of the factory; it is named after the
        /// declaring type, found through reflection on the current method.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod ().DeclaringType);

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate key, so registering the same code
        /// twice would make this constructor fail. No behaviour is resolved here; only the
        /// delegates are stored.
        /// </summary>
        public CdsDeclarationViewBehaviourFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
          
            // Eight behaviours for "ECR". Among the codes starting with E, it is the only one that
            // also resolves the template behaviour, placed second after the worksheet options
            // behaviour.
            m_Behaviour.Add("ECR", new List<System.Func<IUnityContainer, ICdsDeclarationViewBehaviour>>
                                                                                {
                                                                                uc => uc.Resolve<CdsDeclarationViewShowWorksheetOptionsControlBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationTemplateCdsDeclarationViewBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetDeclarationTypeReadOnlyBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetPreviousDocumentsReadOnlyBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationHideWarehouseSiteViewBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetBadgeReadOnlyControlBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationHideArriveCdsDeclarationButtonBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewHideDeclarationRegimeControlBehaviour>(),
                                                                                });

           // "EFD" gets seven behaviours: the "ECR" list without the template behaviour, in the
           // same relative order. The "ESD" and "ESP" entries that follow use exactly this list as
           // well.
           m_Behaviour.Add("EFD", new List<System.Func<IUnityContainer, ICdsDeclarationViewBehaviour>>
                                                                                {
                                                                                uc => uc.Resolve<CdsDeclarationViewShowWorksheetOptionsControlBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetDeclarationTypeReadOnlyBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetPreviousDocumentsReadOnlyBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationHideWarehouseSiteViewBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetBadgeReadOnlyControlBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationHideArriveCdsDeclarationButtonBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewHideDeclarationRegimeControlBehaviour>(),
                                                                                });

           // Same seven behaviours, in the same order, as "EFD".
           m_Behaviour.Add("ESD", new List<System.Func<IUnityContainer, ICdsDeclarationViewBehaviour>>
                                                                                {
                                                                                uc => uc.Resolve<CdsDeclarationViewShowWorksheetOptionsControlBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetDeclarationTypeReadOnlyBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetPreviousDocumentsReadOnlyBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationHideWarehouseSiteViewBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetBadgeReadOnlyControlBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationHideArriveCdsDeclarationButtonBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewHideDeclarationRegimeControlBehaviour>(),
                                                                                });

           // Same seven behaviours, in the same order, as "EFD" and "ESD".
           m_Behaviour.Add("ESP", new List<System.Func<IUnityContainer, ICdsDeclarationViewBehaviour>>
                                                                                {
                                                                                uc => uc.Resolve<CdsDeclarationViewShowWorksheetOptionsControlBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetDeclarationTypeReadOnlyBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetPreviousDocumentsReadOnlyBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationHideWarehouseSiteViewBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetBadgeReadOnlyControlBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationHideArriveCdsDeclarationButtonBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewHideDeclarationRegimeControlBehaviour>(),
                                                                                });

           // Seven behaviours for "ICE". Unlike the E codes it starts with the declaration regime
           // behaviour, has no worksheet options or arrive-button behaviour, and ends with the ENS
           // declaration behaviour.
           m_Behaviour.Add("ICE", new List<System.Func<IUnityContainer, ICdsDeclarationViewBehaviour>>
                                                                                {
                                                                                uc => uc.Resolve<CdsDeclarationViewHideDeclarationRegimeControlBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationTemplateCdsDeclarationViewBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetDeclarationTypeReadOnlyBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetPreviousDocumentsReadOnlyBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationHideWarehouseSiteViewBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetBadgeReadOnlyControlBehaviour>(),
                                                                                uc => uc.Resolve<ShowEnsDeclarationCdsDeclarationViewBehaviour>(),
                                                                                });

           // Eight behaviours for "ICR": the "ICE" list with the prohibitions and restrictions
           // behaviour added as the second entry, so a lookup for "ICR" returns it right after the
           // regime behaviour.
           m_Behaviour.Add("ICR", new List<System.Func<IUnityContainer, ICdsDeclarationViewBehaviour>>
                                                                                {
                                                                                uc => uc.Resolve<CdsDeclarationViewHideDeclarationRegimeControlBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewProhibitionsAndRestrictionsCdsDeclarationViewBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationTemplateCdsDeclarationViewBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetDeclarationTypeReadOnlyBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetPreviousDocumentsReadOnlyBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationHideWarehouseSiteViewBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetBadgeReadOnlyControlBehaviour>(),
                                                                                uc => uc.Resolve<ShowEnsDeclarationCdsDeclarationViewBehaviour>(),
                                                                                });

           // Seven behaviours for "IFD". It omits the declaration regime and template behaviours
           // and adds the associated removals list behaviour before the ENS declaration behaviour;
           // "ISD" below uses the same list.
           m_Behaviour.Add("IFD", new List<System.Func<IUnityContainer, ICdsDeclarationViewBehaviour>>
                                                                                {
                                                                                uc => uc.Resolve<CdsDeclarationViewShowWorksheetOptionsControlBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetDeclarationTypeReadOnlyBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetPreviousDocumentsReadOnlyBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationHideWarehouseSiteViewBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetBadgeReadOnlyControlBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewShowListAssociatedRemovalsControlBehaviour>(),
                                                                                uc => uc.Resolve<ShowEnsDeclarationCdsDeclarationViewBehaviour>(),
                                                                                });

          // Same seven behaviours, in the same order, as "IFD".
          m_Behaviour.Add("ISD", new List<System.Func<IUnityContainer, ICdsDeclarationViewBehaviour>>
                                                                                {
                                                                                uc => uc.Resolve<CdsDeclarationViewShowWorksheetOptionsControlBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetDeclarationTypeReadOnlyBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetPreviousDocumentsReadOnlyBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationHideWarehouseSiteViewBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetBadgeReadOnlyControlBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewShowListAssociatedRemovalsControlBehaviour>(),
                                                                                uc => uc.Resolve<ShowEnsDeclarationCdsDeclarationViewBehaviour>(),
                                                                                });

           // Six behaviours for "SFD": the regime behaviour first, then the shared read-only and
           // hide entries, then the ENS declaration behaviour, with no worksheet options, template
           // or removals behaviour.
           m_Behaviour.Add("SFD", new List<System.Func<IUnityContainer, ICdsDeclarationViewBehaviour>>
                                                                                {
                                                                                uc => uc.Resolve<CdsDeclarationViewHideDeclarationRegimeControlBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetDeclarationTypeReadOnlyBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetPreviousDocumentsReadOnlyBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationHideWarehouseSiteViewBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationViewSetBadgeReadOnlyControlBehaviour>(),
                                                                                uc => uc.Resolve<ShowEnsDeclarationCdsDeclarationViewBehaviour>(),
                                                                                });

           // "FSD" has only two behaviours, the copy button behaviour and the arrive-button
           // behaviour it shares with the E codes, and none of the read-only or hide behaviours
           // the other codes share.
           m_Behaviour.Add("FSD", new List<System.Func<IUnityContainer, ICdsDeclarationViewBehaviour>>
                                                                                {
                                                                                uc => uc.Resolve<HideCopyButtonsForFsdDeclarationBehaviour>(),
                                                                                uc => uc.Resolve<CdsDeclarationHideArriveCdsDeclarationButtonBehaviour>()
                                                                                });
        }

        /// <summary>
        /// Looks up the behaviours registered for the given type's code and resolves them now. A
        /// null argument throws NullReferenceException when Code is read, and a null Code throws
        /// ArgumentNullException from TryGetValue, so callers must pass a lookup with a code set.
        /// </summary>
        public  IList<ICdsDeclarationViewBehaviour> GetBehaviours(
            ICdsInternalDeclarationTypeLookup internalDeclarationType)
        {
            // Filled by TryGetValue only when the code is registered; on a miss it is left null
            // and never used.
            IList<System.Func<IUnityContainer, ICdsDeclarationViewBehaviour>> behaviour;

            // Exact, case-sensitive match on the code. No fallback or partial match exists, so a
            // code missing from the constructor's table always takes the warning path below.
            if (m_Behaviour.TryGetValue(internalDeclarationType.Code, out behaviour))
            {
                // ToList runs every delegate at once rather than lazily, so any resolution error
                // from the container surfaces here, inside this call. Each call returns a new list
                // the caller may change without touching the dictionary. For example, "SFD"
                // returns six objects, the regime behaviour first and the ENS declaration
                // behaviour last.
                return behaviour.Select(x => x(m_UnityContainer)).ToList();
            }

            // Only reached for an unregistered code. The message is built inside a lambda, and the
            // code is passed as the {0} argument, so the log entry shows which code had no entry.
            Logger.Warn(f => f.Message("No DeclarationHeaderViewBehaviour found for internal declaration type matching code: [{0}]",
                                      internalDeclarationType.Code));
            // Returns a new empty list rather than null, so callers can iterate the result without
            // a null check; the view then simply gets no extra behaviours.
            return new List<ICdsDeclarationViewBehaviour>();
        }
    }
}
