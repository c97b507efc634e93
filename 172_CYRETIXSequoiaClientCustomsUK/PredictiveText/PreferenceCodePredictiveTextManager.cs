/*
 * Configures the named predictive-text provider for a three-digit preference code field. It fixes
 * the length and digit-only masks, builds its query from
 * PreferenceCodeQueries.PreferenceCodeLookupQuery, points the provider at the
 * PreferenceCodeDataRow code column, and attaches callbacks that test text against the masks. It
 * then passes the provider to the caller's registration callback, and TearDown releases the
 * provider.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.PredictiveText
{
    public class PreferenceCodePredictiveTextManager
    {
        #region Dependency Injection injections

        public IUnityContainer Container { get; private set; }

        #endregion

        #region public members

        public IPredictiveTextProvider PreferenceCodePredictiveTextProvider { get; private set; }

        public string PreferenceCodeValidatingMask { get; private set; }

        public string PreferenceCodeInteractiveMask { get; private set; }

        public int MaxLength { get; private set; }

        #endregion

        #region constructors

        public PreferenceCodePredictiveTextManager(IUnityContainer container)
        {
            Container = container;

            // Resolving fails if nothing is registered under this name.
            PreferenceCodePredictiveTextProvider = Container.Resolve<IPredictiveTextProvider>("predictiveText://preferenceCode");
        }

        #endregion

        #region public methods

        public void SetupPreferenceCodePredictiveText(IPersistenceController persistenceController, Action<IPredictiveTextProvider> registrationCallback)
        {
            // Only digits are allowed here, unlike the letter-and-digit masks of the other
            // managers.
            MaxLength = 3;
            PreferenceCodeInteractiveMask = "^[0-9]{0,3}$";
            PreferenceCodeValidatingMask = @"^[0-9]{3}$";
            // The query is built once here and handed to the provider together with the column and
            // length.
            PreferenceCodePredictiveTextProvider.SetupForPredictiveText(persistenceController, PreferenceCodeDataRow.CodeEntityColumn.ColumnName,
                                                       MaxLength, PreferenceCodeQueries.PreferenceCodeLookupQuery());
            PreferenceCodePredictiveTextProvider.SetInteractiveMaskingCallback(PreferenceCodeInteractiveMaskingCallback);
            PreferenceCodePredictiveTextProvider.SetValidatingCallback(PreferenceCodeValidatingCallback);

            // Runs last, so the caller gets the provider with both callbacks attached.
            registrationCallback.Invoke(PreferenceCodePredictiveTextProvider);
        }

        private bool PreferenceCodeValidatingCallback(string arg)
        {
            // No mask means no restriction. Otherwise "100" validates, while "10" and "1A0" do
            // not.
            if (string.IsNullOrEmpty(PreferenceCodeValidatingMask)) return true;
            return new RegexFunctions().TestValid(PreferenceCodeValidatingMask, arg);
        }

        private bool PreferenceCodeInteractiveMaskingCallback(string arg)
        {
            // While typing, zero to three digits are accepted, so "1" or "" passes.
            if (string.IsNullOrEmpty(PreferenceCodeInteractiveMask)) return true;
            return new RegexFunctions().TestValid(PreferenceCodeInteractiveMask, arg);
        }

        public void TearDown()
        {
            // Cleanup is passed on only when a provider exists.
            if (PreferenceCodePredictiveTextProvider != null)
            {
                PreferenceCodePredictiveTextProvider.TearDown();
            }
        }

        #endregion
    }
}
