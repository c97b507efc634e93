/*
 * Runs the CRM accounts main page: a split view with a live-updating account grid on one side and
 * a summary pane on the other, both fed by one binding source. Initialize starts the live list
 * manager with a query built from the navigation node's parameters, and the manager's success and
 * failure events are handed to the view to swap between the grid and an error view. Context menu
 * and double-click commands load the selected Account by primary key through a persistence
 * controller, then open, delete or deactivate it and publish events. HostClosed unhooks the
 * manager's events and disposes the manager and the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common.Winforms;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Crm.Events;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Service.Contracts;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.Client.Crm.AccountsMainPage
{
    internal class AccountsMainPagePresenter : IAccountsMainPagePresenter, INotifyWindowClosed
    {
        /// <summary>
        /// True from the first reported update failure until the next successful update. It stops
        /// repeated error views and tells the success path to put the grid back.
        /// </summary>
        private bool m_InError;
        private string m_NavigationParameter;
        /// <summary>
        /// Created in the constructor and set to null by HostClosed.
        /// </summary>
        private ILiveListBindingSourceManager<ICrmListItem, CrmListViewObject> m_LiveListListManager;
        /// <summary>
        /// Created lazily by the PublisherService property.
        /// </summary>
        private IPublisherServiceClient m_PublisherService;
        private readonly IXmlSerialization m_XmlSerialization;

        public ISplitViewControl<IAccountsMainPagePresenter> View { get; private set; }
        public IGridPresenter<CrmListViewObject> ListPresenter { get; private set; }
        public ICommand DoubleClickCommand { get; private set; }
        public ICommand OpenAccountCommand { get; private set; }
        public ICommand DeleteCrmAccountCommand { get; private set; }
        public ICommand DeactivateCrmAccountCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }
        public IAccountsSummaryPresenter SummaryPresenter { get; private set; }
        protected IUnityContainer Container { get; set; }
        protected ILoggerFacade Logger { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IPersistenceController PersistenceController { get; private set; }

        IPublisherServiceClient PublisherService
        {
            // Creates the client on first use and reuses it afterwards; only InvalidateLookupCache
            // reads it.
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }

        public AccountsMainPagePresenter(ISplitViewControl<IAccountsMainPagePresenter> view,
                                 IAccountsSummaryPresenter summaryPresenter,
                                 IGridPresenter<CrmListViewObject> listPresenter,
                                 IPersistenceControllerService persistenceControllerService,
                                 IEventAggregator eventAggregator,
                                 IUnityContainer container,
                                 IMessageBoxService messageBoxService,
                                 IXmlSerialization xmlSerialization, IBindingSourceManagerFactory bindingSourceManagerFactory,
                                 ILiveListBindingSourceManagerBehaviour<ICrmListItem, CrmListViewObject> liveListBindingManagerBehaviour)
        {
            EventAggregator = eventAggregator;
            MessageBoxService = messageBoxService;
            Container = container;
            m_XmlSerialization = xmlSerialization;

            // Every entity fetch, save and reject in the command handlers goes through this
            // controller, which HostClosed disposes.
            PersistenceController = persistenceControllerService.CreatePersistenceController();

            // Must run before the grid is given DoubleClickCommand and before
            // AddContextMenuItemsToList, since both read command properties that are null until
            // this call.
            CreateCommands();

            View = view;
            View.Presenter = this;
            View.ParentModule = "module://crm";

            View.Title = Resources.ModuleName;
            View.Text = Resources.ModuleName;

            ListPresenter = listPresenter;

            ListPresenter.DoubleClickCommand = DoubleClickCommand;
            SummaryPresenter = summaryPresenter;

            // Pane 1 holds the grid; DisplayError replaces it with an error view and
            // DoOnListUpdatedSuccesfully puts the grid back.
            View.SetView1(ListPresenter.View);
            View.SetView2(SummaryPresenter.View);

            ListPresenter.BuildGrid(GridBuilderNames.AccountsListGridBuilderName);

            // Both events are unsubscribed again in HostClosed.
            m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<ICrmListItem, CrmListViewObject>(View);
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;

            m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);

            // The grid and the summary share one BindingSource, so both show the list the manager
            // keeps updated.
            ListPresenter.DataSource = m_LiveListListManager.BindingSource;
            SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;

            AddContextMenuItemsToList();
        }

        void OnListListUpdateFailed(object sender, Exception ex)
        {
            // Only the first failure builds an error view; later failures are ignored until a
            // successful update clears the flag.
            if (m_InError) return;
            m_InError = true;

            // The failure may be raised off the UI thread, so showing the error is queued onto the
            // view.
            View.SafeInvokeAsync(x => DisplayError(ex));
        }

        void DisplayError(Exception error)
        {
            // A new error view is resolved for each failure that gets past the flag check.
            IErrorView item = Container.Resolve<IErrorView>();

            item.ActivityName = Resources.FailureActivityName;
            item.ErrorCode = "08791";
            item.ButtonText = Resources.RetryButtonText;

            item.ErrorMessage = error.Message;
            // Retry calls Refresh on the manager; the next successful update then restores the
            // grid.
            item.RetryCommand = RetryCommand;
            View.SetView1(item);
        }

        void OnListListUpdatedSuccesfully(object arg1, EventArgs arg2)
        {
            View.SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        void DoOnListUpdatedSuccesfully(ISynchronizeInvoke obj)
        {
            // Returns from the error view to the grid and re-arms failure reporting.
            if (m_InError)
            {
                View.SetView1(ListPresenter.View);
                m_InError = false;
            }

            // Clears the busy state that Initialize set, once the first list arrives.
            if (ListPresenter.IsBusy)
            {
                ListPresenter.IsBusy = false;
            }
        }

        /// <summary>
        /// Virtual, so subclasses can change the menu. Both items use the same value 10, and
        /// DeleteCrmAccountCommand is not added here.
        /// </summary>
        protected virtual void AddContextMenuItemsToList()
        {
            ListPresenter.AddContextMenuItem(Resources.MainListOpenMenuCaption,
                                             Resources.crmEditImage, 10, OpenAccountCommand);
            ListPresenter.AddContextMenuItem(Resources.MainListDeactivateMenuCaption,
                                             Resources.crmDeactivateImage, 10, DeactivateCrmAccountCommand);
        }

        public void Initialize(INavigationFolderNode args)
        {
            // The grid stays busy until a successful update clears it.
            ListPresenter.IsBusy = true;
            View.Title = args.Caption;
            View.Text = args.Caption;
            m_NavigationParameter = args.Parameters;
            // The manager calls the lambda with its list source and passes the query and the
            // polling flag straight through to GetCrmList.
            m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter), (listSource, query, isPollingQuery) => listSource.GetCrmList(query, isPollingQuery));
        }

        protected virtual void CreateCommands()
        {
            var factory = Container.Resolve<IDelegateCommandFactory>();
            // DoubleClickCommand and OpenAccountCommand share the same action identifier but take
            // different parameter types.
            DoubleClickCommand = factory.CreateDelegateCommand<IEnumerable<CrmListViewObject>>(DoubleClickCommandHandler, "action://crm/mainList/amendAccount");
            OpenAccountCommand = factory.CreateDelegateCommand<List<object>>(OpenAccountCommandHandler, "action://crm/mainList/amendAccount");
            // Retry is created without an action identifier.
            RetryCommand = factory.CreateDelegateCommand<List<object>>(RetryCommandHandler);
            DeleteCrmAccountCommand = factory.CreateDelegateCommand<object>(DeleteAccountCommandHandler, "action://crm/accountEditor/deleteAccount");
            DeactivateCrmAccountCommand = factory.CreateDelegateCommand<object>(DeactivateAccountCommandHandler, "action://crm/accountEditor/deactivateAccount");
        }

        private void RetryCommandHandler(object args)
        {
            m_LiveListListManager.Refresh();
        }

        private void OpenAccountCommandHandler(List<object> accounts)
        {
            // Only a selection of exactly one row opens an account; no rows or several rows do
            // nothing.
            if ((accounts == null) || (accounts.Count != 1))
                return;
            var rowItem = accounts[0] as CrmListViewObject;
            var account = GetAccountEntity(rowItem);
            if (account != null)
                EventAggregator.GetEvent<OpenCrmAccountEvent>().Publish(account);
        }

        private CYRETIX.Sequoia.BusinessObjectModel.Account GetAccountEntity(CrmListViewObject crmListItem)
        {
            // Builds a single-key query from the row's AccountId.
            var query = new PrimaryKeyList(new PrimaryKey(typeof(CYRETIX.Sequoia.BusinessObjectModel.Account), crmListItem.AccountId));
            // Takes the first entity returned for that key.
            var account = PersistenceController.FetchEntities<CYRETIX.Sequoia.BusinessObjectModel.Account>(query)[0];
            return account;
        }

        private void DeleteAccountCommandHandler(object obj)
        {
            var accountsList = obj as IEnumerable<object>;
            // A null argument, a non-enumerable argument or an empty selection does nothing.
            if ((accountsList == null) || (!accountsList.Any()))
            {
                return;
            }
            // A selection of more than one account is refused with an alert and nothing is
            // deleted.
            if (accountsList.Count() > 1)
            {
                MessageBoxService.Alert(Resources.UnableToDeactivateMultipleAccountsCaption, Resources.UnableToDeactivateMultipleAccountsMessage, Resources.UnableToDeactivateMultipleAccountsText);
                return;
            }
            var delete = MessageBoxService.PromptDelete(Resources.DeleteAccountPrompt);
            // Any answer other than DontDelete goes ahead with the delete.
            if (delete != PromptDeleteResult.DontDelete)
            {
                var crmListItem = accountsList.FirstOrDefault() as CrmListViewObject;
                var account = GetAccountEntity(crmListItem);
                account.Delete();
                PersistenceController.SaveChanges();
                // Publishes the deleted entity only after SaveChanges has returned.
                EventAggregator.GetEvent<ObjectDeletedEvent<CYRETIX.Sequoia.BusinessObjectModel.Account>>().Publish(account);
            }
        }

        private void DeactivateAccountCommandHandler(object obj)
        {
            var accountsList = obj as IEnumerable<object>;
            if ((accountsList == null) || (!accountsList.Any()))
            {
                return;
            }
            if (accountsList.Count() > 1)
            {
                MessageBoxService.Alert(Resources.DeactivateAccountCaption, Resources.UnableToDeactivateMultipleAccountsMessage, Resources.UnableToDeactivateMultipleAccountsText);
                return;
            }
            var crmListItem = accountsList.FirstOrDefault() as CrmListViewObject;
            var account = GetAccountEntity(crmListItem);
            // An account that is already inactive gets an alert and no prompt.
            if (!account.IsActive)
            {
                MessageBoxService.Alert(Resources.DeactivateAccountCaption, Resources.AccountAlreadyDisabledMessage, null);
                return;
            }
            // The account name is formatted into the confirmation message.
            var deactivate = MessageBoxService.PromptQuestion(Resources.DeactivateAccountCaption, string.Format(Resources.PromptUserToDeactivateMessage, account.Name), null);
            // Only an explicit No cancels; any other result deactivates.
            if (deactivate == PromptQuestionResult.No)
            {
                return;
            }
            // Discards pending changes in the shared controller first, so the following
            // SaveChanges stores only the deactivation.
            PersistenceController.RejectChanges();
            account.SetActive(false);
            PersistenceController.SaveChanges();
            // A deactivation is announced with the same ObjectDeletedEvent used for deletes.
            EventAggregator.GetEvent<ObjectDeletedEvent<CYRETIX.Sequoia.BusinessObjectModel.Account>>().Publish(account);
            // Runs only after the save and the event have completed.
            InvalidateLookupCache();
        }

        private void InvalidateLookupCache()
        {
            // Names the IAccountLookup type as the cache to invalidate. The arguments are
            // serialized to XML and sent synchronously through the publisher service.
            var info = new InvalidateCacheArgs(typeof(CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IAccountLookup));
            var msgContent = m_XmlSerialization.SerializeObjectToXml(info);
            PublisherService.PublishMessageSync("CrmClient", "multicast", msgContent, "InvalidateLookupCache");
        }

        private void DoubleClickCommandHandler(IEnumerable<CrmListViewObject> accountList)
        {
            if ((accountList == null) || !accountList.Any())
            {
                return;
            }

            // With several rows selected, only the first one is opened.
            var account = GetAccountEntity(accountList.FirstOrDefault());

            EventAggregator.GetEvent<OpenCrmAccountEvent>().Publish(account);
        }

        public void HostClosed()
        {
            // The child presenters are closed before this presenter's own resources are released.
            SummaryPresenter.HostClosed();
            ListPresenter.HostClosed();

            if (m_LiveListListManager != null)
            {
                // Unhooks the handlers before disposing, so the manager keeps no reference back to
                // this presenter.
                m_LiveListListManager.ListUpdatedSuccesfully -= OnListListUpdatedSuccesfully;
                m_LiveListListManager.ListUpdateFailed -= OnListListUpdateFailed;
                m_LiveListListManager.Dispose();
                m_LiveListListManager = null;
            }
            // Because each resource is nulled after disposal, a second HostClosed call skips
            // disposing the manager and the controller again.
            if (PersistenceController != null)
            {
                PersistenceController.Dispose();
                PersistenceController = null;
            }
        }
    }
}
