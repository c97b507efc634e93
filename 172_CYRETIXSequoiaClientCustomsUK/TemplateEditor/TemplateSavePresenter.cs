/*
 * Opens the template save dialog and resolves the account the user types or picks. Each
 * ShowSaveDialog builds a new TemplateSaveDialog that holds this presenter, then shows it modally.
 * GetAccount looks for an exact live account by short code or EORI, and falls back to the lookup
 * dialog. LookupAccountCommand also opens that lookup. PersistenceController must be set before
 * any account query or lookup runs.
 */
#region

using System.Collections.Generic;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

using FensaFen.Common.EntityModel;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor
{
	public class TemplateSavePresenter: ITemplateSavePresenter
	{
		#region Fields (2) 

		/// <summary>
		/// Created by SetBindingSource on each ShowSaveDialog. GetAccount and the lookup methods
		/// write to it, so they depend on ShowSaveDialog having run.
		/// </summary>
		private ITemplateSaveDialog m_Dialog;
		private Account      m_Account;

		#endregion Fields 

		#region Constructors (1) 

		public TemplateSavePresenter(
			ILookupDialogService lookupDialogService,
			IDelegateCommandFactory delegateCommandFactory)
		{
			LookupDialogService  = lookupDialogService;
			DelegateCommandFactory = delegateCommandFactory;

			// The command must exist before a dialog is constructed, because the dialog's
			// Presenter setter binds it.
			CreateCommands();
		}

		#endregion Constructors 

		#region Properties (4) 

		protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }

		public ICommand LookupAccountCommand { get; set; }

		protected ILookupDialogService LookupDialogService { get; set; }

		public IPersistenceController PersistenceController { get; set; }

		#endregion Properties 

		#region Methods (6) 

		// Public Methods (2) 

		public void GetAccount( string accountName )
		{
			var query = AccountQueries.GetLiveAccountsByMatchingShortCodeOrEori( accountName );

			IList<Account> accounts = PersistenceController.FetchEntities<Account>(query);

			// Zero or several matches both open the lookup prefilled with the text. For example,
			// "AB" matching two accounts shows the lookup filtered by "AB".
			if ( accounts.Count != 1 )
			{
				PerformAccountLookup( accountName );
				return;
			}

			m_Dialog.SetAccount( accounts[0] );
		}

		public TemplateSaveDialogResult ShowSaveDialog(
			string name,
			Account account,
			string description,
			TemplateType templateType)
		{
			m_Account = account;
			// Builds a new dialog for this call and gives it the account before ShowDialog sets
			// the same account again.
			SetBindingSource( m_Account );
			return m_Dialog.ShowDialog(name, description, account, templateType);
		}


		// Private Methods (4) 

		private void CreateCommands()
		{
			LookupAccountCommand = DelegateCommandFactory.CreateDelegateCommand<object>( LookupAccountCommandHandler );
		}


		private void LookupAccountCommandHandler( object obj )
		{
			// A non-string parameter gives an empty filter, so the lookup opens unfiltered.
			string initilFilter = obj is string ? obj.ToString() : string.Empty;

			PerformAccountLookup( initilFilter );
		}

		private void PerformAccountLookup( string initialFilter )
		{
			Account lookupAccount = LookupDialogService.Lookup<Account>(
				null,
				new Dictionary<string, object>
				{
					{"Title", Resources.LookupAccountTitle},
					{"Description", Resources.LookupAccountDescription},
					{"PersistenceController", PersistenceController},
					{"RdbQuery", AccountQueries.GetAllActiveAccountsQuery()},
					{"LookupText", initialFilter},
					{
						"FilterColumns",
						new[]
						{
							EntityPropertyDescriptors.Account.ShortCode.Name,
							EntityPropertyDescriptors.Account.Name_.Name,
							EntityPropertyDescriptors.Account.Eori.Name
						}
					}
				});


			// A cancelled or empty lookup leaves the dialog's current account unchanged.
			if ( lookupAccount.IsBusinessObjectNull() )
			{
				return;
			}

			m_Dialog.SetAccount( lookupAccount );
		}


		private void SetBindingSource(Account account)
		{
			m_Dialog = new TemplateSaveDialog(this);
			m_Dialog.SetAccount(account);
		}

		#endregion Methods 
	}
}
