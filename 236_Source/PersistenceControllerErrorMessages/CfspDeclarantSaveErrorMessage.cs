/*
 * Turns a save failure whose message says the primary CFSP declarant flag is already assigned into
 * a user alert naming the account that holds it. The caller must set PersistenceController first.
 * AlertMessage is filled only when CanProvideMessageForException returns true.
 */
using System;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Client.Crm.PersistenceControllerErrorMessages
{
    public class CfspDeclarantSaveErrorMessage : ISaveErrorMessage
    {
        #region Properties
        public IPersistenceController PersistenceController { get; set; }
        public IAlertMessage AlertMessage { get; set; }
        #endregion

        #region Methods
        public bool CanProvideMessageForException(Exception exceptionMessage)
        {
            // string.Contains is an ordinal, case-sensitive match, so this exact text must appear
            // somewhere in the message, and the exception must be non-null.
            if (exceptionMessage.Message.Contains(
                "IsPrimaryCfspDeclarant already assigned"))
            {
                // Takes the first account returned, so the query is expected to yield at least
                // one.
                var account =
                    PersistenceController.FetchEntities<Account>(
                        AccountQueries.GetPrimaryCfspDeclarantAccount(),
                        QueryStrategy.DataSourceOnly)[0];
                AlertMessage = new AlertMessage
                                 {
                                     MessageText =
                                         String.Format(
                                             Resources.ExistingPrimaryCfspDeclarantErrorMessage
                                             , account.Name)
                                 };
                return true;
            }
            return false;
        }
        #endregion
    }
}
