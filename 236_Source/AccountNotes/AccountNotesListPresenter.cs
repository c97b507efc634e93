/*
 * Shows one account's notes in a grid page and provides commands to create, open and delete them.
 * The constructor attaches the view, builds the three note commands and then builds the grid,
 * whose context menu and double-click reuse those commands. SetAccount accepts only the first
 * account it receives and starts a background fetch of that account's notes. When the fetch
 * completes, the grid is bound to the account's note collection, or an error with a retry is
 * shown. Deletes and the note editor both work through the externally set PersistenceController,
 * so it must be assigned before an account is set or a command runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Crm.Editors;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.Client.Crm.AccountNotes {
	public class AccountNotesListPresenter
		: IAccountPagePresenter
		, IAccountNotesListPresenter
		, IBaseAsynchronousDataViewPresenter {
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		public IPersistenceController PersistenceController { get; set; }
		private readonly IDelegateCommandFactory m_CommandFactory;
		private readonly IAccountNoteListView m_View;

		public int Position { get { return 600; } }
		public int GroupOrder { get { return 0; } }
		public string GroupName { get { return Resources.AccountGroupName; } }
		public string Name { get { return Resources.AccountNotesListPresenterNodeName; } }
		/// <summary>
		/// The view is cast through object to Control, so the injected view implementation must
		/// derive from Control or this getter throws InvalidCastException.
		/// </summary>
		public Control View { get { return (Control)(object)m_View; } }
		public Account AccountToManage { get; private set; }
		public ICommand NewNoteCommand { get; private set; }
		public ICommand OpenNoteCommand { get; private set; }
		public ICommand DeleteNoteCommand { get; private set; }
		public ICommand RetryCommand { get; private set; }

		public IToolbarGridPresenter<AccountNote> ListPresenter { get; set; }
		protected IMessageBoxService MessageBoxService { get; set; }
		protected IUnityContainer Container { get; set; }

		/// <summary>
		/// Never reports unsaved changes, because notes are created, edited and deleted through the
		/// shared PersistenceController rather than held here until Save.
		/// </summary>
		public bool IsDirty { get { return false; } }

		public AccountNotesListPresenter(IUnityContainer container, IMessageBoxService messageBoxService, IDelegateCommandFactory commandFactory, IAccountNoteListView view) {
			m_CommandFactory = commandFactory;
			Container = container;
			MessageBoxService = messageBoxService;
			m_View = view;
			m_View.SetPresenter(this);
			// Commands must exist before LoadListControl runs, because the grid's menu items and
			// double-click action take these command instances.
			CreateCommands();
			LoadListControl(GridBuilderNames.AccountNotesGridBuilderName);
		}

		private void LoadListControl(string gridBuilderName) {
			// The grid presenter comes from the container and builds its layout from the named
			// grid builder before any menu items are added.
			ListPresenter = Container.Resolve<IToolbarGridPresenter<AccountNote>>();
			ListPresenter.BuildGrid(gridBuilderName);

			ListPresenter.AddContextMenuItem(Resources.AccountNotesListPresenterNewButtonCaption, Resources.crmAddImage, 0, NewNoteCommand);
			ListPresenter.AddContextMenuItem(Resources.AccountNotesListPresenterOpenButtonCaption, Resources.crmEditImage, 10, OpenNoteCommand);
			ListPresenter.AddContextMenuItem(Resources.AccountNotesDeleteCaption, Resources.crmDeleteImage, 20, DeleteNoteCommand);
			ListPresenter.DoubleClickCommand = OpenNoteCommand;
			// The page's view hosts the grid presenter's own control.
			m_View.SetView(ListPresenter.View);
		}

		private void CreateCommands() {
			NewNoteCommand = m_CommandFactory.CreateDelegateCommand<Object>(NewNoteCommandHandler, "action://crm/accountEditor/clientNotes/create");
			OpenNoteCommand = m_CommandFactory.CreateDelegateCommand<Object>(OpenNoteCommandHandler, "action://crm/accountEditor/clientNotes/open");
			DeleteNoteCommand = m_CommandFactory.CreateDelegateCommand<object>(DeleteNoteCommandHandler, "action://crm/accountEditor/clientNotes/delete");
		}
		private void DeleteNoteCommandHandler(object obj) {
			var selected = ListPresenter.SelectedRows;
			// With nothing selected, an alert is shown and nothing is deleted.
			if (selected.Count == 0) {
				MessageBoxService.Alert(Resources.AccountNotesDeleteCaption, Resources.AccountNotesListPresenterNoNoteSelectedMessage);
				return;
			}

			// Only a Delete answer proceeds; any other prompt result leaves the notes untouched.
			if (MessageBoxService.PromptDelete(Resources.AccountNotesListPresenterDeletePrompt) == PromptDeleteResult.Delete) {
				DoDelete(selected);
			}
		}

		/// <summary>
		/// Each note is detached from the account and collected, then all are saved in one call;
		/// for example, three selected notes give three RemoveAccountNote calls and one SaveChanges
		/// with three entities.
		/// </summary>
		private void DoDelete(IList<AccountNote> accountNotes) {
			IList<Entity> entitiesToDelete = new List<Entity>();
			for (var i = 0; i < accountNotes.Count; i++) {
				entitiesToDelete.Add(accountNotes[i]);
				AccountToManage.RemoveAccountNote(accountNotes[i]);
			}
			PersistenceController.SaveChanges(entitiesToDelete);
		}

		private void OpenNoteCommandHandler(object obj) {
			var selected = ListPresenter.SelectedRows;
			if (selected.Count == 0) {
				MessageBoxService.Alert(Resources.AccountNotesListPresenterOpenMessageCaption, Resources.AccountNotesListPresenterNoAiStatementSelectedMessage);
				return;
			}

			// Opening needs exactly one selected row; zero or several rows produce different
			// alerts.
			if (selected.Count > 1) {
				MessageBoxService.Alert(Resources.AccountNotesListPresenterOpenMessageCaption, Resources.AccountNotesListPresenterMultipleRecordsSelectedMessage);
				return;
			}

			EditSelectedNote(selected[0]);
		}
		private void EditSelectedNote(AccountNote accountNote) {
			// Grid updates are bracketed around the editor so the list is refreshed once the
			// editor call returns.
			ListPresenter.BeginDataUpdate();
			var editor = Container.Resolve<IClientNotesEditorPresenter>();
			editor.EditAccountNote(accountNote, PersistenceController);
			ListPresenter.EndDataUpdate();
		}

		private void NewNoteCommandHandler(object obj) {
			// New notes are attached to AccountToManage, so this relies on SetAccount having been
			// called.
			ListPresenter.BeginDataUpdate();
			var editor = Container.Resolve<IClientNotesEditorPresenter>();
			editor.CreateAccountNote(AccountToManage, PersistenceController);
			ListPresenter.EndDataUpdate();
		}

		public void SetAccount(Account accountRecordToDisplay) {
			// Only the first call takes effect; later calls with any account are ignored, so one
			// presenter serves a single account.
			if (AccountToManage != null)
				return;
			AccountToManage = accountRecordToDisplay;
			SetAccountAsync();
		}

		public void HostClosed() {
			// Before an account is set there is nothing to release.
			if (AccountToManage == null)
				return;
			if (ListPresenter != null)
				ListPresenter.HostClosed();
		}

		public IEnumerable<IFailedValidationResult> CanSave() {
			var account = AccountToManage;
			yield break;
		}
		public Boolean Save() {
			return true;
		}

		private void SetAccountAsync() {
			// The fetch queries AccountNote rows whose AccountID equals the managed account's ID;
			// the busy flag is raised just before the worker starts.
			var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
				(obj, e) => PersistenceController.FetchEntities<AccountNote>(
					new RdbQuery(typeof(AccountNote), EntityPropertyDescriptors.AccountNote.AccountID.Name, EntityQueryOp.EQ, AccountToManage.AccountID))
			, (obj, e) => {
				try {
					// On a fetch error a retry command is created and the error is shown with a
					// Retry option instead of binding the grid.
					if (e.Error != null) {
						RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
						m_View.ShowError("08791", "Fetching Account Note", "An unexpected error occured when fetching an Account Note. If this problem persists, please contact the CYRETIX Helpdesk.", "Retry");
						return;
					}
					// The grid binds to the account's own AccountNotes collection, with an empty
					// data member meaning the list itself.
					ListPresenter.DataSource = new BindingSource(AccountToManage.AccountNotes, string.Empty);
					m_View.IsBusy = false;
				} catch (Exception ex) {
					// A failure while binding is logged with the account's short code and reported
					// with the same error message.
					Logger.Error(x => x.Message(string.Format("An unexpected exception occured when setting up account account notes {0}", AccountToManage.ShortCode)).Exception(ex));
					m_View.ShowError("08791", "Fetching Account Note", "An unexpected error occured when fetching an Account Note. If this problem persists, please contact the CYRETIX Helpdesk.", "Retry");
				}
			});
			m_View.IsBusy = true;
			worker.RunWorkerAsync();
		}

		private void RetryCommandHandler(object obj) {
			// Retrying reruns the fetch for the current account directly, bypassing SetAccount's
			// first-account guard.
			SetAccountAsync();
		}
	}
}
