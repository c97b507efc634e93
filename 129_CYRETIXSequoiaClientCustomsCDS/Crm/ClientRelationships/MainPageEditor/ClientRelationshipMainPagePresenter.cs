/*
 * Drives an account page that lists the account's client relationships. SetAccount starts a
 * background fetch from the CRM service, and the results go into one view object that backs both
 * the grid and the summary view. New, open and delete commands are shared by the toolbar, the
 * context menu and double-click, and they edit that view object and mark the page dirty. Save
 * sends the view object's wrapped entities to the service only when the page is dirty, and CanSave
 * turns the view object's commit validation errors into fatal results. A failed fetch is logged
 * and shown with a retry command that runs the fetch again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CrmDomain = CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using DevExpress.XtraBars;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.SummaryEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.DialogEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.MainPageEditor
{
    public class ClientRelationshipMainPagePresenter : IClientRelationshipMainPagePresenter
    {
        /// <summary>
        /// One logger for every instance, keyed by this class's type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IClientRelationshipsMainPageView m_View;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IToolbarGridPresenter<ClientRelationshipViewObject> m_ListPresenter;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly ICrmServiceClient m_CrmServiceClient;
        private readonly IClientRelationshipSummaryPresenter m_SummaryPresenter;

        /// <summary>
        /// Null until SetAccount is called. CanSave and Save return early while it is null, but the
        /// new and open handlers and the fetch read its AccountID directly.
        /// </summary>
        private Account m_Account;
        public IPersistenceController PersistenceController { get; set; }// Needed by interface IAccountPagePresenter

        /// <summary>
        /// Starts with an empty list, so validation, save and the handlers have an object before
        /// the fetch completes. The fetch adds its rows into this same instance rather than
        /// replacing it.
        /// </summary>
        private ClientRelationshipMainPageViewObject m_ViewObject = new ClientRelationshipMainPageViewObject(new List<ICdsAccountRelationship>());
        
        public ClientRelationshipMainPagePresenter(IClientRelationshipsMainPageView view, IDelegateCommandFactory commandFactory, IToolbarGridPresenter<ClientRelationshipViewObject> listPresenter, IUnityContainer unityContainer, IMessageBoxService messageBoxService ,IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IModalDialogService modalDialogService, IClientRelationshipSummaryPresenter summaryPresenter)
        {
            m_View = view;
            m_CommandFactory = commandFactory;
            m_ListPresenter = listPresenter;
            m_UnityContainer = unityContainer;
            m_MessageBoxService = messageBoxService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ModalDialogService = modalDialogService;

            // Must run before LoadListControl, which passes the command properties to the list
            // presenter. Otherwise the toolbar, menu and double-click would receive nulls.
            CreateCommands();
            m_View.SetPresenter(this);

            LoadListControl();

            // The summary view is attached here, but it gets the view object only after a
            // successful fetch.
            m_SummaryPresenter = summaryPresenter;
            m_View.SetSummaryView(summaryPresenter.View);

            // The fetch reads this client, and SetAccount starts the fetch only after
            // construction, so the client is set by then.
            m_CrmServiceClient = serviceClientFactory.GetServiceClient<ICrmServiceClient>();
        }

        #region Public Implementation of public interface members IAccountPagePresenter member

        public int Position { get { return 2900; } }
        public int GroupOrder { get { return 200; } }
        public string GroupName { get { return Resources.CdsMenuGroupName; } }
        public string Name { get { return Resources.ClientRelationships; } }
        public Control View { get { return (Control)m_View; } }

        /// <summary>
        /// Set to true by add, edit and delete. Cleared only by a successful Save.
        /// </summary>
        public bool IsDirty {get; private set;}

        #endregion


        public void SetAccount(Account accountRecordToDisplay)
        {
            // The first account wins and later calls do nothing, so this path fetches at most once
            // per presenter.
            if (m_Account != null) return; // ignore changes once set
            m_Account = accountRecordToDisplay;

            FetchClientRelationshipsAysnc();
        }


        public IEnumerable<IFailedValidationResult> CanSave()
        {
            // With no account there is nothing to validate, so the sequence is empty.
            if (m_Account == null) yield break;

            // Asks only for error-level failures, checked as for a commit.
            var context = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error, 
                ValidationMode = ValidationMode.UpToSpecifiedLevel, 
                ValidationType = ValidationType.Commit,
            };

            var errors = m_ViewObject.ValidateCdsAccountRelationshipDomainObject(context);

            if (!errors.Any()) yield break;

            foreach (var error in errors)
            {
                // Each view-object error becomes a fatal result, carrying its message and rule
                // name.
                yield return new FailedValidationResult
                {
                    ErrorMessage = error.ErrorMessage,
                    RuleName = error.RuleName,
                    ErrorType = FailedValidationType.Fatal

                };
            }
        }

        public void HostClosed()
        {
            m_ListPresenter.HostClosed();
        }

        #region List Control

        /// <summary>
        /// The builder URI picks the grid layout. Toolbar items are ordered 1 to 3 and menu items
        /// 10 to 30, and the same command instances back both, so each action behaves the same from
        /// either place.
        /// </summary>
        private void LoadListControl()
        {
            m_ListPresenter.BuildGrid("grid://crmClientRelationshipGridBuilder");

            m_ListPresenter.AddToolbarItemOnly(Resources.NewButtonCaption, Resources.add1, 1f, NewItemCommand, BarItemLinkAlignment.Default);
            m_ListPresenter.AddToolbarItemOnly(Resources.OpenButtonCaption, Resources.CdsCrmApplication_Edit, 2f, OpenItemCommand, BarItemLinkAlignment.Default);
            m_ListPresenter.AddToolbarItemOnly(Resources.DeleteButtonCaption, Resources.bullet_cross, 3f, DeleteItemCommand, BarItemLinkAlignment.Default);

            m_ListPresenter.AddContextMenuOnly(Resources.NewButtonCaption, Resources.add1, 10f, NewItemCommand, true);
            m_ListPresenter.AddContextMenuOnly(Resources.OpenButtonCaption, Resources.CdsCrmApplication_Edit, 20f, OpenItemCommand, true);
            m_ListPresenter.AddContextMenuOnly(Resources.DeleteButtonCaption, Resources.bullet_cross, 30f, DeleteItemCommand, true);

            m_ListPresenter.DoubleClickCommand = OpenItemCommand;
            m_View.SetListView(m_ListPresenter.View);
        }

        #endregion

        #region Command Creation

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand NewItemCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand OpenItemCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand DeleteItemCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand RetryCommand { get; set; }

        private void CreateCommands()
        {
            NewItemCommand = m_CommandFactory.CreateDelegateCommand<object>(NewItemCommandHandler);
            OpenItemCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenItemCommandHandler);
            DeleteItemCommand = m_CommandFactory.CreateDelegateCommand<object>(DeleteItemCommandHandler);
        }
     
        #endregion

        #region Commands - DeleteItemCommandHandler OpenItemCommandHandler NewItemCommandHandler

        /// <summary>
        /// The confirmation comes before the selection check. With zero or several rows selected,
        /// the user confirms first and then gets the alert.
        /// </summary>
        private void DeleteItemCommandHandler(object obj)
        {
            // User selects a row and confirms delete
            if (m_MessageBoxService.PromptDelete(Resources.DeleteClientRelationships) != PromptDeleteResult.Yes) return;

            var selectedRows = m_ListPresenter.SelectedRows;
            // Exactly one row is required. A count of 0 or 2 or more goes to AlertUser.
            if (m_ListPresenter.SelectedRows.Count != 1)
            {
                AlertUser(selectedRows, "deleted");

                return;
            }

            // Only the in-memory list changes here. The server sees the removal at the next Save.
            IsDirty = true;
            m_ViewObject.RemoveItem(selectedRows[0]);
        }

        private void OpenItemCommandHandler(object obj)
        {
            // User selects a row, edits it, and confirms
            var crmClientRelationshipPresenterPresenter = m_UnityContainer.Resolve<IAccountRelationshipDialogPresenter>();

            var selectedRows = m_ListPresenter.SelectedRows;
            if (selectedRows.Count != 1)
            {
                AlertUser(selectedRows, "edited");
                return;
            }

            var selectedClientRelationship = selectedRows.First();
            
            // The dialog receives the current account as the buyer identifier, along with the
            // selected row's entity.
            var buyer = m_DomainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>(m_Account.AccountID);
            
            crmClientRelationshipPresenterPresenter.Open(buyer, selectedClientRelationship.WrappedEntity);
            object outputData;
            
            // Cancel leaves everything untouched. Any other result carries dialog output args.
            if (m_ModalDialogService.ShowDialog(crmClientRelationshipPresenterPresenter, out outputData) == MessageDialogResult.Cancel) return;

            var outputargs = (CdsClientRelationshipsDialogOutputArgs)outputData;
            // The row is refreshed and the page marked dirty only when the dialog reports changes.
            if (outputargs.IsDirty)
            {
                IsDirty = true;
                selectedClientRelationship.WrappedEntityUpdated();
            }
        }

        /// <summary>
        /// Builds a caption and explanation from the row count. For example, 3 rows with "deleted"
        /// gives "Please select only 1 row." and "Only 1 Client Relationship record can be deleted
        /// at a time". With 0 rows, both texts ask for at least one row.
        /// </summary>
        private void AlertUser(List<ClientRelationshipViewObject> selectedRows, string alertType)
        {
            var rowsTooMany = selectedRows.Count > 1;

            // Alert user that exactly 1 can be handled
            m_MessageBoxService.Alert(Resources.ClientRelationshipWindowCaption, string.Format("{0}", rowsTooMany ? "Please select only 1 row." : "Please select at least 1 row.")
                ,
            // Brief
            string.Format("{0}", rowsTooMany ? "Only 1 Client Relationship record can be " + alertType + " at a time" : "At least 1 Client Relationship record row must be selected")
                );
        }

        /// <summary>
        /// This handler needs no selection. The dialog starts from the current account as buyer.
        /// </summary>
        private void NewItemCommandHandler(object obj)
        {
            // User selects add, fills in details, and confirms
            var crmClientRelationshipPresenterPresenter = m_UnityContainer.Resolve<IAccountRelationshipDialogPresenter>();
            var buyer = m_DomainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>(m_Account.AccountID);
            crmClientRelationshipPresenterPresenter.Create(buyer);

            object outputData;
            if (m_ModalDialogService.ShowDialog(crmClientRelationshipPresenterPresenter, out outputData) == MessageDialogResult.Cancel) return;

            var outputargs = (CdsClientRelationshipsDialogOutputArgs)outputData;

            // The returned relationship is added whether or not the dialog reports changes, but
            // the page is marked dirty only when it does.
            if (outputargs.IsDirty) IsDirty = true;

            m_ViewObject.AddItem(outputargs.CdsAccountRelationship);
        }

        #endregion

        #region Data View, Error Handling and Retry

        /// <summary>
        /// The first delegate runs the service call off the UI thread and stores the list in
        /// e.Result. The second delegate handles the outcome when the work completes.
        /// </summary>
        private void FetchClientRelationshipsAysnc()
        {
            IBackgroundWorker backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                {
                    e.Result = m_CrmServiceClient.GetCdsAccountRelationships(m_DomainEntitiesProvider.MakeEntityIdentifier<CrmDomain.IAccount>(m_Account.AccountID));
                },
                (obj, e) =>
                {
                    try
                    {
                        // An exception thrown by the service call arrives here as e.Error instead
                        // of being thrown.
                        if (e.Error != null)
                        {
                            HandleError(e.Error);
                            return;
                        }

                        // The result is whatever GetCdsAccountRelationships returned, cast to a
                        // list of relationships.
                        var clientRelationships = (IList<ICdsAccountRelationship>)e.Result;

                        foreach (var clientRelationship in clientRelationships)
                        {
                            // A missing Buyer or Seller is replaced with a new lookup entity, so
                            // later code reading these never sees null.
                            if (clientRelationship.Buyer == null)
                                clientRelationship.Buyer = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccountLookup>();

                            if (clientRelationship.Seller == null)
                                clientRelationship.Seller = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccountLookup>();

                            m_ViewObject.AddItem(clientRelationship);
                        }

                        // The summary and the grid share one view object, so edits made through
                        // the commands reach both.
                        m_SummaryPresenter.SetViewObject(m_ViewObject);

                        m_ListPresenter.DataSource = m_ViewObject.BindingSource;
                        m_View.IsBusy = false;
                    }
                    catch (Exception ex)
                    {
                        // Failures while filling the view object or binding the grid get the same
                        // log, error and retry handling as a failed service call.
                        HandleError(ex);
                    }
                    

                }
            );

            // Set before the worker starts. It is cleared only on the successful path above.
            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        private void HandleError(Exception ex)
        {
            Logger.Error(x => x.Message("An unexpected exception occured when fetching up the Crm Client Relationship list").Exception(ex));
            // A new retry command is created on every error, pointing back at the fetch.
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            // Shows a fixed error code, the activity name and the message, with "Retry" as the
            // action text.
            m_View.ShowError("810010",
                        Resources.CrmClientRelationshipsActivityName, Resources.CrmClientRelationshipsErrorMessage,
                        "Retry");

        }

        /// <summary>
        /// Runs the same fetch again for the account already set.
        /// </summary>
        private void RetryCommandHandler(object obj)
        {
            FetchClientRelationshipsAysnc();
        }
        #endregion

        public bool Save()
        {
            // Returns success without calling the service when no account is set or nothing has
            // changed.
            if (m_Account == null) return true;
            if (!IsDirty) return true;

            try
            {
                var accountEntityDisplayedIdenfier = m_DomainEntitiesProvider.MakeEntityIdentifier<CrmDomain.IAccount>(m_Account.AccountID);
                // Sends the full wrapped-entity list for the account in one synchronous call on
                // the calling thread.
                m_CrmServiceClient.SaveCdsAccountRelationships(accountEntityDisplayedIdenfier, m_ViewObject.WrappedEntities);
                // Reached only when the call did not throw. On failure the page stays dirty, so a
                // later Save tries again.
                IsDirty = false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred on saving Crm Client Relationships").Exception(ex));
                m_MessageBoxService.Alert(Resources.SaveCrmAccountFailedCaption, Resources.SaveCrmAccountFailedInstruction, Resources.SaveCrmAccountFailedExplaination);
                // Logs the failure and alerts the user, then returns false to report it to the
                // caller.
                return false;
            }

            return true;
        }

    }
}
