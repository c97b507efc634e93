/*
 * Shows an account's CrmAiStatement records in a toolbar grid page and lets the user add, open or
 * delete them. The constructor builds the commands and then the grid that uses them. The first
 * SetAccount call stores the account and fetches its statements on a background worker, then binds
 * the account's CrmAiStatements to the grid. New and Open resolve an editor presenter from the
 * container and show it modally with this page's persistence controller. Delete removes the
 * selected rows from the account and saves them. A failed load is logged and shown with a retry
 * that fetches again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Validation;
namespace CYRETIX.Sequoia.Client.Customs.UK.CrmAccountAiStatementList
{
    public class AccountSpecificAiStatementListPresenter : IAccountPagePresenter, IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// One logger is shared by all instances, named after this type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private IPersistenceController m_PersistenceController;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IAccountSpecificAiStatementListView m_View;

        public IPersistenceController PersistenceController
        {
            get { return m_PersistenceController; }
            // Each assignment attaches a new validation behaviour for CrmAiStatement to the
            // controller being set.
            set
            {
                m_PersistenceController = value;
                AttachBehaviours();
            }
        }

        /// <summary>
        /// Fixed ordering values this page reports through its page interface.
        /// </summary>
        public int Position { get { return 600; } }
        public int GroupOrder { get { return 10; } }

        public string GroupName
        {
            get { return Resources.ChiefMenuGroupName; }
        }

        public string Name
        {
            get { return Resources.AccountSpecificAiStatementListPresenterNodeName; }
        }

        public System.Windows.Forms.Control View
        {
            get { return m_View as System.Windows.Forms.Control; }
        }

        public Account AccountToManage { get; private set; }

        public ICommand NewAiStatementCommand { get; private set; }

        public ICommand OpenAiStatementCommand { get; private set; }

        public ICommand DeleteAiStatementCommand { get; private set; }

        public ICommand RetryCommand { get; private set; }

        protected IToolbarGridPresenter<CrmAiStatement> ListPresenter { get; set; }

        protected IMessageBoxService MessageBoxService { get; set; }

        protected IUnityContainer Container { get; set; }

        protected ILookupDialogService LookupDialogService { get; set; }

        /// <summary>
        /// Always false, so the page never reports unsaved changes of its own.
        /// </summary>
        public bool IsDirty { get { return false; } }

        public AccountSpecificAiStatementListPresenter(IUnityContainer container, IMessageBoxService messageBoxService, IAccountSpecificAiStatementListView view, IDelegateCommandFactory commandFactory)
        {
            m_CommandFactory = commandFactory;
            Container = container;
            MessageBoxService = messageBoxService;
            m_View = view;
            m_View.SetPresenter(this);

            // Must run before LoadListControl, which passes these command instances to the context
            // menu and double-click. In the reverse order they would still be null.
            CreateCommands();
            LoadListControl("grid://accountSpecificAiStatementList");
        }

        private void AttachBehaviours()
        {
            m_PersistenceController.Behaviours.Attach(new BusinessObjectValidationPersistenceBehaviour<CrmAiStatement>());
        }

        /// <summary>
        /// Builds the grid from the named grid definition. It adds New, Open and Delete menu items
        /// with orders 0, 10 and 20, and makes double-click open the selected row.
        /// </summary>
        private void LoadListControl(string gridBuilderName)
        {
            ListPresenter = Container.Resolve<IToolbarGridPresenter<CrmAiStatement>>();
            ListPresenter.BuildGrid(gridBuilderName);
            ListPresenter.AddContextMenuItem(Resources.AccountSpecificAiStatementListPresenterNewButtonCaption, Resources.declarationAddImage, 0, NewAiStatementCommand, true);
            ListPresenter.AddContextMenuItem(Resources.AccountSpecificAiStatementListPresenterOpenButtonCaption, Resources.declarationOpenImage, 10, OpenAiStatementCommand, true);
            ListPresenter.AddContextMenuItem(Resources.AccountSpecificAiStatementListPresenterDeleteCaption, Resources.declarationDeleteImage, 20, DeleteAiStatementCommand, true);
            ListPresenter.DoubleClickCommand = OpenAiStatementCommand;

            m_View.SetView(ListPresenter.View);
        }

        private void CreateCommands()
        {
            NewAiStatementCommand = m_CommandFactory.CreateDelegateCommand<object>(NewAiStatementCommandHandler, "action://declaration/uk/createCrmAiStatements");
            OpenAiStatementCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenAiStatementCommandHandler, "action://declaration/uk/openCrmAiStatements");
            DeleteAiStatementCommand = m_CommandFactory.CreateDelegateCommand<object>(DeleteAiStatementCommandHandler, "action://declaration/uk/deleteCrmAiStatements");
        }

        /// <summary>
        /// With no rows selected the user is alerted. Otherwise deletion proceeds only when the
        /// prompt returns Delete.
        /// </summary>
        private void DeleteAiStatementCommandHandler(object obj)
        {
            var aiStatementsToDelete = ListPresenter.SelectedRows;
            if (aiStatementsToDelete.Count == 0)
            {
                MessageBoxService.Alert(Resources.AccountSpecificAiStatementListPresenterDeleteMessageCaption, Resources.AccountSpecificAiStatementListPresenterNoAiStatementSelectedMessage);
                return;
            }

            if (MessageBoxService.PromptDelete(Resources.AccountSpecificAiStatementListPresenterDeletePrompt) == PromptDeleteResult.Delete)
            {
                DoDelete(aiStatementsToDelete);
            }
        }

        /// <summary>
        /// Each selected statement is added to the save list and removed from the account. Only
        /// those entities are then passed to one SaveChanges call.
        /// </summary>
        private void DoDelete(IList<CrmAiStatement> aiStatementsToDelete)
        {
            IList<FensaFen.Persistence.Entity> entitiesToSave = new List<FensaFen.Persistence.Entity>();
            for (int i = 0; i < aiStatementsToDelete.Count; i++)
            {
               entitiesToSave.Add(aiStatementsToDelete[i]);
               AccountToManage.RemoveCrmAiStatement(aiStatementsToDelete[i]);
            }
            PersistenceController.SaveChanges(entitiesToSave);
        }

        /// <summary>
        /// Opening needs exactly one selected row; zero and several rows each give their own alert.
        /// </summary>
        private void OpenAiStatementCommandHandler(object obj)
        {
            var openCrmAiStatements = ListPresenter.SelectedRows;
            if (openCrmAiStatements.Count == 0)
            {
                MessageBoxService.Alert(Resources.AccountSpecificAiStatementListPresenterOpenMessageCaption, Resources.AccountSpecificAiStatementListPresenterNoAiStatementSelectedMessage);
                return;
            }

            if (openCrmAiStatements.Count > 1)
            {
                MessageBoxService.Alert(Resources.AccountSpecificAiStatementListPresenterOpenMessageCaption, Resources.AccountSpecificAiStatementListPresenterMultipleRecordsSelectedMessage);
                return;
            }

            EditSelectedAiStatement(openCrmAiStatements[0]);
        }

        /// <summary>
        /// BeginDataUpdate and EndDataUpdate bracket the whole modal edit. The lookup dialog
        /// service is resolved once and reused by later edits and new statements. HostClosed is
        /// called on the editor after its dialog returns.
        /// </summary>
        private void EditSelectedAiStatement(CrmAiStatement crmAiStatementToEdit)
        {
            ListPresenter.BeginDataUpdate();
            var crmAiStatementEditorPresenter = Container.Resolve<IAccountSpecificAiStatementEditorPresenter>();
            if(LookupDialogService == null) LookupDialogService = Container.Resolve<ILookupDialogService>();
            crmAiStatementEditorPresenter.OpenCrmAiStatement(crmAiStatementToEdit, PersistenceController, MessageBoxService, LookupDialogService);
            crmAiStatementEditorPresenter.ShowDialog();
            crmAiStatementEditorPresenter.HostClosed();
            ListPresenter.EndDataUpdate();
        }

        /// <summary>
        /// Same flow as editing, but the editor adds a new statement to AccountToManage; HostClosed
        /// is not called on the editor here.
        /// </summary>
        private void NewAiStatementCommandHandler(object obj)
        {
            ListPresenter.BeginDataUpdate();
            var crmAiStatementEditorPresenter = Container.Resolve<IAccountSpecificAiStatementEditorPresenter>();
            if (LookupDialogService == null) LookupDialogService = Container.Resolve<ILookupDialogService>();
            crmAiStatementEditorPresenter.CreateNewCrmAiStatement(AccountToManage, PersistenceController, MessageBoxService, LookupDialogService);
            crmAiStatementEditorPresenter.ShowDialog();
            ListPresenter.EndDataUpdate();
        }

        /// <summary>
        /// Only the first non-null account is kept; later calls, even with another account, are
        /// ignored. A null argument leaves the field null, so a later call can still set it.
        /// </summary>
        public void SetAccount(Account accountRecordToDisplay)
        {
            if (AccountToManage != null) return;

            AccountToManage = accountRecordToDisplay;
            FetchDataAsync();
        }

        /// <summary>
        /// The work step loads the statements whose AccountID equals the account's into the
        /// persistence controller. The completion step binds the account's own CrmAiStatements
        /// collection rather than a query result. The view is marked busy before the worker starts
        /// and cleared only on success.
        /// </summary>
        private void FetchDataAsync()
        {

            if (AccountToManage == null)
                return;

            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            var backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker(
                (obj, e) =>
                {
                    PersistenceController.FetchEntities<CrmAiStatement>(new RdbQuery(typeof(CrmAiStatement),
                                                                                    EntityPropertyDescriptors.
                                                                                        CrmAiStatement.AccountID.Name,
                                                                                    EntityQueryOp.EQ, AccountToManage.AccountID));
                },
                (obj, e) =>
                {
                    try
                    {

                        // An exception thrown in the work step arrives here as e.Error and goes to
                        // the error display.
                        if (e.Error != null)
                        {
                            HandleErrors(e.Error);
                            return;
                        }

                        ListPresenter.DataSource = new System.Windows.Forms.BindingSource(AccountToManage.CrmAiStatements, string.Empty);

                        m_View.IsBusy = false;
                    }
                    catch (Exception exception)
                    {
                        HandleErrors(exception);
                    }
                });

            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Logs the failure with the account short code, creates a fresh RetryCommand and shows the
        /// error with a Retry caption. IsBusy is left as it was.
        /// </summary>
        private void HandleErrors(Exception exception)
        {
            Logger.Error(x => x.Message(string.Format("An unexpected exception occured when setting up CRM AI Statements for account [{0}]", AccountToManage.ShortCode)).Exception(exception));
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            m_View.ShowError("04885", "Fetching AI Statements", "An unexpected error occured when fetching Crm AI Statements. If this problem persists, please contact the CYRETIX Helpdesk.", "Retry");
        }

        /// <summary>
        /// Runs the fetch again for the same account.
        /// </summary>
        private void RetryCommandHandler(object obj)
        {
            FetchDataAsync();
        }

        /// <summary>
        /// notifies the model of view closed
        /// </summary>
        public void HostClosed()
        {
            // Before an account is set there is nothing to release.
            if (AccountToManage == null)
                return;

            if (ListPresenter != null)
            {
                ListPresenter.HostClosed();
            }
        }

        /// <summary>
        /// Yields no results in either case, so the page always passes the save check.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanSave()
        {
            if (AccountToManage == null)
                yield break;
        }

        /// <summary>
        /// Performs no saving and returns true whether or not an account is set; deletes are saved
        /// in DoDelete.
        /// </summary>
        public bool Save()
        {
            var account = AccountToManage;
            if (account == null) return true;
            return true;
        }

    }
}
