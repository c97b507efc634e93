// Written for the build: the predictive text manager that NctsPreviousDocumentTypeRepositoryHandler resolves and sets up
// (no file of the first commit declares it); made after 172's PackageKindPredictiveTextManager, over the provider that
// NctsModule registers as "predictiveText://nctsPreviousDocumentType".
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.PredictiveText
{
    /// <summary>
    /// Wraps the predictive text provider for previous document type codes. Construct it, call
    /// SetupPreviousDocumentTypePredictiveText once to configure and hand over the provider, and
    /// call TearDown when finished.
    /// </summary>
    public class NctsPreviousDocumentTypePredictiveTextManager
    {
        public IUnityContainer Container { get; private set; }

        public IPredictiveTextProvider PreviousDocumentTypePredictiveTextProvider { get; private set; }

        public string PreviousDocumentTypeValidatingMask { get; private set; }

        public string PreviousDocumentTypeInteractiveMask { get; private set; }

        public int MaxLength { get; private set; }

        public NctsPreviousDocumentTypePredictiveTextManager(IUnityContainer container)
        {
            Container = container;
            // The provider is resolved by its registered name when the manager is constructed. If
            // the container has no such registration, resolution fails inside the constructor.
            PreviousDocumentTypePredictiveTextProvider = Container.Resolve<IPredictiveTextProvider>(ModuleConstants.PredictiveTextProviderNctsPreviousDocumentType);
        }

        public void SetupPreviousDocumentTypePredictiveText(IPersistenceController persistenceController, Action<IPredictiveTextProvider> registrationCallback)
        {
            // These three values must be set before SetupForPredictiveText, because MaxLength is
            // passed to it. The callbacks read the masks on every call. The interactive mask
            // allows 0 to 5 uppercase letters or digits, so an empty or partial entry passes while
            // typing. The validating mask needs at least one character. For example, "" passes
            // interactive but fails validating, "AB1" passes both, and "ab" or "ABCDEF" fail both.
            MaxLength = 5;
            PreviousDocumentTypeInteractiveMask = "^[A-Z0-9]{0,5}$";
            PreviousDocumentTypeValidatingMask = "^[A-Z0-9]{1,5}$";

            // Lookups match on the code column. PreviousDocumentTypeQuery turns the typed text
            // into a StartsWith query, so "N7" finds every code beginning with N7, and results are
            // capped by the MaxLength just set.
            PreviousDocumentTypePredictiveTextProvider.SetupForPredictiveText(persistenceController, NctsPreviousDocumentTypeDataRow.CodeEntityColumn.ColumnName,
                                                                               MaxLength, new Func<string, IEntityQuery>(PreviousDocumentTypeQuery));
            PreviousDocumentTypePredictiveTextProvider.SetInteractiveMaskingCallback(PreviousDocumentTypeInteractiveMaskingCallback);
            PreviousDocumentTypePredictiveTextProvider.SetValidatingCallback(PreviousDocumentTypeValidatingCallback);

            // The callback runs only after the query and both callbacks are attached, so the
            // caller receives a fully configured provider. A null callback throws here.
            registrationCallback.Invoke(PreviousDocumentTypePredictiveTextProvider);
        }

        private static IEntityQuery PreviousDocumentTypeQuery(string matchText)
        {
            return new EntityQuery(typeof(NctsPreviousDocumentType), NctsPreviousDocumentTypeDataRow.CodeEntityColumn, EntityQueryOp.StartsWith, matchText);
        }

        private bool PreviousDocumentTypeValidatingCallback(string arg)
        {
            // An empty or unset mask accepts any text.
            if (string.IsNullOrEmpty(PreviousDocumentTypeValidatingMask)) return true;
            return new RegexFunctions().TestValid(PreviousDocumentTypeValidatingMask, arg);
        }

        private bool PreviousDocumentTypeInteractiveMaskingCallback(string arg)
        {
            if (string.IsNullOrEmpty(PreviousDocumentTypeInteractiveMask)) return true;
            return new RegexFunctions().TestValid(PreviousDocumentTypeInteractiveMask, arg);
        }

        public void TearDown()
        {
            // Only the provider is torn down; the masks and MaxLength stay on the manager.
            if (PreviousDocumentTypePredictiveTextProvider != null)
            {
                PreviousDocumentTypePredictiveTextProvider.TearDown();
            }
        }
    }
}
