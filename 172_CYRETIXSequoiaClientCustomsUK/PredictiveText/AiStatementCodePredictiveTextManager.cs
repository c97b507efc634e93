/*
 * Configures a named predictive-text provider for a five-character code field. It fixes the length
 * and two regex masks, points the provider at the code column of AIStatementCodeDataRow using a
 * query the caller supplies, attaches the mask callbacks, and then hands the provider to the
 * caller. The callbacks read the mask properties on every call, so the masks take effect only once
 * SetupPreferenceCodePredictiveText has run. TearDown releases the provider.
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
    public class AiStatementCodePredictiveTextManager
    {

        #region Dependency Injection injections

        //Addition Information injection code
        public IUnityContainer Container { get; private set; }

        #endregion

        #region public members

        public IPredictiveTextProvider AiStatementCodePredictiveTextProvider { get; private set; }

        public string AiStatementCodeValidatingMask { get; private set; }

        public string AiStatementCodeInteractiveMask { get; private set; }

        public int MaxLength { get; private set; }

        #endregion

        #region constructors

        public AiStatementCodePredictiveTextManager(IUnityContainer container)
        {
            Container = container;

            // Resolves the provider registered in the container under this name, and each manager
            // asks for its own name. Resolution fails if no registration with that name exists.
            AiStatementCodePredictiveTextProvider = Container.Resolve<IPredictiveTextProvider>("predictiveText://aiStatementCode");
        }

        #endregion

        #region public methods

        public void SetupPreferenceCodePredictiveText(IPersistenceController persistenceController, Action<IPredictiveTextProvider> registrationCallback, RdbQuery query)
        {
            // Length and masks are set before the provider is configured, so the length passed on
            // and the masks the callbacks read are already in place.
            MaxLength = 5;
            AiStatementCodeInteractiveMask = "^[A-Z0-9]{0,5}$";
            AiStatementCodeValidatingMask = @"^[A-Z0-9]{5}$";
            AiStatementCodePredictiveTextProvider.SetupForPredictiveText(persistenceController, AIStatementCodeDataRow.CodeEntityColumn.ColumnName,
                                                      MaxLength, query);
            AiStatementCodePredictiveTextProvider.SetInteractiveMaskingCallback(PreferenceCodeInteractiveMaskingCallback);
            AiStatementCodePredictiveTextProvider.SetValidatingCallback(PreferenceCodeValidatingCallback);

            // Invoked last, so the receiver gets a provider whose query and callbacks are already
            // attached.
            registrationCallback.Invoke(AiStatementCodePredictiveTextProvider);
        }

        private bool PreferenceCodeValidatingCallback(string arg)
        {
            // A null or empty mask puts no limit on the text; otherwise the mask and text go to
            // RegexFunctions.TestValid. The validating pattern needs exactly five upper-case
            // letters or digits, so "AB12C" fits but "AB12" and "ab12c" do not.
            if (string.IsNullOrEmpty(AiStatementCodeValidatingMask)) return true;
            return new RegexFunctions().TestValid(AiStatementCodeValidatingMask, arg);
        }

        private bool PreferenceCodeInteractiveMaskingCallback(string arg)
        {
            // The interactive pattern allows zero to five such characters, so partial entries such
            // as "" or "AB1" pass while typing.
            if (string.IsNullOrEmpty(AiStatementCodeInteractiveMask)) return true;
            return new RegexFunctions().TestValid(AiStatementCodeInteractiveMask, arg);
        }

        public void TearDown()
        {
            // Cleanup is left to the provider whenever one was resolved.
            if (AiStatementCodePredictiveTextProvider != null)
            {
                AiStatementCodePredictiveTextProvider.TearDown();
            }
        }

        #endregion
    }
}
