/*
 * Presents a dialog that lists worksheet summaries for one customer and one declaration movement,
 * so the user can mark rows and return them. Initialize needs NamedParameters set first: it reads
 * the declaration type, customer and size, builds the grid over m_BindingList and runs
 * PerformLookupCommand at once. That command starts a background worker. The worker's work method
 * calls the worksheet service, and its completion handler turns each summary into an
 * AvailableWorksheetRow and rebinds the grid. A failure in setup or fetching replaces the grid
 * with an error view, and a failed fetch also offers RetryCommand. Rows whose Selected flag is set
 * become the dialog output, and HostClosed releases the event subscription taken in the
 * constructor.
 */
namespace CYRETIX.Sequoia.Client.Worksheet.WorksheetSelectionDialog
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Infrastructure;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.LookupDialog;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Worksheet.Constants;
    using CYRETIX.Sequoia.Client.Worksheet.DataModel;
    using CYRETIX.Sequoia.Client.Worksheet.Events;
    using CYRETIX.Sequoia.Client.Worksheet.Properties;
    using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.WorksheetService;

    using BusinessObjectModel;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    using Omu.ValueInjecter;

    public class WorksheetsSelectionPresenter : INonSearchableLookupContentPresenter, ILookupContentPresenter, IModalDialogPresenter, IDisposable
    {
        #region Static Fields

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Fields

        /// <summary>
        /// Set when parameter parsing or grid setup fails, and shown by Initialize in the error
        /// view.
        /// </summary>
        private string m_ErrorMessage;

        /// <summary>
        /// Wraps m_BindingList for the grid. It is replaced after each successful fetch and reset
        /// by UseWorksheetRowHandler so that changed rows redraw.
        /// </summary>
        private BindingSource m_BindingSource;

        private ISequoiaEntityGridPresenter<AvailableWorksheetRow> m_GridPresenter;

        /// <summary>
        /// Created on the first RefreshData and reused for later fetches.
        /// </summary>
        private IBackgroundWorker m_BackgroundWorker;

        private readonly IWorksheetServiceClient m_WorksheetServiceClient;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Set from NamedParameters; its IsExport value selects Export or Import movement for the
        /// fetch.
        /// </summary>
        private DeclarationType m_DeclarationType;

        /// <summary>
        /// Kept so that HostClosed can unsubscribe the handler that BindEvents subscribed.
        /// </summary>
        private SubscriptionToken m_UseWorksheetRowSubscriptionToken;

        private readonly IEventAggregator m_EventAggregator;

        #endregion

        #region ILookupContentPresenter Members

        public object View
        {
            get
            {
                return DefaultLookupContentView;
            }
        }

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        /// <summary>
        /// Must be assigned before Initialize, which reads the Width, Height, DeclarationType and
        /// Customer entries from it.
        /// </summary>
        public Dictionary<string, object> NamedParameters { get; set; }

        #endregion

        #region Properties

        public ICommand AcceptButtonClickedCommand { get; private set; }

        public ICommand PerformLookupCommand { get; private set; }

        public ICommand RetryCommand { get; private set; }

        protected INonSearchableLookupContentView DefaultLookupContentView { get; private set; }

        protected string GridBuilderName
        {
            get
            {
                return GridBuilderNames.AvailableWorksheetsGridBuilderName;
            }
        }

        protected string Title
        {
            get
            {
                return Resources.LookupWorksheetsCaption;
            }
        }

        protected string Description
        {
            get
            {
                return Resources.LookupWorksheetsInstruction;
            }
        }

        protected int Height { get; private set; }

        protected int Width { get; private set; }

        protected bool AutoFetchRecords
        {
            get
            {
                return true;
            }
        }

        protected IUnityContainer UnityContainer { get; set; }

        #endregion

        /// <summary>
        /// Holds every row loaded from the service; the grid binding, the Selected flags and the
        /// dialog output all refer to this one list.
        /// </summary>
        private readonly List<AvailableWorksheetRow> m_BindingList = new List<AvailableWorksheetRow>();

        /// <summary>
        /// Stays empty when no Customer parameter is supplied and is passed to the service
        /// unchanged.
        /// </summary>
        private string m_CustomerShortCode = string.Empty;

        public WorksheetsSelectionPresenter(
                IUnityContainer container,
                INonSearchableLookupContentView defaultLookupContentView,
                IWorksheetServiceClient worksheetServiceClient,
                IDomainEntitiesProvider domainEntitiesProvider,
                IEventAggregator eventAggregator)
        {
            this.m_WorksheetServiceClient = worksheetServiceClient;
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_EventAggregator = eventAggregator;
            this.UnityContainer = container;
            this.DefaultLookupContentView = defaultLookupContentView;
            // Commands are created before Initialize runs, so SetupGrid can attach
            // AcceptButtonClickedCommand to the grid's double-click.
            this.CreateCommands();
            this.BindEvents();
        }

        private void CreateCommands()
        {
            var factory = this.UnityContainer.Resolve<IDelegateCommandFactory>();
            this.PerformLookupCommand = factory.CreateDelegateCommand<string>(this.PerformLookupCommandHandler);
            this.RetryCommand = factory.CreateDelegateCommand<object>(this.RetryCommandHandler);
            this.AcceptButtonClickedCommand = factory.CreateDelegateCommand<object>(this.AcceptButtonClickedCommandHandler);
        }

        protected bool ValidateSelectedRecord()
        {
            // GetDialogOutput always returns a List<AvailableWorksheetRow> from ToList, so this
            // check passes even when no row is selected.
            return this.GetDialogOutput() is List<AvailableWorksheetRow>;
        }

        #region ILookupContentPresenter Members

        public object GetDialogOutput()
        {
            // Returns a new list of the rows whose Selected flag is set, in list order, or an
            // empty list when none are set.
            return this.m_BindingList.Where(row => row.Selected).ToList();
        }

        #endregion

        public void Initialize()
        {
            // Grid setup runs only if the parameters parse; either failure leaves m_ErrorMessage
            // set and falls through to the error view.
            if (this.ParseParameters() && this.SetupGrid())
            {
                this.SetupView();

                if (this.AutoFetchRecords)
                {
                    // AutoFetchRecords is always true, so records are requested as soon as the
                    // view is set up.
                    this.PerformLookupCommand.Execute(null);
                }
            }
            else
            {
                var errorView = this.UnityContainer.Resolve<IErrorView>();
                errorView.ActivityName = Resources.LookupWorksheetActivityName;
                // The same error code is used here and in FailedFetch.
                errorView.ErrorCode = "770001";
                errorView.ErrorMessage = this.m_ErrorMessage;
                this.DefaultLookupContentView.SetGridView(errorView as Control);
            }
        }

        public void HostClosed()
        {
            if (this.m_GridPresenter != null)
            {
                this.m_GridPresenter.HostClosed();
            }

            // Unsubscribes only when BindEvents produced a token.
            if (this.m_UseWorksheetRowSubscriptionToken != null && this.m_EventAggregator != null)
            {
                this.m_EventAggregator.GetEvent<UseWorksheetRowEvent>().Unsubscribe(this.m_UseWorksheetRowSubscriptionToken);
            }
        }

        private void BindEvents()
        {
            this.m_UseWorksheetRowSubscriptionToken = this.m_EventAggregator.GetEvent<UseWorksheetRowEvent>().Subscribe(this.UseWorksheetRowHandler);
        }

        private void UseWorksheetRowHandler(UseWorksheetRowEventPayload payload)
        {
            // Does nothing when the grid has no selection; otherwise only the first selected row
            // takes the payload's IsSelected value as its AutoFinalise flag.
            if (!this.m_GridPresenter.SelectedRows.Any())
            {
                return;
            }

            var firstRow = this.m_GridPresenter.SelectedRows.First();
            if (firstRow == null)
            {
                return;
            }

            firstRow.AutoFinalise = payload.IsSelected;
            // ResetBindings(false) makes bound controls reread item values without treating the
            // list's schema as changed, so the new AutoFinalise value shows.
            this.m_BindingSource.ResetBindings(false);
        }

        private void SetupView()
        {
            this.DefaultLookupContentView.Presenter = this;
            this.DefaultLookupContentView.SetGridView(this.m_GridPresenter.View as Control);
            this.DefaultLookupContentView.SetDialogTitleAndDescription(this.Title, this.Description);
            // Height is passed before Width.
            this.DefaultLookupContentView.SetDialogSize(this.Height, this.Width);
        }

        private bool SetupGrid()
        {
            // A null result records an error message, and Initialize then shows the error view
            // instead of the grid.
            this.m_GridPresenter = this.UnityContainer.Resolve<ISequoiaEntityGridPresenter<AvailableWorksheetRow>>();
            if (this.m_GridPresenter == null)
            {
                this.m_ErrorMessage = Resources.UnableToResolveGridBuilderErrorMessage;
                return false;
            }

            this.m_GridPresenter.BuildGrid(this.GridBuilderName);
            // Double-clicking a row acts like the accept button, including the selection check.
            this.m_GridPresenter.DoubleClickCommand = this.AcceptButtonClickedCommand;

            // An empty data member binds the list itself; the list is still empty here and is
            // filled after the fetch.
            this.m_BindingSource = new BindingSource(this.m_BindingList, string.Empty);

            this.m_GridPresenter.DataSource = this.m_BindingSource;

            return true;
        }

        private void AcceptButtonClickedCommandHandler(object eventArgs)
        {
            if (this.ValidateSelectedRecord())
            {
                // The original event argument is passed through to the host's AcceptCommand.
                this.AcceptCommand.Execute(eventArgs);
            }
        }

        private bool ParseParameters()
        {
            // DeclarationType is the only required parameter; customer, height and width fall back
            // to defaults.
            if (!this.ParseDeclarationTypeFromNamedParameters())
            {
                return false;
            }

            this.ParseCustomerParameter();
            this.ParseHeightFromNamedParameters();
            this.ParseWidthFromNamedParameters();
            return true;
        }

        private void ParseWidthFromNamedParameters()
        {
            object width;
            this.NamedParameters.TryGetValue("Width", out width);

            // A missing or non-integer width, or one below 100, falls back to 292: for example 80
            // gives 292, while 350 stays 350.
            if (!(width is int) || (int)width < 100)
            {
                this.Width = 292;
                return;
            }

            this.Width = (int)width;
        }

        private void ParseHeightFromNamedParameters()
        {
            object height;
            this.NamedParameters.TryGetValue("Height", out height);

            // The same rule as width, with a default of 470: a missing height or one of 99 gives
            // 470, while 500 stays 500.
            if (!(height is int) || (int)height < 100)
            {
                this.Height = 470;
                return;
            }

            this.Height = (int)height;
        }

        private bool ParseDeclarationTypeFromNamedParameters()
        {
            object declarationTypeObject;
            this.NamedParameters.TryGetValue("DeclarationType", out declarationTypeObject);

            // The entry must already be a DeclarationType; a missing entry or a value of any other
            // type records an error message naming the parameter and stops initialisation.
            if (!(declarationTypeObject is DeclarationType))
            {
                this.m_ErrorMessage = string.Format(Resources.WorksheetLookupContentPresenterErrorMessageFormat, "Declaration Type", "DeclarationType");
                return false;
            }

            this.m_DeclarationType = (DeclarationType)declarationTypeObject;
            return true;
        }

        private void ParseCustomerParameter()
        {
            object customerShortCode;

            this.NamedParameters.TryGetValue("Customer", out customerShortCode);

            // Any non-null value is converted with ToString; a null or missing entry leaves the
            // customer code empty.
            if (customerShortCode != null)
            {
                this.m_CustomerShortCode = customerShortCode.ToString();
            }
        }

        public object DoLookup()
        {
            object selectedValue;
            // This presenter is handed to the modal dialog service as the content, and the chosen
            // value comes back through the out parameter.
            var modalDialogResult = this.UnityContainer.Resolve<IModalDialogService>().ShowDialog(this, out selectedValue);

            // Only an OK result returns the selection; any other result gives null.
            if (modalDialogResult == MessageDialogResult.OK)
            {
                return selectedValue;
            }

            return null;
        }

        public void PerformLookupCommandHandler(string filterString)
        {
            // The filter string is not used, so every lookup reloads the same customer and
            // movement data.
            this.RefreshData();
        }

        private void RetryCommandHandler(object args)
        {
            this.RefreshData();
        }

        private void RefreshData()
        {
            // Only the success path in RunWorkerCompleted sets IsBusy back to false.
            this.m_GridPresenter.IsBusy = true;

            try
            {
                Logger.Debug("About to fetch worksheets asynchronously");

                if (this.m_BackgroundWorker == null)
                {
                    this.m_BackgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(this.WorkerDoWork, this.RunWorkerCompleted);
                    // Cancellation support is turned on so that a running fetch can be asked to
                    // stop before a new one starts.
                    this.m_BackgroundWorker.WorkerSupportsCancellation = true;
                }

                if (this.m_BackgroundWorker.IsBusy)
                {
                    // CancelAsync only requests a stop; WorkerDoWork checks the request once,
                    // before it calls the service.
                    this.m_BackgroundWorker.CancelAsync();
                }

                // Pumps Windows messages while the earlier run finishes, keeping the UI
                // responsive, so that RunWorkerAsync is called only once the worker is idle.
                while (this.m_BackgroundWorker.IsBusy)
                {
                    Application.DoEvents();
                }

                this.m_BackgroundWorker.RunWorkerAsync(null);
            }
            catch (Exception ex)
            {
                // Exceptions from creating, cancelling or starting the worker go to the same error
                // view as a failed fetch.
                this.FailedFetch(ex);
            }
        }

        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs arg)
        {
            // An exception thrown in WorkerDoWork arrives here as arg.Error.
            if (arg.Error != null)
            {
                this.FailedFetch(arg.Error);
                return;
            }

            // Any result that is not a sequence of summaries, including null, is treated as a
            // failed fetch.
            if (!(arg.Result is IEnumerable<IWorksheetSummary>))
            {
                this.FailedFetch(new InvalidOperationException("Invalid data returned for worksheets"));
                return;
            }

            foreach (var worksheetSummary in arg.Result as IEnumerable<IWorksheetSummary>)
            {
                var row = new AvailableWorksheetRow();
                // ValueInjecter's InjectFrom copies the summary's properties into the row's
                // properties of the same name and type.
                row.InjectFrom(worksheetSummary);
                this.m_BindingList.Add(row);
            }

            Logger.Debug("Got a successful result so we can update the front end");
            // A new BindingSource over the same list makes the grid pick up the rows added above.
            this.m_BindingSource = new BindingSource { DataSource = this.m_BindingList };

            this.m_GridPresenter.DataSource = this.m_BindingSource;
            this.m_GridPresenter.IsBusy = false;
            // The grid view is set again because an earlier failure may have replaced it with the
            // error view.
            this.DefaultLookupContentView.SetGridView(this.m_GridPresenter.View as Control);
            this.DefaultLookupContentView.SetFocusToGrid();
        }

        private void WorkerDoWork(object sender, DoWorkEventArgs arg)
        {
            // Runs on the worker; a stop requested before this point skips the service call and
            // marks the run cancelled.
            if (this.m_BackgroundWorker.CancellationPending)
            {
                arg.Cancel = true;
                return;
            }

            // The declaration type's IsExport flag selects the movement: true gives Export and
            // false gives Import.
            var declarationMovementType = this.m_DeclarationType.IsExport ? Movement.Export : Movement.Import;

            Logger.Debug(x => x.Message("Invoking Worksheet Service to GetWorksheetSummariesForDeclaration with customer [{0}] and declaration movement type [{1}]", this.m_CustomerShortCode, declarationMovementType));
            // ToList runs the whole query inside the worker, so the completion handler receives a
            // finished list.
            arg.Result = this.m_WorksheetServiceClient.GetWorksheetSummariesForDeclaration(this.m_CustomerShortCode, declarationMovementType, this.m_DomainEntitiesProvider).ToList();
        }

        private void FailedFetch(Exception error)
        {
            Logger.Error("Exception was got", error);

            // Requests a stop of any run still in progress.
            this.m_BackgroundWorker.CancelAsync();

            var errorView = this.UnityContainer.Resolve<IErrorView>();
            errorView.ActivityName = Resources.LookupWorksheetActivityName;
            errorView.ErrorCode = "770001";
            // RetryCommand lets the user start RefreshData again from the error view.
            errorView.RetryCommand = this.RetryCommand;
            // The user sees the exception's own message.
            errorView.ErrorMessage = error.Message;
            this.DefaultLookupContentView.SetGridView(errorView as Control);
        }

        public void Dispose()
        {
        }
    }
}
