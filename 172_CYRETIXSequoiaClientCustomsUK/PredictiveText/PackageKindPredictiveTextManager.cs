/*
 * Sets up the named predictive-text provider for a two-character package kind field. Rather than a
 * fixed query, it gives the provider the PredictiveTextQueries.PackageKindQuery method as a
 * delegate from string to IEntityQuery, together with the PackageKindDataRow code column and the
 * length. Two callbacks check text against the package-kind masks, and the configured provider
 * goes back to the caller. TearDown releases it.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.PredictiveText
{
    public class PackageKindPredictiveTextManager
    {
        #region Dependency Injection injections

        public IUnityContainer Container { get; private set; }

        #endregion

        #region public members

        public IPredictiveTextProvider PackageKindPredictiveTextProvider { get; private set; }

        public string PackageKindValidatingMask { get; private set; }

        public string PackageKindInteractiveMask { get; private set; }

        public int MaxLength { get; private set; }

        #endregion

        #region constructors

        public PackageKindPredictiveTextManager(IUnityContainer container)
        {
            Container = container;

            // Each manager resolves its provider by its own registration name.
            PackageKindPredictiveTextProvider = Container.Resolve<IPredictiveTextProvider>("predictiveText://packagesAndMarks/kind");
        }

        #endregion

        #region public methods

        public void SetupPackageKindPredictiveText(IPersistenceController persistenceController, Action<IPredictiveTextProvider> registrationCallback)
        {
            // The length and masks are fixed here, before the provider is configured and before
            // the callbacks can read them.
            MaxLength = 2;
            PackageKindInteractiveMask = "^[A-Z0-9]{0,2}$";
            PackageKindValidatingMask = @"^[A-Z0-9]{2}$";

            // The delegate lets the provider ask for a query for a given string, where the other
            // managers pass a single built query.
            PackageKindPredictiveTextProvider.SetupForPredictiveText(persistenceController, PackageKindDataRow.CodeEntityColumn.ColumnName,
                                                                      MaxLength, new Func<string, IEntityQuery>(PredictiveTextQueries.PackageKindQuery));
            
            // The callbacks attached here read the PackageKind masks.
            PackageKindPredictiveTextProvider.SetInteractiveMaskingCallback(PreviousDocumentTypeInteractiveMaskingCallback);
            PackageKindPredictiveTextProvider.SetValidatingCallback(PreviousDocumentTypeValidatingCallback);

            // Invoked only after the callbacks are set.
            registrationCallback.Invoke(PackageKindPredictiveTextProvider);
        }

        private bool PreviousDocumentTypeValidatingCallback(string arg)
        {
            // With no mask set, the text is accepted. Otherwise it must be exactly two upper-case
            // letters or digits: "CT" passes and "C" or "ct" fails.
            if (string.IsNullOrEmpty(PackageKindValidatingMask)) return true;
            return new RegexFunctions().TestValid(PackageKindValidatingMask, arg);
        }

        private bool PreviousDocumentTypeInteractiveMaskingCallback(string arg)
        {
            // While typing, 0 to 2 such characters pass, including the empty string.
            if (string.IsNullOrEmpty(PackageKindInteractiveMask)) return true;
            return new RegexFunctions().TestValid(PackageKindInteractiveMask, arg);
        }

        public void TearDown()
        {
            // Delegates cleanup when the provider was resolved.
            if (PackageKindPredictiveTextProvider != null)
            {
                PackageKindPredictiveTextProvider.TearDown();
            }
        }

        #endregion
    }
}
