/*
 * Shows the CRM documents of one account as a grid page inside the account screen, and lets the
 * user create, open and delete them. The constructor builds the commands first and then the grid,
 * because the grid's menu items and double-click action take the command objects that exist at
 * that moment. SetAccount stores the account once and starts a background fetch. When the fetch
 * completes, the grid is bound to the account's document collection, or an error panel with a
 * retry action is shown. Create and open go through a modal editor that is resolved fresh for each
 * use, and delete removes the document from the account after a confirmation prompt.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Composite.Regions;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using System.Windows.Forms;
using CYRETIX.Common;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common.Validation;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmAccountDocumentList
{
    public class AccountSpecificCrmDocumentListPresenter : IAccountPagePresenter, IBaseAsynchronousDataViewPresenter
    {
        #region fields

        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IAccountSpecificCrmDocumentListView m_View;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region properties

        /// <summary>
        /// Assigned from outside this class, and it must be set before SetAccount. The background
        /// fetch queries through it, and the same controller is handed to the editor so that edits
        /// land in the same unit of work.
        /// </summary>
        public IPersistenceController PersistenceController { get; set; }

        public int Position
        {
            get { return 700; }
        }


        public string GroupName
        {
            get { return Resources.ChiefMenuGroupName; }
        }

        public int GroupOrder
        {
            get { return 10; }
        }

        public string Name
        {
            get { return Resources.AccountSpecificCrmDocumentListPresenterNodeName; }
        }


        public Control View
        {
            get { return m_View as Control; }
        }

        /// <summary>
        /// Set only by the first SetAccount call. Every later call returns early and does not
        /// replace it.
        /// </summary>
        public Account AccountToManage { get; private set; }

        protected IUnityContainer Container { get; set; }

        protected IMessageBoxService MessageBoxService { get; set; }

        protected IRegionManager RegionManager { get; set; }

        protected IToolbarGridPresenter<CrmDocument> ListPresenter { get; private set; }

        public ICommand NewCrmDocumentCommand { get; private set; }

        public ICommand OpenCrmDocumentCommand { get; private set; }

        public ICommand DeleteCrmDocumentCommand { get; private set; }

        public ICommand OpenCrmDocumentDoubleClickCommand { get; private set; }

        public ICommand RetryCommand { get; private set; }

        /// <summary>
        /// Always false. This page keeps no pending changes of its own.
        /// </summary>
        public bool IsDirty { get { return false; } }

        #endregion

        #region constructor

        public AccountSpecificCrmDocumentListPresenter(IUnityContainer container,
            IMessageBoxService messageBoxService,
            IRegionManager regionManager,
            IAccountSpecificCrmDocumentListView view,
            IDelegateCommandFactory commandFactory)
        {
            m_CommandFactory = commandFactory;
            Container = container;
            MessageBoxService = messageBoxService;
            RegionManager = regionManager;
            m_View = view;
            m_View.SetPresenter(this);
            // Must run before LoadListControl, which reads these command properties while building
            // the menu and the double-click action. In the reverse order those would be wired to
            // null.
            SetupCommands();
            LoadListControl("grid://accountSpecificCrmDocumentList");
        }

        #endregion

        #region public

        /// <summary>
        /// Only the first account is accepted, so repeated calls never start a second fetch or
        /// rebind the grid to a different account.
        /// </summary>
        public void SetAccount(Account accountRecordToDisplay)
        {
            if (AccountToManage != null)
                return;
            AccountToManage = accountRecordToDisplay;
            FetchDataAsync();
        }
        #endregion

        #region private / internal

        private void FetchDataAsync()
        {
            // Also protects the retry path if no account has been set yet.
            if (AccountToManage == null)
                return;

            // The first delegate runs the query on the worker: every CrmDocument whose AccountID
            // equals this account's ID. The second delegate handles completion.
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                    PersistenceController.FetchEntities
                            <CrmDocument>(new RdbQuery(typeof(CrmDocument), EntityPropertyDescriptors.CrmDocument.AccountID.Name, FensaFen.Persistence.EntityQueryOp.EQ, ((AccountDataRow)AccountToManage).AccountID)),
                    (obj, e) =>
                    {
                        try
                        {
                            // An exception thrown during the fetch arrives here as e.Error rather
                            // than being thrown, so it is routed to the same error display as a
                            // binding failure.
                            if (e.Error != null)
                            {
                                HandleErrors(e.Error);
                                return;
                            }
                            // The grid binds to the account's own CrmDocuments collection, not to
                            // the value the fetch returns. Later adds and removes on the account
                            // therefore show up in this same list.
                            ListPresenter.DataSource = new BindingSource(((AccountDataRow)AccountToManage).CrmDocuments, string.Empty);
                            m_View.IsBusy = false;

                        }
                        catch (Exception exception)
                        {
                            HandleErrors(exception);
                        }
                    });
            // The busy indicator is raised before the worker starts and is cleared only on the
            // successful path above.
            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        private void HandleErrors(Exception exception)
        {
            // Logs the account's short code with the exception so that the failing account can be
            // identified, then offers a retry.
            Logger.Error(x => x.Message("An unexpected exception occured when setting up Crm Documents, Short Code: [{0}]", AccountToManage.ShortCode).Exception(exception));

            // A new retry command replaces any earlier one each time an error is shown. The view's
            // "Retry" action runs FetchDataAsync again.
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            m_View.ShowError("04885", "Fetching Produced Documents",
                             "An unexpected error occured when fetching Crm Documents. If this problem persists, please contact the CYRETIX Helpdesk.", "Retry");
        }

        private void RetryCommandHandler(object obj)
        {
            FetchDataAsync();
        }

        private void LoadListControl(string gridBuilderName)
        {
            ListPresenter = Container.Resolve
                <IToolbarGridPresenter<CrmDocument>>();

            ListPresenter.BuildGrid(gridBuilderName);
            
            // The sort values 10, 20 and 30 set the menu order: New, Open, Delete.
            ListPresenter.AddContextMenuItem(Resources.AccountSpecificCrmDocumentListPresenterNewButtonCaption,
                    Resources.declarationAddImage, 10, NewCrmDocumentCommand);

            ListPresenter.AddContextMenuItem(Resources.AccountSpecificCrmDocumentListPresenterOpenButtonCaption,
                    Resources.declarationOpenImage, 20, OpenCrmDocumentCommand);

            ListPresenter.AddContextMenuItem(Resources.AccountSpecificCrmDocumentListPresenterDeleteButtonCaption,
                    Resources.declarationDeleteImage, 30, DeleteCrmDocumentCommand);

            // Double-click uses its own command because the grid passes a typed CrmDocument list
            // here, rather than the object list the menu commands receive.
            ListPresenter.DoubleClickCommand = OpenCrmDocumentDoubleClickCommand;

            m_View.SetView(ListPresenter.View);
        }

        private void SetupCommands()
        {
            NewCrmDocumentCommand = m_CommandFactory.CreateDelegateCommand<object>(NewCrmDocumentCommandHandler,  "action://declaration/uk/createCrmDocuments");

            OpenCrmDocumentCommand = m_CommandFactory.CreateDelegateCommand<IList<object>>(OpenCrmDocumentCommandHandler,  "action://declaration/uk/openCrmDocuments");
            DeleteCrmDocumentCommand = m_CommandFactory.CreateDelegateCommand<IList<object>>(DeleteCrmDocumentCommandHandler,  "action://declaration/uk/deleteCrmDocuments");
            OpenCrmDocumentDoubleClickCommand = m_CommandFactory.CreateDelegateCommand
                                                         <IList<CrmDocument>>(OpenCrmDocumentDoubleClickCommandHandler,
                                                                                    "action://declaration/uk/openCrmDocuments");
        }


        private void OpenCrmDocumentDoubleClickCommandHandler(IList<CrmDocument> documents)
        {
            // Acts only when exactly one row is selected; zero or several rows do nothing.
            if (documents != null && documents.Count == 1)
                OpenCrmDocumentInEditor(documents[0]);
        }

        private void OpenCrmDocumentCommandHandler(IList<object> selectedRecords)
        {
            if (selectedRecords != null && selectedRecords.Count == 1)
                OpenCrmDocumentInEditor(selectedRecords[0] as CrmDocument);
        }

        private void OpenCrmDocumentInEditor(CrmDocument document)
        {
            if (document == null)
                return;

            // A new editor presenter is resolved for each open. HostClosed is called on it as soon
            // as the modal dialog returns.
            var presenter = Container.Resolve<IProducedDocumentEditorPresenter>();

            // The modal edit is bracketed by BeginDataUpdate and EndDataUpdate on the grid
            // presenter, and the two calls are kept in pairs.
            ListPresenter.BeginDataUpdate();
            presenter.ModifyRecordInModalDialog(document, PersistenceController);
            presenter.HostClosed();
            ListPresenter.EndDataUpdate();
       }

        private void DeleteCrmDocumentCommandHandler(IList<object> selectedRecords)
        {
            // Only a single selected row that is a CrmDocument can be deleted. Any other selection
            // returns without prompting.
            if (selectedRecords == null || selectedRecords.Count != 1 || !(selectedRecords[0] is CrmDocument))
                return;

            // Removal happens on the account in memory. Nothing in this class writes it to
            // storage.
            if (MessageBoxService.PromptDelete(Resources.AccountSpecificCrmDocumentListPresenterDeletePrompt) == PromptDeleteResult.Yes)
                AccountToManage.RemoveCrmDocument(selectedRecords[0] as CrmDocument);
        }

        private void NewCrmDocumentCommandHandler(object obj)
        {
            // The editor adds the new document to AccountToManage itself and removes it again if
            // the dialog is cancelled. Because the grid is bound to that collection, no rebinding
            // is needed here.
            var presenter = Container.Resolve<IProducedDocumentEditorPresenter>();

            ListPresenter.BeginDataUpdate();
            presenter.CreateRecordInModalDialog(AccountToManage, PersistenceController);
            ListPresenter.EndDataUpdate();
        }

        #endregion

        #region completefp

        public void HostClosed()
        {
            // If no account was ever set, this also skips closing the grid presenter.
            if (AccountToManage == null)
                return;

            if (ListPresenter != null)
                ListPresenter.HostClosed();
        }

        /// <summary>
        /// Yields no validation failures in any case, so the page never blocks a save.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanSave()
        {
            if(AccountToManage == null)
                yield break;
        }

        /// <summary>
        /// Returns true whether or not an account is set. This page has nothing of its own to
        /// write.
        /// </summary>
        public bool Save()
        {
            if (AccountToManage == null)
                return true;
            return true;
        }

        #endregion
    }
}
