/*
 * Shows an account's contacts as one page of an account editor: a toolbar grid with context-menu
 * commands, filled by a background load. Add and edit open a modal contact editor inside a
 * persistence checkpoint that is cleared on OK and rolled back otherwise. Each confirmed add,
 * edit, delete or primary change sets a flag, and Save then publishes a message that invalidates
 * the account-contact lookup cache. PersistenceController must be assigned before SetAccount,
 * since the load and every editor dialog use it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client.PublicationService;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
	public class ContactListPresenter : IAccountPagePresenter, IContactListPresenter, IBaseAsynchronousDataViewPresenter
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private readonly IDelegateCommandFactory m_CommandFactoryFactory;
		private readonly IContactListView m_View;

		private IPublisherServiceClient m_PublisherService;
		private readonly IXmlSerialization m_XmlSerialization;
		/// <summary>
		/// Set to true by any confirmed add, edit, delete or primary change; Save reads it to
		/// decide whether to publish a cache invalidation.
		/// </summary>
		private bool m_ContactListModified;

		#region "Properties"

		public Account Account { get; set; }

		public IPersistenceController PersistenceController { get; set; }

		public int Position
		{
			get { return 20; }
		}

		public int GroupOrder
		{
			get { return 0; }
		}

		public string GroupName
		{
			get { return Resources.AccountGroupName; }
		}

		public string Name
		{
			get { return Resources.ContactNodeName; }
		}

		public System.Windows.Forms.Control View
		{
			// The view is cast through object, so an IContactListView that is not a WinForms
			// Control throws InvalidCastException here.
			get { return (System.Windows.Forms.Control)(object)m_View; }
		}

		/* Data grid related objects */
		public IToolbarGridPresenter<Contact> ListPresenter { get; private set; }

		#endregion

		#region "Injected dependencies"

		public IUnityContainer Container { get; private set; }
		protected IEventAggregator EventAggregator { get; set; }
		protected IModalDialogService ModalDialogService { get; set; }
		protected IMessageBoxService MessageBoxService { get; set; }
		#endregion

		#region "Commands"

		public ICommand OpenContactCommand { get; private set; }
		public ICommand DoubleClickCommand { get; private set; }
		public ICommand AddContactCommand { get; private set; }
		public ICommand DeleteContactCommand { get; private set; }
		public ICommand PrintContactCommand { get; private set; }
		public ICommand SetAsPrimaryCommand { get; private set; }

		public ICommand RetryCommand { get; private set; }

		#endregion

		#region "Constructor"

		/// <summary>
		/// CreateCommands must run before LoadListControl, because the context-menu items and the
		/// grid's double-click are wired to the command properties; in the other order they would
		/// receive null.
		/// </summary>
		public ContactListPresenter(IUnityContainer container, IEventAggregator eventAggregator, IModalDialogService modalDialogService, IMessageBoxService messageBoxService, IDelegateCommandFactory commandFactory, IContactListView view, IXmlSerialization xmlSerialization)
		{
			Container = container;
			EventAggregator = eventAggregator;
			ModalDialogService = modalDialogService;
			MessageBoxService = messageBoxService;
			m_CommandFactoryFactory = commandFactory;
			m_View = view;
			m_XmlSerialization = xmlSerialization;

			m_View.SetPresenter(this);

			CreateCommands();

			LoadListControl(GridBuilderNames.ContactsListGridBuilderName);

		}

		private void CreateCommands()
		{
			// Open and double-click share one action path, while add, delete and set-as-primary
			// share another; print is created without one.
			OpenContactCommand = m_CommandFactoryFactory.CreateDelegateCommand<List<object>>(OpenContactCommandHandler, "action://crm/accountEditor/viewContact");
			DoubleClickCommand = m_CommandFactoryFactory.CreateDelegateCommand<List<Contact>>(DoubleClickCommandHandler, "action://crm/accountEditor/viewContact");
			AddContactCommand = m_CommandFactoryFactory.CreateDelegateCommand<object>(AddContactCommandHandler, "action://crm/accountEditor/createAmendRecord");
			DeleteContactCommand = m_CommandFactoryFactory.CreateDelegateCommand<List<object>>(DeleteContactCommandHandler, "action://crm/accountEditor/createAmendRecord");
			SetAsPrimaryCommand = m_CommandFactoryFactory.CreateDelegateCommand<List<object>>(SetAsPrimaryCommandHandler, "action://crm/accountEditor/createAmendRecord");
			PrintContactCommand = m_CommandFactoryFactory.CreateDelegateCommand<List<object>>(PrintContactCommandHandler);
		}
		#endregion

		private void PrintContactCommandHandler(List<object> obj)
		{
			MessageBoxService.AlertNotImplemented();
		}

		private void SetAsPrimaryCommandHandler(List<object> contacts)
		{
			// Only a selection of exactly one item acts; empty or multiple selections are ignored
			// without a message.
			if (contacts == null || contacts.Count != 1)
				return;

			var c = contacts[0] as Contact;
			if (BusinessObjectFunctions.IsBusinessObjectNull(c))
				return;

			// A contact that is already primary gets an alert only, and the modified flag stays
			// unchanged.
			if (c.IsPrimaryContact)
			{
				MessageBoxService.Alert(Resources.ContactSetAsPrimaryCaption, Resources.ContactAlreadyPrimaryMessage, null);
				return;
			}

			var result = MessageBoxService.PromptQuestion(Resources.ContactSetAsPrimaryCaption, Resources.ContactSetAsPrimaryPrompt, null);
			if (result == PromptQuestionResult.Yes)
			{
				Account.SetPrimaryContact(c);
				m_ContactListModified = true;
			}
		}

		private void DeleteContactCommandHandler(List<object> contacts)
		{
			if (contacts == null || contacts.Count != 1)
				return;

			var contact = contacts[0] as Contact;
			if (contact == null)
				return;

			var result = MessageBoxService.PromptDelete(Resources.DeleteContactConfirmationMessage);
			// Any answer other than Delete leaves the contact untouched and the flag unset.
			if (result == PromptDeleteResult.Delete)
			{
				contact.Delete();
				m_ContactListModified = true;
			}
		}

		private void AddContactCommandHandler(object contact)
		{
			// The checkpoint is begun before Account.AddContact, so a rollback on cancel also
			// undoes the creation of the new contact.
			PersistenceController.BeginCheckpoint();

			// need to create a new contact and then try to save it.
			var contactToAdd = Account.AddContact();
			// The dialog's out value is not used.
			object dummy;
			var presenter = Container.Resolve<IContactEditorPresenter>();
			presenter.SetBindingSource(contactToAdd, PersistenceController);
			var dialogResult = ModalDialogService.ShowDialog(presenter, out dummy);
			if (dialogResult == MessageDialogResult.OK)
			{
				PersistenceController.ClearCheckpoints();

				m_ContactListModified = true;
			}
			else
			{
				PersistenceController.RollbackCheckpoint();
			}
		}

		/// <summary>
		/// The grid's double-click supplies a typed contact list, whereas the context-menu open
		/// command receives plain objects and type-checks them.
		/// </summary>
		private void DoubleClickCommandHandler(IList<Contact> contacts)
		{
			if (contacts == null || contacts.Count != 1)
				return;

			if (contacts[0] == null)
				return;

			ShowContactEditor(contacts[0]);
		}

		private void OpenContactCommandHandler(List<object> contacts)
		{
			if (contacts == null || contacts.Count != 1)
				return;

			if (! (contacts[0] is Contact))
				return;

			ShowContactEditor(contacts[0] as Contact);
		}

		private void ShowContactEditor(Contact contact)
		{
			var presenter = Container.Resolve<IContactEditorPresenter>();
			presenter.SetBindingSource(contact, PersistenceController);
			// Edits made in the dialog fall inside this checkpoint: OK keeps them by clearing
			// checkpoints, and any other result rolls them back.
			PersistenceController.BeginCheckpoint();
			object dummy;
			var dialogResult = ModalDialogService.ShowDialog(presenter, out dummy);
			if (dialogResult == MessageDialogResult.OK)
			{
				PersistenceController.ClearCheckpoints();
				m_ContactListModified = true;
			}
			else
			{
				PersistenceController.RollbackCheckpoint();
			}
		}

		private void LoadListControl(string gridBuilderName)
		{
			ListPresenter = Container.Resolve<IToolbarGridPresenter<Contact>>();
			ListPresenter.BuildGrid(gridBuilderName);
			// The numbers 10 to 50 set the order of the five context-menu entries; the last
			// argument is true for each of them.
			ListPresenter.AddContextMenuItem(Resources.ContactListNewContextMenuCaption, Resources.crmAddImage, 10, AddContactCommand, true);
			ListPresenter.AddContextMenuItem(Resources.ContactListOpenContextMenuCaption, Resources.crmEditImage, 20, OpenContactCommand, true);
			ListPresenter.AddContextMenuItem(Resources.ContactListDeleteContextMenuCaption, Resources.crmDeleteImage, 30, DeleteContactCommand, true);
			ListPresenter.AddContextMenuItem(Resources.ContactListPrintContextMenuCaption, Resources.crmPrintImage, 40, PrintContactCommand, true);
			ListPresenter.AddContextMenuItem(Resources.ContactListSetAsPrimaryContextMenuCaption, Resources.crmSetAsPrimaryImage, 50, SetAsPrimaryCommand, true);
			ListPresenter.DoubleClickCommand = DoubleClickCommand;

			m_View.SetView(ListPresenter.View);
		}

		public void SetAccount(Account accountRecordToDisplay)
		{
			// Only the first account takes effect; later calls are ignored, even with a different
			// account.
			if(Account != null)
				return;

			Account = accountRecordToDisplay;

			SetAccountAsync();
		}

		private void SetAccountAsync()
		{
			var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
			// The worker fetches contacts whose account ID equals Account.AccountID, but the
			// completion step binds the grid to Account.Contacts rather than to the worker's
			// result.
			var bw = backgroundWorkerProvider.GetBackgroundWorker(
				(obj, e) => PersistenceController.FetchEntities<Contact>(
					new FensaFen.Persistence.Rdb.RdbQuery(
								typeof(Contact),
								EntityPropertyDescriptors.AccountNote.AccountID.Name,
								FensaFen.Persistence.EntityQueryOp.EQ,
								Account.AccountID)),
				(obj, e) =>
				{
					try
					{
						if (e.Error != null)
						{
							ErrorHandler(e.Error);
							return;
						}

						// An empty data member binds the BindingSource to the contacts list
						// itself.
						ListPresenter.DataSource = new System.Windows.Forms.BindingSource(Account.Contacts, string.Empty);
						// On the error paths IsBusy is not reset here; the view is sent to
						// ShowError instead.
						m_View.IsBusy = false;
					}
					catch (Exception ex)
					{
						ErrorHandler(ex);
					}
				}
			);

			// Busy is set before the worker starts, so the view shows it for the whole fetch.
			m_View.IsBusy = true;
			bw.RunWorkerAsync();
		}

		private void ErrorHandler(Exception ex)
		{
			Logger.Error(x => x.Message("An unexpected exception occured when setting up account account notes for account [{0}]", Account.ShortCode).Exception(ex));

			// RetryCommand stays null until the first load failure; each failure creates a new
			// command.
			RetryCommand = m_CommandFactoryFactory.CreateDelegateCommand<object>(RetryCommandHandler);

			m_View.ShowError("08791", Resources.FetchingContactsUnexpectedErrorCaption, Resources.UnecpectedErrorFetchingContactsMessage, "Retry");
		}

		private void RetryCommandHandler(object obj)
		{
			// A retry reruns the whole load for the same Account.
			SetAccountAsync();
		}

		public void HostClosed()
		{
			// The controller is disposed only if an account was ever set, because SetAccount is
			// what starts using it.
			if (Account == null)
				return;

			if (PersistenceController != null)
				PersistenceController.Dispose();
		}

		#region "IAccountPage members"

		/// <summary>
		/// Yields an empty sequence in every case, so this page never reports validation failures.
		/// </summary>
		public IEnumerable<IFailedValidationResult> CanSave()
		{
			if (Account == null)
				yield break;
		}

		public bool IsDirty
		{
			get { return false; }
		}



		/// <summary>
		/// Always returns true; the only work is publishing the cache invalidation when the contact
		/// list was modified.
		/// </summary>
		public bool Save()
		{
			if (Account == null)
				return true;

			if (m_ContactListModified)
				InvalidateLookupCache();

			return true;
		}

		private void InvalidateLookupCache()
		{
			// The message names the IAccountContactLookup type, is serialized to XML, and is
			// published synchronously to the multicast channel.
			var invalidateArgs = new InvalidateCacheArgs(typeof (IAccountContactLookup));

			var invalidateMessage = m_XmlSerialization.SerializeObjectToXml(invalidateArgs);

			PublisherService.PublishMessageSync("CrmClient", "multicast", invalidateMessage, "InvalidateLookupCache");
		}

		#endregion

		private IPublisherServiceClient PublisherService
		{
			get
			{
				// The client is created on first use and reused for later publishes.
				return m_PublisherService ??
					(m_PublisherService = new PublisherServiceClient());
			}
		}
	}
}
