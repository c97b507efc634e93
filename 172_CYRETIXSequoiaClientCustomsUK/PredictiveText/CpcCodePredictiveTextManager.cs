/*
 * Configures the predictive-text provider for a seven-character customs procedure code field. It
 * builds its own lookup query from the IsImportCpc and C88EntryType flags, keeps the persistence
 * controller it is given, attaches the mask callbacks and then passes the provider to the caller.
 * The flags are read only once, inside SetupCpcCodePredictiveText, so they must be set before that
 * call. Changing them afterwards leaves the query already given to the provider unchanged.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.PredictiveText
{
    public class CpcCodePredictiveTextManager
    {
        #region Dependency Injection injections

        public IUnityContainer Container { get; private set; }

        #endregion

        #region public members

        public IPredictiveTextProvider CpcCodePredictiveTextProvider { get; private set; }

        public string CpcCodeValidatingMask { get; private set; }

        public string CpcCodeInteractiveMask { get; private set; }

        public int MaxLength { get; private set; }

        /// <summary>
        /// Read only while the query is built during setup, together with C88EntryType.
        /// </summary>
        public bool IsImportCpc { get; set; }

        public IPersistenceController PersistenceController { get; private set; }

        public bool C88EntryType { get; set; }

        #endregion

        #region constructors

        public CpcCodePredictiveTextManager(IUnityContainer container)
        {
            Container = container;

            // Uses its own named registration, separate from the other code managers.
            CpcCodePredictiveTextProvider = Container.Resolve<IPredictiveTextProvider>("predictiveText://cpcCode");
        }

        #endregion

        #region public methods

        public void SetupCpcCodePredictiveText(IPersistenceController persistenceController, Action<IPredictiveTextProvider> registrationCallback)
        {
            MaxLength = 7;
            CpcCodeInteractiveMask = "^[A-Za-z0-9]{0,7}$";
            // These masks accept upper and lower case. The interactive one allows 0 to 7 letters
            // or digits and the validating one exactly 7, so "40000aB" validates while "4000" only
            // passes during typing.
            CpcCodeValidatingMask = @"^[A-Za-z0-9]{7}$";

            PersistenceController = persistenceController;

            // The query is evaluated here, once, from the flag values at this moment.
            CpcCodePredictiveTextProvider.SetupForPredictiveText(persistenceController, CpcDataRow.CodeEntityColumn.ColumnName,
                                                       MaxLength, CustomsProcedureCodeQueries.GetCpcCodeByEntryType(C88EntryType, IsImportCpc));


            CpcCodePredictiveTextProvider.SetInteractiveMaskingCallback(CpcCodeInteractiveMaskingCallback);
            CpcCodePredictiveTextProvider.SetValidatingCallback(CpcCodeValidatingCallback);

            // Runs after the callbacks are attached, so the caller receives a fully configured
            // provider.
            registrationCallback.Invoke(CpcCodePredictiveTextProvider);
        }

        public void TearDown()
        {
            // Cleanup is passed to the provider when one is present.
            if (CpcCodePredictiveTextProvider != null)
            {
                CpcCodePredictiveTextProvider.TearDown();
            }
        }
        #endregion
        #region private Methods

        private bool CpcCodeValidatingCallback(string arg)
        {
            // With no mask any text passes; otherwise the result comes from
            // RegexFunctions.TestValid against the seven-character pattern.
            if (string.IsNullOrEmpty(CpcCodeValidatingMask)) return true;
            return new RegexFunctions().TestValid(CpcCodeValidatingMask, arg);
        }

        private bool CpcCodeInteractiveMaskingCallback(string arg)
        {
            // Same rule with the 0-to-7 pattern, which also accepts the empty string.
            if (string.IsNullOrEmpty(CpcCodeInteractiveMask)) return true;
            return new RegexFunctions().TestValid(CpcCodeInteractiveMask, arg);
        }
        #endregion
    }
}
