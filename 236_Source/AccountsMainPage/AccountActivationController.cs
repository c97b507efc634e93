/*
 * Activates or deactivates a single account after asking the user to confirm. The constructor
 * creates a private persistence controller. Each call imports the given account into it and
 * refetches it from that controller's cache by AccountID. If the account is already in the
 * requested state, the call stops with an alert; otherwise it sets the flag and saves.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Crm.AccountsMainPage
{
    public class AccountActivationController : IAccountActivationController
    {
        public IMessageBoxService MessageBoxService { get; private set; }

        public IPersistenceControllerService PersistenceControllerService { get; private set; }

        /// <summary>
        /// Created once in the constructor and shared by both public methods.
        /// </summary>
        private IPersistenceController PersistenceController { get; set; }

        #region Constructors

        public AccountActivationController(IMessageBoxService messageBoxService,
            IPersistenceControllerService persistenceControllerService)
        {
            MessageBoxService = messageBoxService;
            PersistenceControllerService = persistenceControllerService;

            PersistenceController = PersistenceControllerService.CreatePersistenceController();
        }
        #endregion Constructors

        #region Public Methods

        #region IAccountActivationController Members

        public void DeactivateAccount(Account account)
        {
            var entitiesToImport = new[] {account};
            PersistenceController.ImportEntities(entitiesToImport);

            // Need to do this again to ensure the IsAcitve property will be correct
            var keyList = new PrimaryKeyList(new PrimaryKey(typeof (Account), account.AccountID));
            // Index 0 relies on the import above having placed the account where FetchTheEntities
            // can find it, since that fetch reads the cache only.
            var accountEntity = FetchTheEntities(keyList)[0];

            // An account that is already inactive gets an alert and no prompt.
            if (!accountEntity.IsActive)
            {
                MessageBoxService.Alert(Resources.DeactivateAccountCaption, Resources.AccountAlreadyDisabledMessage);
                return;
            }

            var result = MessageBoxService.PromptQuestion(Resources.DeactivateAccountCaption,
                string.Format(Resources.PromptUserToDeactivateMessage,
                    accountEntity.Name), null);
            // Only an explicit No stops here; any other answer goes on to change and save the
            // account.
            if (result == PromptQuestionResult.No)
            {
                return;
            }

            // The flag is set on the instance fetched from this controller, and SaveChanges then
            // persists it.
            accountEntity.SetActive(false);
            PersistenceController.SaveChanges();
        }

        /// <summary>
        /// Mirrors DeactivateAccount, with the state check, messages and flag reversed.
        /// </summary>
        public void ActivateAccount(Account account)
        {
            var entitiesToImport = new[] {account};
            PersistenceController.ImportEntities(entitiesToImport);

            // Need to do this again to ensure the IsAcitve property will be correct
            var keyList = new PrimaryKeyList(new PrimaryKey(typeof (Account), account.AccountID));
            var accountEntity = FetchTheEntities(keyList)[0];

            if (accountEntity.IsActive)
            {
                MessageBoxService.Alert(Resources.ActivateAccountCaption, Resources.AccountAlreadyEnabledMessage);
                return;
            }

            var result = MessageBoxService.PromptQuestion(Resources.ActivateAccountCaption,
                string.Format(Resources.PromptUserToActivateMessage,
                    accountEntity.Name), null);
            if (result == PromptQuestionResult.No)
            {
                return;
            }

            accountEntity.SetActive(true);
            PersistenceController.SaveChanges();
        }

        #endregion IAccountActivationController Members

        #endregion Public Methods

        #region Helper Methods

        /// <summary>
        /// Fetches with QueryStrategy.CacheOnly, which is why both public methods import the
        /// account before calling this.
        /// </summary>
        private IList<Account> FetchTheEntities(PrimaryKeyList keyList)
        {
            var account = PersistenceController.
                FetchEntities<Account>(keyList, QueryStrategy.CacheOnly);

            return account;
        }

        #endregion Helper Methods
    }
}
