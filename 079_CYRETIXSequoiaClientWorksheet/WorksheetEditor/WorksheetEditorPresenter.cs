/*
 * Drives a worksheet editor screen. It loads one worksheet header by reference on a background
 * worker and wraps it in an editable Header model with Row items. It binds that model to the view
 * and to a toolbar grid presenter, and it runs the screen's commands: save, delete, add or remove
 * rows, report, update from the product catalogue, account lookup, change customer and retry. The
 * constructor creates the commands, subscribes to aggregator events and starts loading inco terms.
 * OpenEntity must store the worksheet to open before FormShown or RetryCommand start the load.
 * HostClosing may cancel the close to prompt for unsaved changes, and HostClosed unsubscribes and
 * disposes. The shared fields m_Worksheet, the binding sources and the m_Closed and m_Disposed
 * flags are read both by UI handlers and by background work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Worksheet.Constants;
using CYRETIX.Sequoia.Client.Worksheet.Events;
using CYRETIX.Sequoia.Client.Worksheet.Properties;
using CYRETIX.Sequoia.Client.WorksheetShared.Controllers;
using CYRETIX.Sequoia.Client.WorksheetShared.DataModel;
using CYRETIX.Sequoia.Client.WorksheetShared.Events;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Server.Client.WorksheetService;
using DevExpress.XtraBars;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Worksheet.WorksheetEditor
{
    public class WorksheetEditorPresenter : IWorksheetEditorPresenter
    {
        /// <summary>
        /// The logger is typed to the declaring class through reflection, so log entries are
        /// attributed to this presenter.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set only after a confirmed delete. It suppresses the save prompt in HostClosing and
        /// makes HasChanges false and ReportCommandHandler a no-op.
        /// </summary>
        private bool m_Deleting;
        /// <summary>
        /// The editable model built from the loaded header. It is null until the background load
        /// has finished, which is why the event handlers check it first.
        /// </summary>
        private Header m_Worksheet;
        /// <summary>
        /// A one-item list holding m_Worksheet, so the header fields can be bound through a
        /// BindingSource like any list.
        /// </summary>
        private BindingList<Header> m_HeaderDataSource;
        /// <summary>
        /// Set by Dispose(bool). It stops the ValidateAll loop and makes HasChanges and
        /// ReportCommandHandler do nothing.
        /// </summary>
        private bool m_Disposed;
        private SubscriptionToken m_ObjectDeletedEventToken;
        /// <summary>
        /// The arguments passed to OpenEntity. GetDataAsync reads the reference from them, and
        /// DeleteCommandHandler republishes them once the delete succeeds.
        /// </summary>
        private OpenWorksheetEventArgs m_WorksheetToEdit;
        private BindingSource m_WorksheetBindingSource;
        /// <summary>
        /// The binding source over the model's rows. It feeds the grid, and its CurrentChanged and
        /// CurrentItemChanged events drive the validation popup.
        /// </summary>
        private BindingSource m_RowBindingList;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Set when the user hides the validation popup. OnCurrentItemChanged then keeps it hidden
        /// until OnCurrentChanged clears the flag on a move to another row.
        /// </summary>
        private bool m_ValidationNotificationHidden;
        /// <summary>
        /// The row that was current when the data loaded. Its property changes refresh the popup
        /// until the user selects a different row.
        /// </summary>
        private Row m_FirstRowToValidate;
        /// <summary>
        /// Written on the UI thread by HostClosed and read by the background loader and the
        /// thread-pool validation. It is volatile so those threads see the write without caching
        /// it.
        /// </summary>
        private volatile bool m_Closed;
        /// <summary>
        /// Built together with the model in CreateWorksheetModel and handed to the view's
        /// SetupBindings.
        /// </summary>
        private WorksheetSupplierManager m_Manager;
        private SubscriptionToken m_LookupSequoiaEventToken;
        private bool m_CustomsWarehousingEnabled;
        /// <summary>
        /// Resolved only when customs warehousing is enabled, so every use sits behind
        /// m_CustomsWarehousingEnabled.
        /// </summary>
        private ICustomsWarehousingServiceClient m_CustomsWarehousingServiceClient;
        /// <summary>
        /// The site short codes bound to the view's warehouse site list. It is cleared and refilled
        /// in place rather than replaced.
        /// </summary>
        private readonly IList<string> m_SitesList = new List<string>();
        private readonly IWorksheetServiceClient m_WorksheetService;
        private SubscriptionToken m_UpdateWorksheetCustomerToken;

        internal object ViewObject
        {
            get
            {
                return m_Worksheet;
            }
        }

        /// <summary>
        /// The view this presenter controls. Its IsBusy flag decides whether the header-level
        /// commands can execute.
        /// </summary>
        public IWorksheetEditorView EditorView { get; set; }

        /// <summary>
        /// Its ActionUri is also used in CheckForChanges to check that the user may save before
        /// saving on close.
        /// </summary>
        public ICommand SaveCommand { get; private set; }

        public ICommand DeleteCommand { get; private set; }

        public ICommand AddRowCommand { get; private set; }

        public ICommand DeleteRowCommand { get; private set; }

        public ICommand ReportCommand { get; private set; }

        public ICommand UpdateFromProductCommand { get; private set; }

        public ICommand LookupAccountCommand { get; private set; }

        public ICommand ChangeCustomerCommand { get; private set; }

        public ICommand RetryCommand { get; private set; }

        /// <summary>
        /// Resolved lazily in BuildGrid. It is null before the first successful load and again
        /// after HostClosed, so users check it first.
        /// </summary>
        protected IToolbarGridPresenter<Row> ListPresenter { get; private set; }

        protected IUnityContainer UnityContainer { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        protected IClientWorksheetService ClientWorksheetService { get; private set; }

        protected IAuthorisationService AuthorisationService { get; private set; }

        protected IEventAggregator EventAggregator { get; private set; }

        protected IValidationDialogService ValidationDialogService { get; private set; }

        protected ISequoiaEntityLookupService LookupService { get; private set; }

        protected ILookupDialogService LookupDialogService { get; private set; }

        protected IProductLookupController ProductLookupController { get; private set; }

        /// <summary>
        /// Dependencies are assigned before CreateCommands and BindEvents because both resolve from
        /// UnityContainer or subscribe through EventAggregator. The warehousing client is resolved
        /// here, before any worksheet load can reach SetupSites.
        /// </summary>
        public WorksheetEditorPresenter(IWorksheetEditorView editorView,
            IMessageBoxService messageBoxService,
            IClientWorksheetService clientWorksheetService,
            IAuthorisationService authorisationService,
            IDomainEntitiesProvider domainEntitiesProvider,
            IEventAggregator eventAggregator,
            IValidationDialogService validationDialogService,
            ISequoiaEntityLookupService lookupService,
            ILookupDialogService lookupDialogService,
            IProductLookupController productLookupController,
            IUnityContainer unityContainer,
            IServiceClientFactory serviceClientFactory)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            UnityContainer = unityContainer;
            // The worksheet service client comes from the factory rather than the container. It is
            // used to remap product details onto the header.
            m_WorksheetService = serviceClientFactory.GetServiceClient<IWorksheetServiceClient>();
            EditorView = editorView;
            MessageBoxService = messageBoxService;
            ClientWorksheetService = clientWorksheetService;
            AuthorisationService = authorisationService;
            EventAggregator = eventAggregator;
            ValidationDialogService = validationDialogService;
            LookupService = lookupService;
            LookupDialogService = lookupDialogService;
            ProductLookupController = productLookupController;
            // Any product update made through the lookup controller revalidates the grid, once a
            // grid exists.
            ProductLookupController.ProductUpdated += WorksheetRowProductUpdatedHandler;

            CreateCommands();
            BindEvents();

            EditorView.SetFormCaption(Resources.WorksheetEditorTitle);
            EditorView.SetPresenter(this);
            // Inco terms load on a background worker while the editor opens. The result reaches
            // the view only through OnBackgroundWorkerCompleted.
            GetIncoTerms();
            SetupForWarehousing();

            m_Deleting = false;
        }

        /// <summary>
        /// Reads the user's warehousing setting once. The warehousing client is resolved only when
        /// that setting is on.
        /// </summary>
        private void SetupForWarehousing()
        {
            IUserInfoService userInfoService = UnityContainer.Resolve<IUserInfoService>();
            m_CustomsWarehousingEnabled = userInfoService.IsCustomWarehousingEnabled();
            if (m_CustomsWarehousingEnabled)
                m_CustomsWarehousingServiceClient = UnityContainer.Resolve<ICustomsWarehousingServiceClient>();
        }

        /// <summary>
        /// The tokens for the object-deleted, lookup and customer-updated subscriptions are kept so
        /// that HostClosed can unsubscribe them.
        /// </summary>
        private void BindEvents()
        {
            m_ObjectDeletedEventToken = EventAggregator.GetEvent<ObjectDeletedEvent<IWorksheetHeader>>().Subscribe(OnObjectDeleted);
            EventAggregator.GetEvent<SequoiaMainWindowStateChangedEvent>().Subscribe(OnSequoiaShellStateChanged);
            m_LookupSequoiaEventToken = EventAggregator.GetEvent<LookupUnboundEntityEvent>().Subscribe(OnLookupSequoiaEntityEvent);
            m_UpdateWorksheetCustomerToken = EventAggregator.GetEvent<WorksheetCustomerUpdatedEvent>().Subscribe(OnWorksheetCustomerUpdatedEvent);
        }

        /// <summary>
        /// Events for other worksheets are ignored by comparing the entity's parent id with this
        /// header's id. Only "ProductCode" lookups are handled, against the row whose id matches
        /// the entity id, and First throws if no row has that id.
        /// </summary>
        private void OnLookupSequoiaEntityEvent(ILookupUnboundEntityEventArgs eventArgs)
        {
            if (m_Worksheet == null || eventArgs.EntityIdentifier.ParentId != m_Worksheet.WorksheetHeaderId)
                return;

            if (eventArgs.LookupIdentifier == "ProductCode")
            {
                ProductLookupController.LookupProduct(eventArgs.LookupData, m_Worksheet, m_Worksheet.WorksheetRows.First(x=> x.WorksheetRowId == eventArgs.EntityIdentifier.EntityId), true);
                
            }
        }

        /// <summary>
        /// Ignored until BuildGrid has created the grid presenter.
        /// </summary>
        private void WorksheetRowProductUpdatedHandler(object sender, EventArgs e)
        {
            if(ListPresenter == null) return;

            ListPresenter.Validate();
        }

        /// <summary>
        /// Product-catalogue and validation popups follow the main window: they hide while it is
        /// minimized and show again in any other state.
        /// </summary>
        private void OnSequoiaShellStateChanged(FormWindowState state)
        {
            if (EditorView == null)
                return;

            if (state == FormWindowState.Minimized)
                EditorView.PopupNotificationManager.Hide();
            else
                EditorView.PopupNotificationManager.Show();
        }

        /// <summary>
        /// Save and Report carry action URIs for authorisation checks. The four header commands
        /// take CanExecute, so they are disabled while the view is busy, and the row, lookup, retry
        /// and change-customer commands have no such guard.
        /// </summary>
        private void CreateCommands()
        {
            IDelegateCommandFactory commandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            SaveCommand = commandFactory.CreateDelegateCommand<IWorksheetHeader>(SaveCommandHandler, CanExecute, "action://worksheets/amend");
            DeleteCommand = commandFactory.CreateDelegateCommand<IWorksheetHeader>(DeleteCommandHandler, CanExecute);
            AddRowCommand = commandFactory.CreateDelegateCommand<object>(AddRowCommandHandler);
            DeleteRowCommand = commandFactory.CreateDelegateCommand<object>(DeleteRowCommandHandler);
            ReportCommand = commandFactory.CreateDelegateCommand<IWorksheetHeader>(ReportCommandHandler, CanExecute, "action://worksheets/report/create");
            UpdateFromProductCommand = commandFactory.CreateDelegateCommand<IWorksheetHeader>(UpdateFromProductCommandHandler, CanExecute);
            LookupAccountCommand = commandFactory.CreateDelegateCommand<object>(LookupAccountCommandHandler);
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            ChangeCustomerCommand = commandFactory.CreateDelegateCommand<object>(ChangeCustomerCommandHandler);
        }

        /// <summary>
        /// Does not change the customer itself. It publishes a request with the worksheet's
        /// identity, and the change comes back through WorksheetCustomerUpdatedEvent.
        /// </summary>
        private void ChangeCustomerCommandHandler(object obj)
        {
            if (!CanWorksheetCustomerBeChanged())
                return;
            var args = new ChangeWorksheetCustomerEventArgs
            {
                WorksheetIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IWorksheetHeader>(m_Worksheet.WorksheetHeaderId),
                WorksheetReference = m_Worksheet.WorksheetReference,
                WorksheetType = m_Worksheet.WorksheetType
            };

            EventAggregator.GetEvent<ChangeWorksheetCustomerEvent>().Publish(args);
        }

        /// <summary>
        /// Applies a customer change only when the event's identifier matches this worksheet's
        /// header id, and copies the new short code and name onto the model.
        /// </summary>
        private void OnWorksheetCustomerUpdatedEvent(WorksheetCustomerUpdatedArgs args)
        {
            if (m_Worksheet == null)
                return;

            if (args.WorksheetIdentifier.Id != m_Worksheet.WorksheetHeader.Id)
                return;

            m_Worksheet.CustomerShortCode = args.NewCustomerAccount.ShortCode;
            m_Worksheet.CustomerName = args.NewCustomerAccount.Name;
        }

        /// <summary>
        /// Refuses, with an alert, when the header is finalised or any row has been linked to a
        /// declaration item. Rows whose wrapped entity is not an IWorksheetRow are left out of the
        /// linked check.
        /// </summary>
        private bool CanWorksheetCustomerBeChanged()
        {
            IEnumerable<IWorksheetRow> worksheetRows = m_Worksheet.WorksheetRows
                .Where(x => x.WrappedEntity is IWorksheetRow)
                .Select(x=> (IWorksheetRow)x.WrappedEntity);

            if (m_Worksheet.WorksheetHeader.WorksheetStatus
                == (int)DataModel.WorksheetStatus.Finalised
                || worksheetRows.Any(x => x.HasBeenLinkedToDeclarationItem))
            {
                MessageBoxService.Alert(Resources.WorksheetCustomerCannotBeChangedCaption,
                    Resources.WorksheetCustomerCannotBeChangedMessage,
                    Resources.WorksheetCustomerCannotBeChangedExplanation);
                return false;
            }

            return true;
        }

        private void LookupAccountCommandHandler(object obj)
        {
            LookupAccount(obj);
        }

        /// <summary>
        /// Any argument that is not a string gives empty lookup text; for example 42 searches with
        /// "". The dialog's selection becomes the Supplier of the header currently bound to the
        /// form. A cancelled or non-entity result returns null and leaves the supplier unchanged.
        /// </summary>
        public IAccountLookup LookupAccount(object obj)
        {
            string lookupText = obj is string ? obj.ToString() : string.Empty;
            // The same {0} placeholder appears twice, so short code and name are both matched on
            // the one text.
            const string queryString = "([ShortCode] Like '%{0}%' or [Name] Like '%{0}%')";
            lookupText = WorksheetSupplierManager.GetSupplierShortCode(lookupText);
            Dictionary<string, object> lookupParams = new Dictionary<string, object>
                                                          {
                                                              { "LookupText", lookupText},
                                                              { "Title", "Account"},
                                                              { "Description", "Lookup Account by Shortcode or Name"},
                                                              { "ClientLookupService", LookupService},
                                                              { "SequoiaQuery", new SequoiaQuery(queryString)},
                                                              { "SequoiaEntityType", typeof(IAccountLookup)},
                                                              { "FilterColumns", new[] { "Name", "ShortCode" }},
                                                              { "GridBuilderName", "grid://PocoAccountLookupGrid"},
                                                              { "Width", 400},
                                                              { "Height", 600}
                                                          };

            const string serviceName = "lookupDialog://sequoiaEntityLookupDefault";

            // The "as" cast means any result that is not an ISequoiaEntity is treated like a
            // cancelled dialog.
            ISequoiaEntity lookupResult = LookupDialogService.Lookup(serviceName, lookupParams) as ISequoiaEntity;
            if (lookupResult == null)
                return null;

            var newSupplier = new Supplier(lookupResult as IAccountLookup);
            ((Header)m_WorksheetBindingSource.Current).Supplier = newSupplier;

            return lookupResult as IAccountLookup;
        }

        /// <summary>
        /// The header argument is not used. The commands are enabled exactly when the view is not
        /// busy.
        /// </summary>
        private bool CanExecute(IWorksheetHeader worksheetHeader)
        {
            return !EditorView.IsBusy;
        }

        /// <summary>
        /// Unsaved changes are saved first, and a failed save aborts. Worksheets flagged to ignore
        /// the product catalogue get an alert and go no further.
        /// </summary>
        private void UpdateFromProductCommandHandler(IWorksheetHeader obj)
        {
            if (HasChanges() && !DoSave())
            {
                return;
            }

            EditorView.Validate();

            if (m_Worksheet.IgnoreProductCatalogue)
            {
                MessageBoxService.Alert(Resources.UpdateFromProductCatalogueCaption, 
                                              Resources.UpdateFromProductCatalogueDisabledMessage, null);
                return;
            }

            // These ids are returned by PromptCustom for the matching buttons. Any result other
            // than 1, including closing the dialog, cancels the update.
            const int updateButtonResult = 1;
            const int cancelButtonResult = 2;

            var settings = new CustomDialogConfig
                               {
                                   MainIcon = DialogIcon.Question,
                                   WindowTitle = Resources.UpdateFromProductCatalogueCaption,
                                   MainInstruction = Resources.UpdateFromProductCatalogueQuestion,
                                   MessageText = Resources.UpdateFromProductCatalogueDetailedQuestion,
                                   FooterText = Resources.UpdateFromProductCatalogueExplanation,
                                   Buttons = new[]
                                                 {
                                                     new CustomDialogButton(updateButtonResult, Resources.UpdateFromProductCatalogueUpdateCaption),
                                                     new CustomDialogButton(cancelButtonResult, Resources.UpdateFromProductCatalogueCancelCaption)
                                                 }
                               };
            
            var result = MessageBoxService.PromptCustom(settings);
            if (result != updateButtonResult)
                return;

            // The server remaps product details onto the saved header, and the returned entity
            // replaces the model's wrapped one. The rows are then rebuilt with the product handler
            // attached, and all rows are revalidated in the background.
            m_Worksheet.WrappedEntity = m_WorksheetService.MapProductDetailsByWorksheetHeader(m_Worksheet.WorksheetHeader);
            m_Worksheet.RefreshModelFromWorksheet(ProductLookupController.RowPropertyChangedHandler);
            ValidateAll();
        }

        /// <summary>
        /// The report is read from the server by worksheet reference. Pending edits are therefore
        /// saved first so the report reflects them, and a failed save cancels the report.
        /// </summary>
        private void ReportCommandHandler(IWorksheetHeader obj)
        {
            if (m_Disposed || m_Deleting)
            {
                return;
            }

            if (HasChanges() && !DoSave())
            {
                return;
            }

            string reportCaption = string.Format(Resources.WorksheetReportCaptionFormat,m_Worksheet.WorksheetReference);
            
            IExportableTabularReportPreviewPresenter reportPreviewPresenter = UnityContainer.Resolve<IExportableTabularReportPreviewPresenter>();
            // With a reference "WS1", DefaultFileName is "WorksheetReport_WS1_". The 800 by 600
            // size only sizes the preview dialog.
            var options = new ExportableTabularReportPreviewServiceOptions
                              {
                                  DialogSize = new Size(800, 600),                                  
                                  ViewCaption = reportCaption,
                                  ViewName = "worksheetreport",
                                  TitlebarCaption = Resources.WorksheetReportCaption,
                                  ViewDescription = Resources.WorksheetReportDescription,
                                  DefaultFileName = string.Format("WorksheetReport_{0}_",m_Worksheet.WorksheetReference),
                                  GridBuilderName = Constants.GridBuilderNames.WorksheetReportGridBuilderName
                              };

            // The data source is passed as a callback, so the preview presenter decides when
            // GetReportDataSource runs.
            reportPreviewPresenter.PreviewReportDialog<IWorksheetReportRow>(GetReportDataSource, options);
        }

        private object GetReportDataSource()
        {
            return ClientWorksheetService.GetWorksheetReportData(m_Worksheet.WorksheetReference);
        }

        /// <summary>
        /// Matches by worksheet reference rather than id. An editor for the same worksheet closes
        /// when a delete is published from elsewhere.
        /// </summary>
        private void OnObjectDeleted(IWorksheetHeader headerDeleted)
        {
            // If the deleted worksheet is not of interest, just return.
            if (headerDeleted == null || m_Worksheet == null || headerDeleted.WorksheetReference != m_Worksheet.WorksheetReference)
                return;

            EventAggregator.GetEvent<CloseViewEvent>().Publish(EditorView);
        }

        /// <summary>
        /// The prompt comes first. After it, exactly one selected row is removed, and with zero or
        /// several selected the handler returns without removing anything.
        /// </summary>
        private void DeleteRowCommandHandler(object obj)
        {
            if (MessageBoxService.PromptDelete("Row") == PromptDeleteResult.DontDelete)
                return;

            var selectedRows = ListPresenter.SelectedRows;
            if (selectedRows.Count != 1)
                return;

            Row rowToDelete = selectedRows[0];
            // The controller's property-changed handler is passed so the model can detach it from
            // the removed row.
            m_Worksheet.RemoveRow(rowToDelete, ProductLookupController.RowPropertyChangedHandler);
            // Refreshes the grid's items after the model's row list changed, without signalling a
            // change of columns.
            m_RowBindingList.ResetBindings(false);
        }

        private void AddRowCommandHandler(object obj)
        {
            // Gives one more than the highest line number. Rows numbered 1, 2 and 5 give 6, and an
            // empty worksheet gives FirstOrDefault's 0 plus 1, which is 1.
            int nextLineNumber = m_Worksheet.WorksheetRows.OrderByDescending(worksheetRow => worksheetRow.LineNumber).Select(worksheetRow => worksheetRow.LineNumber).FirstOrDefault() + 1;
            var newWorksheetRow = m_DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetRow>();
            // The new entity is wrapped in a Row with the product handler attached. The line
            // number is set on the wrapper after it has been added.
            var row = m_Worksheet.AddRow(newWorksheetRow, ProductLookupController.RowPropertyChangedHandler);
            row.LineNumber = nextLineNumber;

            m_RowBindingList.ResetBindings(false);
        }

        /// <summary>
        /// The save result is not used here. DoSave reports its own errors.
        /// </summary>
        private void SaveCommandHandler(IWorksheetHeader obj)
        {
            DoSave();
        }

        /// <summary>
        /// Deletion is blocked, through the validation dialog, when any row is linked to a
        /// declaration. Otherwise the named delete controller does the work and reports success as
        /// a bool.
        /// </summary>
        private void DeleteCommandHandler(IWorksheetHeader obj)
        {
            if (m_Worksheet.WorksheetRows.Any(x => x.HasBeenLinkedToDeclaration))
            {
                ValidationDialogService.CheckAndNotify(new List<IFailedValidationResult>
                    {
                        new FailedValidationResult
                            {
                                ErrorMessage =
                                    "Worksheet cannot be deleted as it is linked to one or more Declarations.",
                                ErrorType = FailedValidationType.Error
                            }
                    },
                    Resources.DeleteWorksheetControllerDisplayCreationErrorsCaption);
                return;
            }


            var result = UnityContainer.Resolve<IDeleteWorksheetController>("deleteChiefWorksheet").DeleteWorksheet(m_Worksheet);

            if (!result)
                return;

            // m_Deleting is set before the close is published, so HostClosing skips the
            // unsaved-changes prompt for the worksheet just deleted.
            m_Deleting = true;
            EventAggregator.GetEvent<ObjectDeletedEvent<OpenWorksheetEventArgs>>().Publish(m_WorksheetToEdit);
            EventAggregator.GetEvent<CloseViewEvent>().Publish(EditorView);
        }

        /// <summary>
        /// Validation runs on a thread-pool thread, not the UI thread, and each row gets the view
        /// in its Validate call. The loop stops early once the editor is closed or disposed, so
        /// rows after that point stay unvalidated.
        /// </summary>
        private void ValidateAll()
        {
            ThreadPoolWrapper threadPoolWrapper = new ThreadPoolWrapper();
            threadPoolWrapper.QueueUserWorkItem(x =>
                                                    {
                                                        var validationContext = new ValidationContext
                                                                                    {
                                                                                        ValidationType = ValidationType.Commit,
                                                                                        ValidationLevel = ValidationLevel.Error,
                                                                                        ValidationMode = ValidationMode.UpToSpecifiedLevel
                                                                                    };

                                                        foreach (Row row in m_Worksheet.WorksheetRows)
                                                        {
                                                            if (m_Closed)
                                                                break;
                                                            
                                                            if(m_Disposed)
                                                            {
                                                                return;
                                                            }

                                                            row.Validate(validationContext, EditorView);
                                                        }
                                                    });
        }

        /// <summary>
        /// Raised when a property of the current row changes. The popup shows only when the row has
        /// messages and the user has not hidden it, and the message list is refreshed either way.
        /// </summary>
        private void OnCurrentItemChanged(object sender, EventArgs e)
        {
            Row currentRow = m_RowBindingList.Current as Row;
            if (currentRow == null)
                return;

            if (SetViewValidationMessages(currentRow) > 0 && !m_ValidationNotificationHidden)
                EditorView.ShowValidationMessages(true);
            else
                EditorView.ShowValidationMessages(false);
        }

        /// <summary>
        /// Raised when a different row becomes current. The popup shows whenever that row has
        /// messages, and the hidden flag is then reset for the new row.
        /// </summary>
        private void OnCurrentChanged(object sender, EventArgs e)
        {
            Row currentRow = m_RowBindingList.Current as Row;
            if (currentRow == null)
            {
                EditorView.ShowValidationMessages(false);
                return;
            }

            EditorView.ShowValidationMessages(SetViewValidationMessages(currentRow) > 0);
            m_ValidationNotificationHidden = false;

            // unsubscribe from previous first row validation
            if (m_FirstRowToValidate != null && m_FirstRowToValidate != currentRow)
            {
                m_FirstRowToValidate.PropertyChanged -= OnFirstRowToValidatePropertyChanged;
                m_FirstRowToValidate = null;
            }
        }

        /// <summary>
        /// Called by the view when the user hides the popup. It keeps the popup hidden until
        /// another row is selected.
        /// </summary>
        public void NotificationHiddenByUser()
        {
            m_ValidationNotificationHidden = true;
        }

        /// <summary>
        /// The Select is lazy, so an exception raised while reading ValidationErrors surfaces
        /// inside AddRange and is caught. It then becomes a single error-level message, which makes
        /// the count at least 1. The view always receives the list, and an empty list clears old
        /// messages.
        /// </summary>
        private int SetViewValidationMessages(Row row)
        {
            var popUpMessages = new List<PopupNotificationMessage>();
            try
            {
                var messages = row.ValidationErrors.Select(x => new PopupNotificationMessage { Message = x.ErrorMessage, MessageLevel = MessageLevel.Warning });
                popUpMessages.AddRange(messages);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured validating a realHeader row.").Exception(ex));
                popUpMessages.Add(new PopupNotificationMessage { Message = ex.Message, MessageLevel = MessageLevel.Error });
            }
            EditorView.SetValidationMessages(popUpMessages);

            return popUpMessages.Count();
        }

        private void GetIncoTerms()
        {
            WrappedBackgroundWorkerProvider backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            backgroundWorkerProvider.GetBackgroundWorker(GetIncoTermsAsync, OnBackgroundWorkerCompleted).RunWorkerAsync();
        }

        /// <summary>
        /// The result reaches the view only when it is an IList&lt;ISequoiaEntity&gt;. Any other
        /// result leaves the inco-term list unset.
        /// </summary>
        private void OnBackgroundWorkerCompleted(object obj, RunWorkerCompletedEventArgs arg)
        {
            var incoTerms = arg.Result as IList<ISequoiaEntity>;
            if (incoTerms != null)
                EditorView.SetIncoTerms(incoTerms);
        }

        private void GetIncoTermsAsync(object obj, DoWorkEventArgs arg)
        {
            arg.Result = LookupService.Lookup(typeof(IIncoTermLookup), new SequoiaQuery(null)).ToList();
        }

        /// <summary>
        /// Called from the background loader. Row wrappers get the product handler and are marked
        /// clean, and the supplier is filled from the account found by the header's short code. The
        /// header's dirty flag is cleared last, after all the setup assignments, so a freshly
        /// loaded worksheet does not count as changed.
        /// </summary>
        private Header CreateWorksheetModel(IWorksheetHeader realHeader)
        {
            var worksheet = new Header(realHeader);
            m_Manager = new WorksheetSupplierManager(this, worksheet);

            IAccountLookup supplier = GetSupplierFromShortCode(realHeader.SupplierShortCode);

            // When no single account matches the short code, the model's supplier is left as the
            // Header constructor set it.
            if (supplier != null)
            {
                if (worksheet.Supplier == null)
                {
                    worksheet.Supplier = new Supplier();
                }
                worksheet.Supplier.Eori = supplier.Eori;
                worksheet.Supplier.Name = supplier.Name;
                worksheet.Supplier.ShortCode = supplier.ShortCode;
                worksheet.Supplier.Id = supplier.Id;
            }

            foreach (IWorksheetRow row in realHeader.WorksheetRows)
            {
                Row newRow = worksheet.AddRow(row, ProductLookupController.RowPropertyChangedHandler);
                newRow.IsDirty = false;
            }

            SetupSites(worksheet);

            worksheet.IsDirty = false;

            return worksheet;
        }

        /// <summary>
        /// Single quotes are doubled, so O'Neil gives [ShortCode] = 'O''Neil'. A null short code
        /// formats as an empty string. A result is returned only when exactly one account matches,
        /// and zero or several matches return null.
        /// </summary>
        public IAccountLookup GetSupplierFromShortCode(string shortCode)
        {
            string queryString = string.Format("[ShortCode] = '{0}'", shortCode == null ? null : shortCode.Replace("'", "''"));
            var supplier = LookupService.Lookup(typeof(IAccountLookup), new SequoiaQuery(queryString)).ToArray();
            if (supplier.Length == 1)
                return supplier[0] as IAccountLookup;

            return null;
        }

        /// <summary>
        /// Returns false at the first failing step: view validation, domain validation of a fresh
        /// copy, or server errors. Server errors are shown one per line in an alert. Only a clean
        /// save clears the dirty flags on the header and every row, and callers use the result to
        /// abort their own action.
        /// </summary>
        private bool DoSave()
        {
            if (!EditorView.Validate())
                return false;

            // ensure we don't save any entities we don't want to
            var worksheetHeaderToSave = CreateWorksheetHeaderToSave();

            if (!ValidateWorksheet(worksheetHeaderToSave))
                return false;

            // map changes from grid back to domain objects and save
            ClientServiceSaveResult result = ClientWorksheetService.SaveChanges(worksheetHeaderToSave);
            if (result.ErrorList.Any())
            {
                var sb = new StringBuilder();
                foreach (string item in result.ErrorList)
                    sb.Append(item).Append(Environment.NewLine);

                MessageBoxService.Alert(Resources.WorksheetEditorTitle, Resources.ErrorSavingText, sb.ToString());

                return false;
            }

            m_Worksheet.IsDirty = false;

            foreach (Row header in m_Worksheet.WorksheetRows)
            {
                header.IsDirty = false;
            }

            return true;
        }

        /// <summary>
        /// Runs commit-level validation up to error level and turns each error into a failed
        /// result. DoSave continues only when CheckAndNotify returns true.
        /// </summary>
        private bool ValidateWorksheet(IWorksheetHeader worksheetHeader)
        {
            var validationContext = new ValidationContext
                                        {
                                            ValidationLevel = ValidationLevel.Error,
                                            ValidationType = ValidationType.Commit,
                                            ValidationMode = ValidationMode.UpToSpecifiedLevel
                                        };
            var results = worksheetHeader.Validate(validationContext).Select(
                            validationError => new FailedValidationResult { ErrorMessage = validationError.ErrorMessage, ErrorType = FailedValidationType.Error }).Cast<IFailedValidationResult>();

            return ValidationDialogService.CheckAndNotify(results);
        }

        /// <summary>
        /// A new header with the model's id receives the model's properties through ValueInjecter's
        /// default injection, which copies properties that share a name and type. The supplier
        /// short code is set by hand because the model holds a Supplier object, and a missing
        /// supplier gives an empty code. Rows are added in model order as their wrapped entities.
        /// </summary>
        private IWorksheetHeader CreateWorksheetHeaderToSave()
        {
            var worksheetHeaderToSave = m_DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetHeader>(m_Worksheet.WorksheetHeaderId);
            new ValueInjecter().Inject(worksheetHeaderToSave, m_Worksheet);
            worksheetHeaderToSave.SupplierShortCode = m_Worksheet.Supplier == null ? string.Empty : m_Worksheet.Supplier.ShortCode;

            foreach (Row worksheetRow in m_Worksheet.WorksheetRows)
            {
                worksheetHeaderToSave.WorksheetRows.Add((worksheetRow.WrappedEntity as IWorksheetRow));
            }
            return worksheetHeaderToSave;
        }

        /// <summary>
        /// When the worksheet is being deleted, cancel is left as the host passed it and no prompt
        /// is shown.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (!m_Deleting)
                cancel = CheckForChanges();
        }

        /// <summary>
        /// False while deleting, after disposal or before the model has loaded. Otherwise true when
        /// the header or any row is dirty.
        /// </summary>
        private bool HasChanges()
        {
            return !(m_Deleting || m_Disposed || m_Worksheet == null || !(m_Worksheet.IsDirty || m_Worksheet.WorksheetRows.Where(worksheetRow => worksheetRow.IsDirty).Any())) ;
        }

        /// <summary>
        /// Returns true to keep the editor open. Cancel keeps it open. Save keeps it open unless
        /// the user is authorised and the save succeeds. DontSave, or no changes at all, lets it
        /// close.
        /// </summary>
        private bool CheckForChanges()
        {
            if (HasChanges())
            {
                PromptSaveResult res = MessageBoxService.PromptSave();
                switch (res)
                {
                    case PromptSaveResult.Cancel:
                        return true;

                    case PromptSaveResult.Save:
                        if (AuthorisationService.IsAuthorised(SaveCommand.ActionUri, m_Worksheet))
                            return !DoSave();
                        return true;

                    case PromptSaveResult.DontSave:
                        return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Loading starts when the form is shown, which relies on OpenEntity having already stored
        /// the worksheet to fetch.
        /// </summary>
        public void FormShown()
        {
            GetDataAsync();
        }

        /// <summary>
        /// Reloads from scratch after the error view was shown.
        /// </summary>
        private void RetryCommandHandler(object obj)
        {
            GetDataAsync();
        }

        /// <summary>
        /// Marks the view busy so the header commands stay disabled until the load completes.
        /// </summary>
        public void OpenEntity(OpenWorksheetEventArgs worksheetListItemToEdit)
        {
            m_WorksheetToEdit = worksheetListItemToEdit;
            SetBusy(true);
        }

        /// <summary>
        /// CanExecute reads IsBusy, so the commands are told to re-query after every change.
        /// </summary>
        private void SetBusy(bool busy)
        {
            EditorView.IsBusy = busy;
            RaiseCanExecuteChangedEvents();
        }

        /// <summary>
        /// Only the four header commands take CanExecute, so only they need re-querying.
        /// </summary>
        private void RaiseCanExecuteChangedEvents()
        {
            ((DelegateCommand<IWorksheetHeader>)SaveCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<IWorksheetHeader>)DeleteCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<IWorksheetHeader>)ReportCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<IWorksheetHeader>)UpdateFromProductCommand).RaiseCanExecuteChanged();
        }

        /// <summary>
        /// The worker thread fetches the header, builds the model and binding sources and starts
        /// row validation. The completion handler then builds the grid and bindings and subscribes
        /// to changes. Any exception in either part shows the error view, and the view stays busy
        /// in that case. A close during the fetch abandons the rest in both parts.
        /// </summary>
        private void GetDataAsync()
        {
            WrappedBackgroundWorkerProvider backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();

            var worker = backgroundWorkerProvider.GetBackgroundWorker(

                (obj, e) =>
                    {
                        var header = ClientWorksheetService.GetWorksheetHeader(m_WorksheetToEdit.WorksheetReference);
                        if (m_Closed)
                        { return; }

                        m_Worksheet = CreateWorksheetModel(header);
                        m_HeaderDataSource = new BindingList<Header>{m_Worksheet};
                        m_WorksheetBindingSource = new BindingSourceFactory().MakeUpdatableBindingSource(m_HeaderDataSource);
                        m_RowBindingList = new BindingSourceFactory().MakeUpdatableBindingSource((IBindingList)m_Worksheet.WorksheetRows);
                        ValidateAll();

                        e.Result = m_Worksheet;
                    },

                (obj, e) =>
                {
                    if (e.Error == null)
                    {
                        try
                        {
                            if (m_Closed)
                            { return; }

                            BuildGrid();
                            EditorView.SetupBindings(m_WorksheetBindingSource, m_Manager);
                            // Tax line auto-population shows only for "import" worksheets,
                            // compared case-insensitively. A null type counts as not import.
                            EditorView.ToggleAutoPopulateTaxLinesVisibility(m_Worksheet?.WorksheetType?.ToLower() == "import");
                            m_RowBindingList.CurrentChanged += OnCurrentChanged;
                            m_RowBindingList.CurrentItemChanged += OnCurrentItemChanged;
                            m_Worksheet.PropertyChanged += OnWorksheetHeaderPropertyChanged;
                            // Runs after CurrentChanged is attached, because OnDataLoaded may call
                            // OnCurrentChanged directly.
                            OnDataLoaded();
                            SetBusy(false);
                        }
                        catch (Exception ex)
                        {
                            ShowErrorView();
                            Logger.Error("Unable to fetch realHeader", ex);
                        }
                    }
                    else
                        ShowErrorView();
                });

            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Used both for worker failures and for failures while binding the loaded data.
        /// </summary>
        private void ShowErrorView()
        {
            EditorView.ShowError("770002", Resources.OpenWorksheetActivityName, Resources.OpenWorksheetErrorMessage, "Retry");
        }
        /// <summary>
        /// The property name is taken from a lambda, so it follows a rename of WarehouseIdentity.
        /// The comparison ignores case.
        /// </summary>
        private void OnWorksheetHeaderPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName.Equals(Utilities.GetMemberName(((Header x)=>x.WarehouseIdentity)), StringComparison.CurrentCultureIgnoreCase))
            {
                HandleWarehousePremisesChange();
            }

        }

        /// <summary>
        /// Clearing the identity clears the site and the list. Any other value refetches the sites.
        /// Either way the view is rebound and revalidated.
        /// </summary>
        private void HandleWarehousePremisesChange()
        {
            if (string.IsNullOrEmpty(m_Worksheet.WarehouseIdentity))
            {
                m_Worksheet.WarehouseSite = string.Empty;
                m_SitesList.Clear();
            }
            else
            {
                ResetSitesList();
            }
            EditorView.BindWarehouseSiteList(m_SitesList);
            EditorView.Validate();
        }

        /// <summary>
        /// A no-op when warehousing is disabled, which leaves the current site and list in place.
        /// </summary>
        private void ResetSitesList()
        {
            if (!m_CustomsWarehousingEnabled)
                return;

            m_Worksheet.WarehouseSite = string.Empty;
            m_SitesList.Clear();

            m_CustomsWarehousingServiceClient.GetAllSitesForWarehouseAuthorisation(m_Worksheet.WarehouseIdentity).ForEach(
                site => m_SitesList.Add(site.ShortCode));
        }

        /// <summary>
        /// Also called during the background load. The worksheet's saved site is added when the
        /// authorisation's list lacks it, compared case-insensitively, so the stored value stays
        /// selectable.
        /// </summary>
        private void SetupSites(Header worksheetHeader)
        {
            if (!m_CustomsWarehousingEnabled || String.IsNullOrEmpty(worksheetHeader.WarehouseIdentity))
                return;

            m_CustomsWarehousingServiceClient.GetAllSitesForWarehouseAuthorisation(worksheetHeader.WarehouseIdentity).ForEach(
                site => m_SitesList.Add(site.ShortCode));

            if (worksheetHeader.WarehouseSite != null && !m_SitesList.Contains(worksheetHeader.WarehouseSite, StringComparer.CurrentCultureIgnoreCase))
                    m_SitesList.Add(worksheetHeader.WarehouseSite);

            EditorView.BindWarehouseSiteList(m_SitesList);
        }

        /// <summary>
        /// Nothing is built when no grid presenter can be resolved. Worksheets whose trimmed,
        /// lower-cased type is "import" use the import row builder, and every other type uses the
        /// export builder.
        /// </summary>
        private void BuildGrid()
        {
            if (ListPresenter == null)
            {
                ListPresenter = UnityContainer.SafeResolve<IToolbarGridPresenter<Row>>();
            }

            if (ListPresenter == null)
                return;

            // Sort orders step by 10, so Add sits at 0 and Delete at 10.
            const int moveContextMenuItemSortOrderFactor = 10;

            string gridBuilderName = m_Worksheet.WorksheetType.Trim().ToLower() == "import" ? Constants.GridBuilderNames.ImportRowGridBuilderName : Constants.GridBuilderNames.ExportRowGridBuilderName;
            ListPresenter.BuildGrid(gridBuilderName);
            ListPresenter.DataSource = m_RowBindingList;
            ListPresenter.AddStaticToolbarItem(Resources.WorksheetItemsCaption, null, 0);
            ListPresenter.AddToolbarItemOnly(Resources.AddButtonCaption, Resources.addImage, 0 * moveContextMenuItemSortOrderFactor, AddRowCommand, BarItemLinkAlignment.Default);
            ListPresenter.AddToolbarItemOnly(Resources.DeleteButtonCaption, Resources.deleteImage, 1 * moveContextMenuItemSortOrderFactor, DeleteRowCommand, BarItemLinkAlignment.Default);
            ListPresenter.AddContextMenuOnly(Resources.AddButtonCaption, Resources.addImage, 0 * moveContextMenuItemSortOrderFactor, AddRowCommand, true);
            ListPresenter.AddContextMenuOnly(Resources.DeleteButtonCaption, Resources.deleteImage, 1 * moveContextMenuItemSortOrderFactor, DeleteRowCommand, true);
            // Pressing the down arrow in the grid runs the add-row command.
            ListPresenter.DownArrowCommand = AddRowCommand;
            EditorView.SetRowListView(ListPresenter.View as Control);
        }

        /// <summary>
        /// Does nothing without a current row. A row already known to be invalid shows its messages
        /// at once. IsValid is null until validated, so the handler attached below refreshes the
        /// popup when background validation finishes later.
        /// </summary>
        public void OnDataLoaded()
        {
            if (m_RowBindingList.Count == 0)
                return;

            if (m_RowBindingList.Current == null)
                return;

            m_FirstRowToValidate = (Row)m_RowBindingList.Current;

            if (m_FirstRowToValidate.IsValid.HasValue)
            {
                if (!m_FirstRowToValidate.IsValid.Value)
                    OnCurrentChanged(null, null);
            }

            m_FirstRowToValidate.PropertyChanged += OnFirstRowToValidatePropertyChanged;
        }

        /// <summary>
        /// The sender is ignored. OnCurrentItemChanged reads whatever row is current, which is this
        /// row until the user moves away.
        /// </summary>
        private void OnFirstRowToValidatePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnCurrentItemChanged(null, null);
        }

        /// <summary>
        /// m_Closed is set first so the background loader and validation loop stop. The
        /// product-code lookup cache is invalidated on close, and the final Dispose also makes
        /// HasChanges return false.
        /// </summary>
        public void HostClosed()
        {
            m_Closed = true;
            EventAggregator.GetEvent<ObjectDeletedEvent<Header>>().Unsubscribe(m_ObjectDeletedEventToken);
            EventAggregator.GetEvent<LookupUnboundEntityEvent>().Unsubscribe(m_LookupSequoiaEventToken);
            EventAggregator.GetEvent<InvalidateLookupCacheEvent>().Publish(typeof(IProductCodeLookup));
            EventAggregator.GetEvent<WorksheetCustomerUpdatedEvent>().Unsubscribe(m_UpdateWorksheetCustomerToken);
            if (m_RowBindingList != null)
            {
                m_RowBindingList.CurrentChanged -= OnCurrentChanged;
                m_RowBindingList.CurrentItemChanged -= OnCurrentItemChanged;
            }
            if (ListPresenter != null)
            {
                ListPresenter.HostClosed();
                ListPresenter = null;
            }

            // unsubscribe from row validation
            if (m_FirstRowToValidate != null)
                m_FirstRowToValidate.PropertyChanged -= OnFirstRowToValidatePropertyChanged;

            if (ProductLookupController != null)
            {
                ProductLookupController.ProductUpdated -= WorksheetRowProductUpdatedHandler;
                ProductLookupController = null;
            }

            m_Manager = null;
            Dispose();
        }

        /// <summary>
        /// Standard dispose pattern. The finalizer call is suppressed once managed cleanup has run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// m_Disposed makes repeated calls do nothing. Only the save and delete commands are
        /// disposed and cleared here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    // Release any managed resources
                    if (SaveCommand != null)
                    {
                        SaveCommand.Dispose();
                        SaveCommand = null;
                    }

                    if (DeleteCommand != null)
                    {
                        DeleteCommand.Dispose();
                        DeleteCommand = null;
                    }
                }
                m_Disposed = true;
            }
        }
    }
}
