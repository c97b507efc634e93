/*
 * Shows, edits and saves the CDS additional information records of one account in a grid inside an
 * account page. The constructor creates the New, Open and Delete commands first, then builds the
 * grid, toolbar and context menu that use them. SetAccount takes the first account given and
 * starts a background fetch that fills a shared BindingList bound to the grid. The command
 * handlers change that list in memory through modal dialogs and raise IsDirty. Save then stamps
 * every record with the account identifier and sends the whole list, while CanSave collects
 * validation errors from each record.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalInformation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CrmService;

    using Microsoft.Practices.Unity;
    
    /// <summary>
    /// Defines the presenter for AdditionalInformationPresenter.
    /// </summary>
    public class AdditionalInformationPresenter : IAdditionalInformationPresenter
    {
        /// <summary>
        /// Defines the logger.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Defines the view.
        /// </summary>
        private readonly IAdditionalInformationView m_View;

        /// <summary>
        /// Defines the command factory.
        /// </summary>
        private readonly IDelegateCommandFactory m_CommandFactory;

        /// <summary>
        /// Defines the binding list.
        /// </summary>
        private readonly BindingList<ICrmCdsAdditionalInformation> m_BindingList = new BindingList<ICrmCdsAdditionalInformation>();

        /// <summary>
        /// Defines the list presenter.
        /// </summary>
        private readonly IToolbarGridPresenter<ICrmCdsAdditionalInformation> m_ListPresenter;

        /// <summary>
        /// Defines the modal dialog service.
        /// </summary>
        private readonly IModalDialogService m_ModalDialogService;

        /// <summary>
        /// Defines the container.
        /// </summary>
        private readonly IUnityContainer m_Container;

        /// <summary>
        /// Defines the message box service.
        /// </summary>
        private readonly IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// Defines the account.
        /// </summary>
        private Account m_Account;

        /// <summary>
        /// Defines the CRM service client.
        /// </summary>
        private readonly ICrmServiceClient m_CrmServiceClient;

        /// <summary>
        /// Defines the domain entities provider.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Gets the persistence controller.
        /// </summary>
        /// <value>The persistence controller.</value>
        public IPersistenceController PersistenceController { get; set; }

        #region IAccountPagePresenter implementation

        /// <summary>
        /// Gets the position by which to place the child presenter.
        /// </summary>
        /// <value>The position.</value>
        public int Position
        {
            // A fixed value; every call returns the same position.
            get
            {
                return 2200;
            }
        }

        /// <summary>
        /// Gets the group order.
        /// </summary>
        /// <value>The group order.</value>
        public int GroupOrder
        {
            // A fixed value; every call returns the same group order.
            get
            {
                return 200;
            }
        }

        /// <summary>
        /// Gets the name of the group.
        /// </summary>
        /// <value>The name of the group.</value>
        public string GroupName
        {
            get
            {
                return Resources.CdsMenuGroupName;
            }
        }

        /// <summary>
        /// Name of child.
        /// </summary>
        public string Name
        {
            get
            {
                return Resources.AccountSpecificAdditionInformationListPresenterNodeName;
            }
        }

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        public System.Windows.Forms.Control View
        {
            get
            {
                // The injected view is cast to a WinForms Control, so a view that is not a Control
                // throws InvalidCastException here.
                return (System.Windows.Forms.Control)this.m_View;
            }
        }
        #endregion IAccountPagePresenter implementation

        #region IDataViewPresenter<Account> implementation

        /// <summary>
        /// Gets the is dirty.
        /// </summary>
        /// <value>The is dirty.</value>
        public bool IsDirty { get; private set; }

        /// <summary>
        /// Gets or sets the new item command.
        /// </summary>
        /// <value>The new item command.</value>
        public ICommand NewItemCommand { get; private set; }

        /// <summary>
        /// Gets or sets the open item command.
        /// </summary>
        /// <value>The open item command.</value>
        public ICommand OpenItemCommand { get; private set; }

        /// <summary>
        /// Gets or sets the delete item command.
        /// </summary>
        /// <value>The delete item command.</value>
        public ICommand DeleteItemCommand { get; private set; }

        /// <summary>
        /// Gets or sets the retry command.
        /// </summary>
        /// <value>The retry command.</value>
        public ICommand RetryCommand { get; private set; }

        #endregion IDataViewPresenter<Account> implementation

        /// <summary>
        /// Initializes a new instance of the <see cref="AdditionalInformationPresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="commandFactory">The command factory.</param>
        /// <param name="listPresenter">The list presenter.</param>
        /// <param name="modalDialogService">The modal dialog service.</param>
        /// <param name="container">The container.</param>
        /// <param name="messageBoxService">The message box service.</param>
        /// <param name="serviceClientFactory">The service client factory.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public AdditionalInformationPresenter(
            IAdditionalInformationView                               view,
            IDelegateCommandFactory                                  commandFactory,
            IToolbarGridPresenter<ICrmCdsAdditionalInformation>      listPresenter,
            IModalDialogService                                      modalDialogService,
            IUnityContainer                                          container,
            IMessageBoxService                                       messageBoxService,
            IServiceClientFactory                                    serviceClientFactory,
            IDomainEntitiesProvider                                  domainEntitiesProvider)
        {
            this.m_View = view;
            this.m_CommandFactory = commandFactory;
            this.m_ListPresenter = listPresenter;
            this.m_ModalDialogService = modalDialogService;
            this.m_Container = container;
            this.m_MessageBoxService = messageBoxService;
            this.m_DomainEntitiesProvider = domainEntitiesProvider;

            // Commands must exist before LoadListControl runs, because the toolbar and context
            // menu items are given these command references; built the other way round, they would
            // receive null.
            this.CreateCommands();

            // Gives the view its back-reference to this presenter before the grid is placed into
            // it.
            this.m_View.SetPresenter(this);

            this.LoadListControl();
            // The CRM client is set after the grid is built; nothing in the constructor uses it,
            // and it is first needed by the fetch that SetAccount starts.
            this.m_CrmServiceClient = serviceClientFactory.GetServiceClient<ICrmServiceClient>();
        }

        /// <summary>
        /// Sets the account.
        /// </summary>
        /// <param name="accountRecordToDisplay">The account record to display.</param>
        public void SetAccount(Account accountRecordToDisplay)
        {
            // Only the first account is accepted and later calls are ignored, so one presenter
            // instance shows one account and fetches its records once, apart from retries.
            if (this.m_Account != null)
            {
                return;
            }

            this.m_Account = accountRecordToDisplay;
            // Starts the background load; the view stays busy until the completion callback fills
            // the list.
            this.FetchAdditionalInformationAsync();
        }


        /// <summary>
        /// Saves this instance.
        /// </summary>
        public bool Save()
        {
            // With no account nothing was loaded, so there is nothing to persist and the save
            // counts as successful.
            if (this.m_Account == null)
            {
                return true;
            }

            // An unchanged list skips the service call entirely.
            if (!this.IsDirty)
            {
                return true;
            }

            try
            {
                // The identifier is built from the account's ID and assigned to every record,
                // including ones added through the New dialog, so the whole list points at this
                // account before it is sent.
                var accountIdentifier = this.m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(this.m_Account.AccountID);
                IList<ICrmCdsAdditionalInformation> list = this.m_BindingList;

                foreach (var crmCdsAdditionalInformation in list)
                {
                    crmCdsAdditionalInformation.Account = accountIdentifier;
                }

                // The full current list is sent, not a set of changes; rows removed by Delete are
                // simply not in it.
                this.m_CrmServiceClient.SaveCdsAdditionalInformation(accountIdentifier, list);
                // The flag is cleared only after the service call returns without throwing; on an
                // exception it stays true, so a later Save sends the list again.
                this.IsDirty = false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred on saving Crm Additional Information").Exception(ex));
                this.m_MessageBoxService.Alert(
                    Resources.SaveCrmDeclarationDefaultFailedCaption,
                    Resources.SaveCrmDeclarationDefaultFailedInstruction,
                    Resources.SaveCrmDeclarationDefaultFailedExplanation);

                // False tells the caller the save failed; the error has already been logged and
                // shown to the user.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines whether this instance can save.
        /// </summary>
        /// <returns><c>true</c> if this instance can save; otherwise, <c>false</c>.</returns>
        public IEnumerable<IFailedValidationResult> CanSave()
        {
            // This is an iterator, so none of the body runs until the caller enumerates the
            // result; with no account it yields an empty sequence.
            if (this.m_Account == null)
            {
                yield break;
            }

            // Asks for commit rules up to error level, so rules at lower levels are not reported
            // here.
            var context = new ValidationContext
                {
                    ValidationLevel = ValidationLevel.Error, 
                    ValidationMode = ValidationMode.UpToSpecifiedLevel, 
                    ValidationType = ValidationType.Commit
                };

            // ToList runs Validate on every record exactly once, so the Any check and the
            // projection below do not validate the records a second time.
            var errors = 
                this.m_BindingList.SelectMany(x => x.Validate(context))
                                  .ToList();
            if (!errors.Any())
            {
                yield break;
            }

            // Each error becomes one result with its message and rule name and the custom-rule
            // view error type; for example, two records where one breaks two rules give two
            // results.
            foreach (var failedValidationResult in errors.Select(
                         error => new FailedValidationResult
                         {
                             ErrorMessage = error.ErrorMessage,
                             RuleName = error.RuleName,
                             ErrorType = FailedValidationType.CustomRuleFailViewError
                         }))
            {
                yield return failedValidationResult;
            }
        }

        /// <summary>
        /// Hosts the closed.
        /// </summary>
        public void HostClosed()
        {
            // Closing is passed on to the grid presenter, which owns the grid view.
            this.m_ListPresenter.HostClosed();
        }

        /// <summary>
        /// Creates the commands.
        /// </summary>
        private void CreateCommands()
        {
            // All three commands take an object parameter that the handlers ignore; RetryCommand
            // is not created here but only in HandleError.
            this.NewItemCommand = this.m_CommandFactory.CreateDelegateCommand<object>(this.NewItemCommandHandler);
            this.OpenItemCommand = this.m_CommandFactory.CreateDelegateCommand<object>(this.OpenItemCommandHandler);
            this.DeleteItemCommand = this.m_CommandFactory.CreateDelegateCommand<object>(this.DeleteItemCommandHandler);
        }

        /// <summary>
        /// Loads the list control.
        /// </summary>
        private void LoadListControl()
        {
            // The grid's columns come from the builder registered under this key.
            this.m_ListPresenter.BuildGrid("grid://crmAdditionalInformationGridBuilder");
            // Toolbar items are added with the values 1f, 2f and 3f in the order New, Open,
            // Delete; the context menu below uses 10f, 20f and 30f in the same order.
            this.m_ListPresenter.AddToolbarItemOnly(
                Resources.NewButtonCaption,
                Resources.add1,
                1f,
                this.NewItemCommand,
                DevExpress.XtraBars.BarItemLinkAlignment.Default);

            this.m_ListPresenter.AddToolbarItemOnly(
                Resources.OpenButtonCaption,
                Resources.CdsCrmApplication_Edit,
                2f,
                this.OpenItemCommand,
                DevExpress.XtraBars.BarItemLinkAlignment.Default);
            this.m_ListPresenter.AddToolbarItemOnly(
                Resources.DeleteButtonCaption,
                Resources.bullet_cross,
                3f,
                this.DeleteItemCommand,
                DevExpress.XtraBars.BarItemLinkAlignment.Default);

            this.m_ListPresenter.AddContextMenuOnly(Resources.NewButtonCaption, Resources.add1, 10f, this.NewItemCommand, true);
            this.m_ListPresenter.AddContextMenuOnly(Resources.OpenButtonCaption, Resources.CdsCrmApplication_Edit, 20f, this.OpenItemCommand, true);
            this.m_ListPresenter.AddContextMenuOnly(Resources.DeleteButtonCaption, Resources.bullet_cross, 30f, this.DeleteItemCommand, true);

            // Double-clicking a row runs the same command as the Open toolbar button.
            this.m_ListPresenter.DoubleClickCommand = this.OpenItemCommand;

            // The grid presenter's control is placed into this view's list area.
            this.m_View.SetListView(this.m_ListPresenter.View);
        }

        /// <summary>
        /// Fetches the additional information async.
        /// </summary>
        private void FetchAdditionalInformationAsync()
        {
            // The first delegate runs on a background thread and reads m_Account, so SetAccount
            // must assign the account before RunWorkerAsync is called.
            var backgroundWorker =
                new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                   (obj, e) =>
                      {
                          // The fetched list is passed through e.Result to the completion delegate
                          // below.
                          e.Result = this.m_CrmServiceClient.GetCdsAdditionalInformation(
                              this.m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(this.m_Account.AccountID));
                      },
                   (obj, e) =>
                      {
                          // Errors thrown by the service arrive in e.Error, while errors while
                          // unpacking the result are caught here; both end in HandleError.
                          try
                          {
                              if (e.Error != null)
                              {
                                  this.HandleError(e.Error);
                              }
                              else
                              {
                                  // The service result must be an IList of these records,
                                  // otherwise the cast throws and the catch below reports it; a
                                  // null result fails in the foreach the same way.
                                  var result = (IList<ICrmCdsAdditionalInformation>)e.Result;
                                  // Clearing before refilling keeps a retried fetch from adding
                                  // the records a second time.
                                  this.m_BindingList.Clear();
                                  foreach (var additionalInformation in result)
                                  {
                                      this.m_BindingList.Add(additionalInformation);
                                  }

                                  // The grid is bound to the same BindingList that the handlers
                                  // change, so later Add and Remove calls show up without
                                  // rebinding.
                                  this.m_ListPresenter.DataSource = this.m_BindingList;
                                  this.m_View.IsBusy = false;
                              }
                          }
                          catch (Exception error)
                          {
                              this.HandleError(error);
                          }
                      });

            // The view is marked busy before the worker starts, so the busy state is already set
            // when the completion delegate can clear it.
            this.m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Retries the command handler.
        /// </summary>
        /// <param name="obj">The obj.</param>
        private void RetryCommandHandler(object obj)
        {
            // Reruns the fetch for the same account; the Clear in the completion delegate replaces
            // any rows already loaded.
            this.FetchAdditionalInformationAsync();
        }

        /// <summary>
        /// Handles the error.
        /// </summary>
        /// <param name="ex">The ex.</param>
        private void HandleError(Exception ex)
        {
            Logger.Error(x => x.Message("An unexpected exception occured when fetching up the CrmCdsAdditionalInformation list").Exception(ex));
            // RetryCommand only gets a value once a fetch has failed; until then it is null.
            this.RetryCommand = this.m_CommandFactory.CreateDelegateCommand<object>(this.RetryCommandHandler);
            this.m_View.ShowError(
                "810008",
                Resources.CrmAddionalInformationActivityName,
                Resources.CrmAddionalInformationErrorMessage,
                "Retry");
        }

        /// <summary>
        /// Deletes the item command handler.
        /// </summary>
        /// <param name="obj">The obj.</param>
        private void DeleteItemCommandHandler(object obj)
        {
            // The user confirms the delete before the selection is checked; anything other than
            // Delete leaves the list unchanged.
            var dialogResult = this.m_MessageBoxService.PromptDelete(Resources.DeleteAdditionalInformationMessage);
            if (dialogResult != PromptDeleteResult.Delete)
            {
                return;
            }

            var selectedRows = this.m_ListPresenter.SelectedRows;
            // Exactly one selected row is required; zero or several rows show an alert and nothing
            // is removed.
            if (this.m_ListPresenter.SelectedRows.Count != 1)
            {
                this.AlertUser(selectedRows, "deleted");
                return;
            }

            // The removal is only in memory; it reaches the service when Save sends the list
            // without this record.
            this.IsDirty = true;
            this.m_BindingList.Remove(selectedRows[0]);
        }

        /// <summary>
        /// Opens the item command handler.
        /// </summary>
        /// <param name="obj">The obj.</param>
        private void OpenItemCommandHandler(object obj)
        {
            // The dialog presenter is resolved from the container before the selection is checked.
            var additionalInformationDialog = this.m_Container.Resolve<ICrmAdditionalInformationDialogPresenter>();

            var selectedRows = this.m_ListPresenter.SelectedRows;
            if (selectedRows.Count != 1)
            {
                this.AlertUser(selectedRows, "edited");
                return;
            }

            additionalInformationDialog.Open(this.m_ListPresenter.SelectedRows[0]);
            object output;
            // Cancel leaves the list and the dirty flag untouched; any other result goes on to
            // read the dialog output.
            if (this.m_ModalDialogService.ShowDialog(additionalInformationDialog, out output) == MessageDialogResult.Cancel)
            {
                return;
            }

            // The dialog output must be this args type, otherwise the cast throws.
            var outputArgs = (CdsAddtionalInformationDialogOutputArgs)output;
            // The flag is only raised here, never lowered, so earlier unsaved changes stay flagged
            // even if this edit changed nothing.
            if (outputArgs.IsDirty)
            {
                this.IsDirty = true;
            }

            // Makes the grid re-read every row, because the edited record's fields can change
            // without the list raising its own change events; this runs even when the dialog
            // reports no change.
            this.m_BindingList.ResetBindings();
        }

        /// <summary>
        /// News the item command handler.
        /// </summary>
        /// <param name="obj">The obj.</param>
        private void NewItemCommandHandler(object obj)
        {
            var additionalInformationDialog = this.m_Container.Resolve<ICrmAdditionalInformationDialogPresenter>();
            // Prepares the dialog for a new record instead of an existing one.
            additionalInformationDialog.Create();

            object output;
            if (this.m_ModalDialogService.ShowDialog(additionalInformationDialog, out output) == MessageDialogResult.Cancel)
            {
                return;
            }

            var outputArgs = (CdsAddtionalInformationDialogOutputArgs)output;

            // The new record joins the list whatever the dialog's IsDirty says; only that flag
            // decides whether Save treats the list as changed.
            this.m_BindingList.Add(outputArgs.CrmCdsAdditionalInformation);

            if (outputArgs.IsDirty)
            {
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// Alerts the user.
        /// </summary>
        /// <param name="selectedRows">The selected rows.</param>
        /// <param name="alertType">Type of the alert.</param>
        private void AlertUser(IList<ICrmCdsAdditionalInformation> selectedRows, string alertType)
        {
            // More than one row picks the "only 1" wording, and zero rows pick the "at least 1"
            // wording; for example, three rows with "deleted" give "Only 1 Additional Information
            // record can be deleted at a time".
            var isSelectedRowMoreThanOne = selectedRows.Count > 1;

            // The "{0}" formats pass their argument through unchanged, so the caption, instruction
            // and explanation are exactly the chosen strings.
            this.m_MessageBoxService.Alert(
                "Additional Information",
                string.Format("{0}", isSelectedRowMoreThanOne ? "Please select only 1 row." : "Please select at least 1 row."),
                string.Format(
                    "{0}",
                    isSelectedRowMoreThanOne
                        ? string.Format("Only 1 Additional Information record can be {0} at a time", alertType)
                        : "At least 1 Additional Information record row must be selected"));
        }
    }
}
