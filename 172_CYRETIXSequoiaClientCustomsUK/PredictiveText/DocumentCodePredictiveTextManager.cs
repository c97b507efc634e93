/*
 * Prepares the named predictive-text provider for a four-character document code field. The caller
 * supplies the query, and this class adds the length, two regex masks, the DocumentCodeDataRow
 * code column and callbacks that test text against those masks, then returns the provider through
 * the registration callback. The callbacks read the mask properties each time they run, so
 * SetupPreferenceCodePredictiveText must come before the provider relies on them. TearDown hands
 * cleanup back to the provider.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.PredictiveText
{
    public class DocumentCodePredictiveTextManager
    {
                #region Dependency Injection injections

        public IUnityContainer Container { get; private set; }

        #endregion

        #region public members

        public IPredictiveTextProvider DocumentCodePredictiveTextProvider { get; private set; }

        public string DocumentCodeValidatingMask { get; private set; }

        public string DocumentCodeInteractiveMask { get; private set; }

        public int MaxLength { get; private set; }

        #endregion

        #region constructors

        public DocumentCodePredictiveTextManager(IUnityContainer container)
        {
            Container = container;

            // Resolution by name fails if the container has no provider registered under it.
            DocumentCodePredictiveTextProvider = Container.Resolve<IPredictiveTextProvider>("predictiveText://documentCode");
        }

        #endregion

        #region public methods

        public void SetupPreferenceCodePredictiveText(IPersistenceController persistenceController, Action<IPredictiveTextProvider> registrationCallback, RdbQuery query)
        {
            // The length of 4 goes to the provider and agrees with the {4} and {0,4} counts in the
            // masks below.
            MaxLength = 4;
            DocumentCodeInteractiveMask = "^[A-Z0-9]{0,4}$";
            DocumentCodeValidatingMask = @"^[A-Z0-9]{4}$";
            // The query is used as passed; this class does not filter it further.
            DocumentCodePredictiveTextProvider.SetupForPredictiveText(persistenceController, DocumentCodeDataRow.CodeEntityColumn.ColumnName,
                                                      MaxLength, query);
            DocumentCodePredictiveTextProvider.SetInteractiveMaskingCallback(PreferenceCodeInteractiveMaskingCallback);
            DocumentCodePredictiveTextProvider.SetValidatingCallback(PreferenceCodeValidatingCallback);

            // Called last, once query and callbacks are attached.
            registrationCallback.Invoke(DocumentCodePredictiveTextProvider);
        }

        private bool PreferenceCodeValidatingCallback(string arg)
        {
            // An empty or null mask accepts anything. Otherwise "A1B2" is accepted, while "A1B"
            // and "a1b2" fail the four-upper-case-character pattern.
            if (string.IsNullOrEmpty(DocumentCodeValidatingMask)) return true;
            return new RegexFunctions().TestValid(DocumentCodeValidatingMask, arg);
        }

        private bool PreferenceCodeInteractiveMaskingCallback(string arg)
        {
            // While typing, zero to four upper-case letters or digits are accepted, so "A1"
            // passes.
            if (string.IsNullOrEmpty(DocumentCodeInteractiveMask)) return true;
            return new RegexFunctions().TestValid(DocumentCodeInteractiveMask, arg);
        }

        public void TearDown()
        {
            // Only calls the provider's own TearDown when a provider exists.
            if (DocumentCodePredictiveTextProvider != null)
            {
                DocumentCodePredictiveTextProvider.TearDown();
            }
        }

        #endregion
    }
}
