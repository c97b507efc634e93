/*
 * Recognises a save error stating the primary declarant flag is already assigned and builds an
 * alert naming the account that currently holds it. It follows the same steps as the CFSP
 * declarant and movement principal handlers: substring test, query, formatted resource message,
 * then true. Any other exception returns false.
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
    public class PrimaryDeclarantSaveErrorMessage : ISaveErrorMessage
    {
        #region Properties
        public IPersistenceController PersistenceController { get; set; }
        public IAlertMessage AlertMessage { get; set; }
        #endregion

        #region Methods
        public bool CanProvideMessageForException(Exception exceptionMessage)
        {
            // A case-sensitive ordinal substring match; the exception and its message must be
            // non-null.
            if (exceptionMessage.Message.Contains(
                "IsPrimaryDeclarant already assigned"))
            {
                // The first returned account is the one named in the alert, so the query must
                // return at least one row.
                var accounts =
                    PersistenceController.FetchEntities<Account>(
                        AccountQueries.GetPrimaryDeclarantAccount(),
                        QueryStrategy.DataSourceOnly);
                AlertMessage = new AlertMessage
                                 {
                                     MessageText =
                                         String.Format(
                                             Resources.ExistingPrimaryDeclarantErrorMessage
                                             , accounts[0].Name)
                                 };
                return true;
            }
            return false;
        }
        #endregion
    }
}
