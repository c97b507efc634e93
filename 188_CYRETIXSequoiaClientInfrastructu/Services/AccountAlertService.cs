/*
 * Looks up note alerts of one type for a set of accounts and shows them to the user.
 * CheckAndDisplayAccountNotes builds the query and fetches from the data source through a
 * persistence controller created once in the constructor. When nothing comes back it shows a "no
 * alerts" message box, but only if asked to; otherwise it binds the results to a newly resolved
 * alert form and shows it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
	public class AccountAlertService : IAccountAlertService
	{
		protected IPersistenceController PersistenceController
		{
			get;
			private set;
		}

		protected IAccountNoteAlertForm AccountAlertForm
		{
			get;
			private set;
		}

		protected IUnityContainer UnityContainer
		{
			get;
			private set;
		}

		public AccountAlertService(IUnityContainer unityContainer, IPersistenceControllerService persistenceControllerService)
		{
			UnityContainer = unityContainer;
			PersistenceController = persistenceControllerService.CreatePersistenceController();
		}

		public void CheckAndDisplayAccountNotes(IEnumerable<Account> accountsToDisplay, AccountNoteAlertType alertType, bool showMessageBox)
		{
			var query = AccountNoteAlertsViewQueries.GetAccountNotesForAccountsByType(accountsToDisplay, alertType);

			// Skips any cached copies and lets the fetched rows overwrite pending local changes,
			// so the form shows server state.
			var queryStrategy = new QueryStrategy(FetchStrategy.DataSourceOnly, MergeStrategy.OverwriteChanges);

			var accountsWithAlerts = PersistenceController.FetchEntities<AccountNoteAlertsView>(query, queryStrategy);

			if (accountsWithAlerts.Count == 0)
			{
				if (showMessageBox)
				{
					UnityContainer.SafeResolve<IMessageBoxService>().Alert(Resources.AccountAlertMessageBoxCaption, Resources.NoAlertsMessage);
				}
			}
			else
			{
				// Each call that finds alerts resolves a new form and replaces the one held in
				// AccountAlertForm; Show returns without waiting for the form to close.
				AccountAlertForm = UnityContainer.SafeResolve<IAccountNoteAlertForm>();
				AccountAlertForm.SetBindingSource(new BindingSource(accountsWithAlerts, string.Empty));
				AccountAlertForm.Show();
			}
		}
	}
}
