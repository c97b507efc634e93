/*
 * Sets up the named predictive-text provider for a three-character tax type field, picking an
 * import or an export query from the isImport argument. Both queries are delegates from string to
 * IEntityQuery, which are handed to the provider along with the TaxTypeDataRow code column and the
 * length. Callbacks test text against the two masks, and the configured provider is returned
 * through the registration callback. The import or export choice is fixed at setup time, so
 * switching it requires running setup again. TearDown releases the provider.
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
    public class TaxTypePredictiveTextManager
    {
         #region Dependency Injection injections

        public IUnityContainer Container { get; private set; }

        #endregion

        #region public members

        public IPredictiveTextProvider TaxTypePreferenceCodePredictiveTextProvider { get; private set; }

        public string TaxTypeValidatingMask { get; private set; }

        public string TaxTypeInteractiveMask { get; private set; }

        public int MaxLength { get; private set; }

        #endregion

        #region constructors

        public TaxTypePredictiveTextManager(IUnityContainer container)
        {
            Container = container;

            // Resolves the provider registered under this name; the call fails if no such
            // registration exists.
            TaxTypePreferenceCodePredictiveTextProvider = Container.Resolve<IPredictiveTextProvider>("predictiveText://taxLines/type");
        }

        #endregion

        #region public methods

        public void SetupTaxTypePredictiveText(IPersistenceController persistenceController, bool isImport,
                                                Action<IPredictiveTextProvider> registrationCallback)
        {
            // Length and masks are set first so that the provider and the callbacks see their
            // final values.
            MaxLength = 3;
            TaxTypeInteractiveMask = "^[A-Z0-9]{0,3}$";
            TaxTypeValidatingMask = @"^[A-Z0-9]{3}$";

            // true selects ImportTaxTypeQuery and false selects ExportTaxTypeQuery. Only the
            // chosen delegate reaches the provider.
            Func<string, IEntityQuery> query = isImport ? new Func<string, IEntityQuery>(PredictiveTextQueries.ImportTaxTypeQuery) :
                                                            new Func<string, IEntityQuery>(PredictiveTextQueries.ExportTaxTypeQuery);

            TaxTypePreferenceCodePredictiveTextProvider.SetupForPredictiveText(persistenceController, TaxTypeDataRow.CodeEntityColumn.ColumnName,
                                                                          MaxLength, query);

            TaxTypePreferenceCodePredictiveTextProvider.SetInteractiveMaskingCallback(TaxTypeInteractiveMaskingCallback);
            TaxTypePreferenceCodePredictiveTextProvider.SetValidatingCallback(TaxTypeValidatingCallback);

            // Invoked after both callbacks are attached.
            registrationCallback.Invoke(TaxTypePreferenceCodePredictiveTextProvider);
        }

        private bool TaxTypeValidatingCallback(string arg)
        {
            // With no mask the text passes. Otherwise exactly three upper-case letters or digits
            // are required, so "A00" passes and "a00" or "A0" does not.
            if (string.IsNullOrEmpty(TaxTypeValidatingMask)) return true;
            return new RegexFunctions().TestValid(TaxTypeValidatingMask, arg);
        }

        private bool TaxTypeInteractiveMaskingCallback(string arg)
        {
            // While typing, zero to three such characters are accepted.
            if (string.IsNullOrEmpty(TaxTypeInteractiveMask)) return true;
            return new RegexFunctions().TestValid(TaxTypeInteractiveMask, arg);
        }

        public void TearDown()
        {
            if (TaxTypePreferenceCodePredictiveTextProvider != null)
            {
                // Calls the provider's TearDown only when a provider is present.
                TaxTypePreferenceCodePredictiveTextProvider.TearDown();
            }
        }

        #endregion
    }
}
