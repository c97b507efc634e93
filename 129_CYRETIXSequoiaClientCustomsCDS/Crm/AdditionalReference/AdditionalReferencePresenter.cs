/*
 * Shows, edits and saves the additional reference records of one account as a page inside an
 * account screen, with the records held in a single binding list that the grid displays. The
 * constructor first creates the New, Open and Delete commands, then wires them into the grid's
 * toolbar, context menu and double-click. SetAccount starts a background fetch that fills the
 * binding list. The command handlers change that list in memory and set IsDirty. Save stamps every
 * record with the account and sends the whole list to the CRM service in one call. A failed fetch
 * logs the error, builds RetryCommand and shows an error view whose retry runs the fetch again.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalReference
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
    using ICommand = CYRETIX.Sequoia.Composite.WinForms.Events.ICommand;

    /// <summary>
    /// The additional reference presenter.
    /// </summary>
    public class AdditionalReferencePresenter : IAdditionalReferencePresenter, IAccountPagePresenter
    {
        #region Constant and Static Fields

        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Fields

        /// <summary>
        /// The view.
        /// </summary>
        private readonly IAdditionalReferenceView m_View;

        /// <summary>
        /// The command factory.
        /// </summary>
        private readonly IDelegateCommandFactory m_CommandFactory;

        /// <summary>
        /// The list presenter.
        /// </summary>
        private readonly IToolbarGridPresenter<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> m_ListPresenter;

        /// <summary>
        /// The modal dialog service.
        /// </summary>
        private readonly IModalDialogService m_ModalDialogService;

        /// <summary>
        /// The container.
        /// </summary>
        private readonly IUnityContainer m_Container;

        /// <summary>
        /// The message box service.
        /// </summary>
        private readonly IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// The account.
        /// </summary>
        private Account m_Account;

        /// <summary>
        /// The crm service client.
        /// </summary>
        private readonly ICrmServiceClient m_CrmServiceClient;

        /// <summary>
        /// The domain entities provider.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The binding list.
        /// </summary>
        private readonly BindingList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> m_BindingList =
            new BindingList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>();

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the position.
        /// </summary>
        public int Position
        {
            get
            {
                return 2400;
            }
        }

        /// <summary>
        /// Gets the group order.
        /// </summary>
        public int GroupOrder
        {
            get
            {
                return 200;
            }
        }

        /// <summary>
        /// Gets the group name.
        /// </summary>
        public string GroupName
        {
            get
            {
                return Resources.CdsMenuGroupName;
            }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name
        {
            get
            {
                return Resources.AccountSpecificProducedDocumentsListPresenterNodeName;
            }
        }

        /// <summary>
        /// Gets the view.
        /// </summary>
        public System.Windows.Forms.Control View
        {
            get
            {
                // The view is cast to a WinForms Control, so the view object must also derive from
                // Control, or this getter throws InvalidCastException.
                return (System.Windows.Forms.Control)this.m_View;
            }
        }

        /// <summary>
        /// Gets a value indicating whether is dirty.
        /// </summary>
        public bool IsDirty { get; private set; }

        /// <summary>
        /// Gets or sets the persistence controller.
        /// </summary>
        public IPersistenceController PersistenceController { get; set; }

        /// <summary>
        /// Gets the new item command.
        /// </summary>
        public ICommand NewItemCommand { get; private set; }

        /// <summary>
        /// Gets the open item command.
        /// </summary>
        public ICommand OpenItemCommand { get; private set; }

        /// <summary>
        /// Gets the delete item command.
        /// </summary>
        public ICommand DeleteItemCommand { get; private set; }

        /// <summary>
        /// Gets the retry command.
        /// </summary>
        public ICommand RetryCommand { get; private set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AdditionalReferencePresenter"/> class.
        /// </summary>
        /// <param name="view">
        /// The view.
        /// </param>
        /// <param name="listPresenter">
        /// The list presenter.
        /// </param>
        /// <param name="modalDialogService">
        /// The modal dialog service.
        /// </param>
        /// <param name="container">
        /// The container.
        /// </param>
        /// <param name="messageBoxService">
        /// The message box service.
        /// </param>
        /// <param name="serviceClientFactory">
        /// The service Client Factory.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain Entities Provider.
        /// </param>
        /// <param name="commandFactory">
        /// The command Factory.
        /// </param>
        public AdditionalReferencePresenter(
            IAdditionalReferenceView view,
            IToolbarGridPresenter
                <ICrmCdsDocumentCertificateAuthorisationAdditionalReference> listPresenter,
            IModalDialogService modalDialogService,
            IUnityContainer container,
            IMessageBoxService messageBoxService,
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider,
            IDelegateCommandFactory commandFactory)
        {
            // Binds the view to this presenter before anything else, so the view has its presenter
            // from the start.
            this.m_View = view;
            this.m_View.SetPresenter(this);
            this.m_CommandFactory = commandFactory;
            this.m_ListPresenter = listPresenter;
            this.m_ModalDialogService = modalDialogService;
            this.m_Container = container;
            this.m_MessageBoxService = messageBoxService;
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            // CreateCommands must run before LoadListControl, because LoadListControl hands
            // NewItemCommand, OpenItemCommand and DeleteItemCommand to the toolbar, context menu
            // and double-click. In the other order these would receive null.
            this.CreateCommands();

            // The grid is built here, but no data is loaded until SetAccount supplies an account
            // and starts the fetch.
            this.LoadListControl();

            // LoadListControl does not use the service client, so it can be obtained after the
            // grid is built. It must be set before SetAccount triggers a fetch.
            this.m_CrmServiceClient =
                serviceClientFactory.GetServiceClient<ICrmServiceClient>();
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The can save.
        /// </summary>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// </returns>
        public IEnumerable<IFailedValidationResult> CanSave()
        {
            // This is an iterator, so none of this body runs until the caller enumerates the
            // result. With no account set, the result is empty and there is nothing to validate.
            if (this.m_Account == null)
            {
                yield break;
            }

            // Validates for commit, reporting results up to and including error level.
            var context = new ValidationContext
                                          {
                                              ValidationLevel = ValidationLevel.Error,
                                              ValidationMode = ValidationMode.UpToSpecifiedLevel,
                                              ValidationType =
                                                  ValidationType.Commit
                                          };

            // Flattens the validation results of every record in the list into one list. ToList
            // runs each Validate exactly once, before anything is yielded.
            var validationErrors =
                this.m_BindingList.SelectMany(x => x.Validate(context)).ToList();

            if (!validationErrors.Any())
            {
                yield break;
            }

            foreach (var validationError in validationErrors)
            {
                // Every failing rule is passed back as a Warning, whatever its original severity.
                // Its message and rule name are copied across.
                yield return
                    new FailedValidationResult
                    {
                        ErrorMessage
                            =
                            validationError.ErrorMessage,
                        RuleName = validationError.RuleName,
                        ErrorType =
                            FailedValidationType
                            .Warning
                    };
            }
        }

        /// <summary>
        /// The host closed.
        /// </summary>
        public void HostClosed()
        {
            this.m_ListPresenter.HostClosed();
        }

        /// <summary>
        /// The save.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool Save()
        {
            // Without an account there is nothing to save, so this counts as success. The same
            // holds further down when nothing changed since the last save or load.
            if (this.m_Account == null)
            {
                return true;
            }

            if (!this.IsDirty)
            {
                return true;
            }

            try
            {
                // Builds the account identifier once and writes it onto every record, including
                // ones just added through the New dialog, which carry no account until this point.
                var accountEntityIdentifier =
                    this.m_DomainEntitiesProvider
                        .MakeEntityIdentifier<IAccount>(this.m_Account.AccountID);

                var additionalReferences = this.m_BindingList;

                foreach (var item in additionalReferences)
                {
                    item.Account = accountEntityIdentifier;
                }

                // Sends the whole binding list, not only the changed rows, so records removed from
                // the list are simply absent from what is sent.
                this.m_CrmServiceClient.SaveCdsDocumentCertificateAuthorisationAdditionalReference(
                    accountEntityIdentifier,
                    additionalReferences);

                // The dirty flag is cleared only after the service call returns. If any step
                // throws, the flag stays set and a later Save tries again.
                this.IsDirty = false;
            }
            catch (Exception ex)
            {
                // Any failure is logged and shown to the user, and Save returns false instead of
                // throwing to the caller.
                Logger.Error(x => x.Message("Unexpected error occurred on saving Crm Additional Information").Exception(ex));
                this.m_MessageBoxService.Alert(
                    Resources.SaveCrmDeclarationDefaultFailedCaption,
                    Resources.SaveCrmDeclarationDefaultFailedInstruction,
                    Resources.SaveCrmDeclarationDefaultFailedExplanation);

                return false;
            }

            return true;
        }
        #endregion

        #region FetchDocumetnsCertificatesAsync

        /// <summary>
        /// The fetch documetns certificates async.
        /// </summary>
        private void FetchDocumetnsCertificatesAsync()
        {
            // The first delegate is the background work and the second runs when that work
            // completes. The background work reads m_Account, which SetAccount sets before it
            // calls this method.
            IBackgroundWorker fetchBackgroundWorker = new WrappedBackgroundWorkerProvider()
                .GetBackgroundWorker(
                    (obj, e) =>
                    {
                        // Whatever the service returns becomes e.Result, which the completion
                        // handler casts to a list of additional references.
                        e.Result =
                            this.m_CrmServiceClient.GetCdsDocumentCertificateAuthorisationAdditionalReference(
                                this.m_DomainEntitiesProvider
                                    .MakeEntityIdentifier<IAccount>(this.m_Account.AccountID));
                    },
                    (obj, e) =>
                    {
                        try
                        {
                            // An exception thrown by the service call in the background work
                            // arrives here as e.Error and is passed to HandleError instead of
                            // being thrown.
                            if (e.Error != null)
                            {
                                this.HandleError(e.Error);
                                return;
                            }

                            var typedResult =
                                (IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>)e.Result;
                            // The existing binding list is emptied and refilled rather than
                            // replaced, because the field is readonly and the grid is bound to
                            // this same instance.
                            this.m_BindingList.Clear();
                            foreach (var item in typedResult)
                            {
                                this.m_BindingList.Add(item);
                            }

                            // The data source is set again after each load. A retry after an error
                            // therefore rebinds the same list.
                            this.m_ListPresenter.DataSource = this.m_BindingList;
                            this.m_View.IsBusy = false;
                        }
                        catch (Exception ex)
                        {
                            // Errors raised while handling the result, such as a failed cast of
                            // e.Result, take the same logging and error-view path as fetch errors.
                            this.HandleError(ex);
                        }
                    });

            // The busy state is set before the worker starts, so it is already showing when the
            // completion handler can run.
            this.m_View.IsBusy = true;
            fetchBackgroundWorker.RunWorkerAsync();
        }

        #endregion

        /// <summary>
        /// Creates the commands.
        /// </summary>
        private void CreateCommands()
        {
            // RetryCommand is not created here. HandleError creates it only after a fetch fails.
            this.NewItemCommand =
                this.m_CommandFactory
                    .CreateDelegateCommand<object>(this.NewItemCommandHandler);

            this.OpenItemCommand =
                this.m_CommandFactory
                    .CreateDelegateCommand<object>(OpenItemCommandHandler);

            this.DeleteItemCommand =
                this.m_CommandFactory
                    .CreateDelegateCommand<object>(this.DeleteItemCommandHandler);
        }

        /// <summary>
        /// Deletes the item command handler.
        /// </summary>
        /// <param name="obj">The obj.</param>
        private void DeleteItemCommandHandler(object obj)
        {
            // The delete confirmation is shown before the selection is checked. With zero or
            // several rows selected, the user confirms first and then gets the selection alert.
            if (this.m_MessageBoxService.PromptDelete(Resources.DeleteAdditionalReferenceMessage) != PromptDeleteResult.Yes)
            {
                return;
            }

            var selectedRows = this.m_ListPresenter.SelectedRows;
            // Exactly one selected row is required. With 0 or 2 or more, AlertUser explains which
            // case applies and nothing is removed.
            if (selectedRows.Count != 1)
            {
                this.AlertUser(selectedRows, "deleted");
                return;
            }

            this.IsDirty = true;
            // Removes the record only from the in-memory list. The deletion is not sent to the
            // service until Save sends the remaining list.
            this.m_BindingList.Remove(selectedRows[0]);
        }

        /// <summary>
        /// Opens the item command handler.
        /// </summary>
        /// <param name="obj">The obj.</param>
        private void OpenItemCommandHandler(object obj)
        {
            // The dialog presenter is resolved from the container before the selection check, so
            // it is resolved even when the user is then told to select one row.
            IAdditionalReferenceDialogPresenter openAddionalReferenceDialogPresenter =
                this.m_Container.Resolve<IAdditionalReferenceDialogPresenter>();
            var selectedRows = this.m_ListPresenter.SelectedRows;
            if (selectedRows.Count != 1)
            {
                this.AlertUser(selectedRows, "edited");
                return;
            }

            // Passes the selected record object itself to the dialog, not a copy made here.
            openAddionalReferenceDialogPresenter.Open(this.m_ListPresenter.SelectedRows[0]);
            object dialogOutput;
            var dialogResult =
                this.m_ModalDialogService.ShowDialog(
                    openAddionalReferenceDialogPresenter,
                    out dialogOutput);
            // Only a Cancel result stops here. Any other result is treated as accepted, and its
            // output must be an AdditionalReferenceDialogOutputArgs or the cast below throws.
            if (dialogResult == MessageDialogResult.Cancel)
            {
                return;
            }

            var openAddionalReferenceDialogOutputArgs =
                (AdditionalReferenceDialogOutputArgs)dialogOutput;
            // The page becomes dirty only when the dialog says something changed. An accepted
            // dialog with no changes leaves IsDirty as it was.
            if (openAddionalReferenceDialogOutputArgs.IsDirty)
            {
                this.IsDirty = true;
            }

            // ResetBindings raises a list reset, so the grid redraws every row and shows any
            // changed values on the opened record.
            this.m_BindingList.ResetBindings();
        }

        /// <summary>
        /// The new item command handler.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        private void NewItemCommandHandler(object obj)
        {
            IAdditionalReferenceDialogPresenter newAdditionalDialogPresenter =
                this.m_Container.Resolve<IAdditionalReferenceDialogPresenter>();

            // Create puts the dialog into new-record mode. After a non-Cancel result, the record
            // it produced is taken from the output arguments.
            newAdditionalDialogPresenter.Create();

            object result;

            var dialogResult =
                this.m_ModalDialogService.ShowDialog(
                    newAdditionalDialogPresenter,
                    out result);

            if (dialogResult == MessageDialogResult.Cancel)
            {
                return;
            }

            var dialogOutput = (AdditionalReferenceDialogOutputArgs)result;
            // The new record is added with no account identifier set. Save fills that in for every
            // record before sending.
            this.m_BindingList.Add(dialogOutput.AdditionalReference);

            // Adding a record always marks the page dirty, unlike opening one, which depends on
            // the dialog's IsDirty.
            this.IsDirty = true;
        }

        /// <summary>
        /// Loads the list control.
        /// </summary>
        private void LoadListControl()
        {
            // The grid's columns come from the builder registered under this key.
            this.m_ListPresenter.BuildGrid(
                "grid://crmCdsDocumentCertificateAuthorisationAdditionalReferenceGridBuilder");

            // The toolbar buttons are ordered 1, 2 and 3 for New, Open and Delete. The context
            // menu below uses 10, 20 and 30 for the same three commands.
            this.m_ListPresenter.AddToolbarItemOnly(
                Resources.NewButtonCaption,
                Resources.add1,
                1,
                this.NewItemCommand,
                DevExpress.XtraBars.BarItemLinkAlignment.Default);

            this.m_ListPresenter.AddToolbarItemOnly(
                Resources.OpenButtonCaption,
                Resources.CdsCrmApplication_Edit,
                2,
                this.OpenItemCommand,
                DevExpress.XtraBars.BarItemLinkAlignment.Default);

            this.m_ListPresenter.AddToolbarItemOnly(
                Resources.DeleteButtonCaption,
                Resources.bullet_cross,
                3,
                this.DeleteItemCommand,
                DevExpress.XtraBars.BarItemLinkAlignment.Default);

            // Add context-menu.
            this.m_ListPresenter.AddContextMenuOnly(
                Resources.NewButtonCaption,
                Resources.add1,
                10,
                this.NewItemCommand,
                true);

            this.m_ListPresenter.AddContextMenuOnly(
                Resources.OpenButtonCaption,
                Resources.CdsCrmApplication_Edit,
                20,
                this.OpenItemCommand,
                true);

            this.m_ListPresenter.AddContextMenuOnly(
                Resources.DeleteButtonCaption,
                Resources.bullet_cross,
                30,
                this.DeleteItemCommand,
                true);

            // Create double click event on grid view to open the selected item.
            this.m_ListPresenter.DoubleClickCommand = this.OpenItemCommand;

            // The grid presenter's own view is placed inside this page's view once all toolbar and
            // menu items are attached.
            this.m_View.SetListView(this.m_ListPresenter.View);
        }

        /// <summary>
        /// The set account.
        /// </summary>
        /// <param name="accountRecordToDisplay">
        /// The account record to display.
        /// </param>
        public void SetAccount(Account accountRecordToDisplay)
        {
            // Only the first account is accepted. Any later call is ignored, even with a different
            // account, so the page stays tied to the first account and no second fetch starts.
            if (this.m_Account != null)
            {
                return;
            }

            this.m_Account = accountRecordToDisplay;

            this.FetchDocumetnsCertificatesAsync();
        }

        /// <summary>
        /// Handles the error.
        /// </summary>
        /// <param name="ex">The ex.</param>
        private void HandleError(Exception ex)
        {
            Logger.Error(x => x.Message("An unexpected exception occured when fetching up the CdsDocumentCertificateAuthorisationAdditionalReference list").Exception(ex));
            // A new RetryCommand is created after each failure, replacing any earlier one. It
            // reruns the fetch for the same account.
            this.RetryCommand = this.m_CommandFactory.CreateDelegateCommand<object>(this.RetryCommandHandler);
            this.ShowErrorView();
        }

        /// <summary>
        /// Retries the command handler.
        /// </summary>
        /// <param name="obj">The obj.</param>
        private void RetryCommandHandler(object obj)
        {
            // Runs the whole fetch again with the stored account. The binding list is cleared and
            // refilled only if this attempt succeeds.
            this.FetchDocumetnsCertificatesAsync();
        }

        /// <summary>
        /// Shows the error view.
        /// </summary>
        private void ShowErrorView()
        {
            // Passes a fixed code string, the activity name, the error text and the "Retry"
            // caption to the view's error display.
            this.m_View.ShowError(
                "810009",
                Resources.CrmCdsDocumentCertificateAuthorisationAdditionalReferenceActivityName,
                Resources.CrmCdsDocumentCertificateAuthorisationAdditionalReferenceErrorMessage,
                "Retry");
        }

        /// <summary>
        /// Alerts the user.
        /// </summary>
        /// <param name="selectedRows">The selected rows.</param>
        /// <param name="alertType">Type of the alert.</param>
        private void AlertUser(
            IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>
                selectedRows,
            string alertType)
        {
            // AlertUser is called only when the count is not 1, so a count of 0 falls into the "at
            // least 1" branch. For example, 3 rows selected for delete gives "Please select only 1
            // row." and "Only 1 ... record can be deleted at a time".
            bool isMoreThanOne = selectedRows.Count > 1;

            // The alertType word ("deleted" or "edited") appears only in the more-than-one
            // message. Each string.Format with "{0}" returns its argument unchanged.
            this.m_MessageBoxService.Alert(
                "Additional Information",
                string.Format(
                    "{0}",
                    isMoreThanOne
                        ? "Please select only 1 row."
                        : "Please select at least 1 row."),
                string.Format(
                    "{0}",
                    isMoreThanOne
                        ? "Only 1 Document Certificate Authorisation Additional Reference record can be "
                          + alertType + " at a time"
                        : "At least 1 Document Certificate Authorisation Additional Reference record row must be selected"));
        }
    }
}
