/*
 * Drives a lookup dialog in which the user picks a worksheet summary for a declaration type and,
 * optionally, a customer. Initialize must run after NamedParameters is set: it parses the
 * parameters, builds the grid, sets up the view and at once starts a fetch. The fetch runs on a
 * reusable background worker that calls the worksheet service, and its completion handler turns
 * each summary into a row in a shared list behind a binding source. Accepting, by button or
 * double-click, goes through only when the current item is a row, and DoLookup returns that item
 * when the modal dialog ends with OK.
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
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.LookupDialog;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Worksheet.Constants;
    using CYRETIX.Sequoia.Client.Worksheet.DataModel;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms;
    using Microsoft.Practices.Unity;
    using Omu.ValueInjecter;

    public class WorksheetSelectionPresenter : INonSearchableLookupContentPresenter
    {
        #region Static Fields

        /// <summary>
        /// One logger for all instances, named after the declaring type found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Fields

        /// <summary>
        /// Backing list for the grid; RunWorkerCompleted adds to it and both binding sources
        /// created here wrap this same list.
        /// </summary>
        private readonly List<AvailableWorksheetRow> m_BindingList = new List<AvailableWorksheetRow>();

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly CYRETIX.Sequoia.Server.Client.WorksheetService.IWorksheetServiceClient m_WorksheetServiceClient;

        private BindingSource m_BindingSource;

        private IUnityContainer m_UnityContainer;

        private BusinessObjectModel.DeclarationType m_DeclarationType;

        /// <summary>
        /// Set by the parse and grid setup steps when they fail, and shown by Initialize in the
        /// error view.
        /// </summary>
        private string m_ErrorMessage;

        private ISequoiaEntityGridPresenter<AvailableWorksheetRow> m_GridPresenter;

        private IBackgroundWorker m_BackgroundWorker;

        /// <summary>
        /// Stays empty unless a Customer parameter is given, and is passed to the service as it is.
        /// </summary>
        private string m_CustomerShortCode = string.Empty;

        #endregion

        #region Constructors and Finalizers

        public WorksheetSelectionPresenter(
            IUnityContainer container, 
            INonSearchableLookupContentView defaultLookupContentView, 
            CYRETIX.Sequoia.Server.Client.WorksheetService.IWorksheetServiceClient worksheetServiceClient, 
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_WorksheetServiceClient = worksheetServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The container must be stored before CreateCommands runs, because that method
            // resolves the command factory from it.
            this.m_UnityContainer = container;
            this.DefaultLookupContentView = defaultLookupContentView;
            this.CreateCommands();
        }
        #endregion

        #region Public Properties

        public object View
        {
            get
            {
                return this.DefaultLookupContentView;
            }
        }

        public Microsoft.Practices.Composite.Regions.IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand AcceptButtonClickedCommand { get; private set; }

        public ICommand PerformLookupCommand { get; private set; }

        public ICommand RetryCommand { get; private set; }

        public Dictionary<string, object> NamedParameters { get; set; }

        #endregion

        #region Properties

        protected INonSearchableLookupContentView DefaultLookupContentView { get; private set; }

        protected string GridBuilderName
        {
            get
            {
                return GridBuilderNames.AvailableWorksheetGridBuilderName;
            }
        }

        protected string Title
        {
            get
            {
                return Worksheet.Properties.Resources.LookupWorksheetCaption;
            }
        }

        protected string Description
        {
            get
            {
                return Worksheet.Properties.Resources.LookupWorksheetInstruction;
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

        protected IUnityContainer UnityContainer
        {
            get
            {
                return this.m_UnityContainer;
            }
            set
            {
                this.m_UnityContainer = value;
            }
        }
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Returns the row under the grid's current position, or null before SetupGrid has made a
        /// binding source or when the list has no current item.
        /// </summary>
        public object GetDialogOutput()
        {
            if (this.m_BindingSource != null)
            {
                return this.m_BindingSource.Current;
            }

            return null;
        }

        /// <summary>
        /// NamedParameters must be assigned first, because every parse step calls TryGetValue on
        /// it. The &amp;&amp; skips SetupGrid when parsing fails, so m_ErrorMessage then holds the
        /// parse error.
        /// </summary>
        public void Initialize()
        {
            if (this.ParseParameters() && this.SetupGrid())
            {
                this.SetupView();

                if (this.AutoFetchRecords)
                {
                    this.PerformLookupCommand.Execute(null);
                }
            }
            else
            {
                // This error view gets no RetryCommand, unlike the one made by FailedFetch, so a
                // setup failure cannot be retried from it.
                var errorView = this.m_UnityContainer.Resolve<IErrorView>();
                errorView.ActivityName = Worksheet.Properties.Resources.LookupWorksheetActivityName;
                errorView.ErrorCode = "770001";
                errorView.ErrorMessage = this.m_ErrorMessage;
                this.DefaultLookupContentView.SetGridView(errorView as Control);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Shared by the accept button and grid double-click, so neither one can accept when
        /// nothing or something other than a row is current.
        /// </summary>
        protected bool ValidateSelectedRecord()
        {
            return this.GetDialogOutput() is AvailableWorksheetRow;
        }

        private void CreateCommands()
        {
            var commandFactory = this.m_UnityContainer.Resolve<IDelegateCommandFactory>();
            this.PerformLookupCommand = commandFactory.CreateDelegateCommand<string>(this.PerformLookupCommandHandler);
            this.RetryCommand = commandFactory.CreateDelegateCommand<object>(this.RetryCommandHandler);
            this.AcceptButtonClickedCommand = commandFactory.CreateDelegateCommand<object>(this.AcceptButtonClickedCommandHandler);
        }

        private void SetupView()
        {
            this.DefaultLookupContentView.Presenter = this;
            this.DefaultLookupContentView.SetGridView(this.m_GridPresenter.View as Control);
            this.DefaultLookupContentView.SetDialogTitleAndDescription(this.Title, this.Description);
            this.DefaultLookupContentView.SetDialogSize(this.Height, this.Width);
        }

        /// <summary>
        /// Returns false only when the container yields no grid presenter; the grid is built from
        /// the worksheet grid builder name and bound to the shared list.
        /// </summary>
        private bool SetupGrid()
        {
            this.m_GridPresenter = this.m_UnityContainer.Resolve<ISequoiaEntityGridPresenter<AvailableWorksheetRow>>();

            if (this.m_GridPresenter == null)
            {
                this.m_ErrorMessage = Worksheet.Properties.Resources.UnableToResolveGridBuilderErrorMessage;
                return false;
            }

            this.m_GridPresenter.BuildGrid(this.GridBuilderName);
            // Double-clicking a row goes through the same check as the accept button.
            this.m_GridPresenter.DoubleClickCommand = this.AcceptButtonClickedCommand; // Handle the double click event

            // Hook the grid to the presenter's data source
            this.m_BindingSource = new BindingSource(this.m_BindingList, string.Empty);
            this.m_GridPresenter.DataSource = this.m_BindingSource;
            return true;
        }

        private void AcceptButtonClickedCommandHandler(object eventArgs)
        {
            // Make sure a worksheet before proceeding
            if (this.ValidateSelectedRecord())
            {
                this.AcceptCommand.Execute(eventArgs);
            }
        }

        /// <summary>
        /// DeclarationType is required and stops parsing when absent; customer, height and width
        /// are optional and never fail.
        /// </summary>
        private bool ParseParameters()
        {
            if (!this.ParseDeclarationTypeFromNamedParameters())
            {
                return false;
            }

            this.ParseCustomerParameter();
           
            this.ParseHeightFromNamedParameters();
            this.ParseWidthFromNamedParameters();
            return true;
        }

        /// <summary>
        /// Any value that is not a boxed int, or is below 100, falls back to 292: a Width of 50 or
        /// the string "300" gives 292, while 500 gives 500.
        /// </summary>
        private void ParseWidthFromNamedParameters()
        {
            object width;
            this.NamedParameters.TryGetValue("Width", out width);
            if (!(width is int) || ((int)width) < 100)
            {
                this.Width = 292;
                return;
            }

            this.Width = (int)width;
        }

        /// <summary>
        /// Same rule as the width: a missing, non-int or under-100 Height becomes 470.
        /// </summary>
        private void ParseHeightFromNamedParameters()
        {
            object height;
            this.NamedParameters.TryGetValue("Height", out height);
            if (!(height is int) || ((int)height) < 100)
            {
                this.Height = 470;
                return;
            }

            this.Height = (int)height;
        }

        private bool ParseDeclarationTypeFromNamedParameters()
        {
            object declarationTypeNamedParameter;
            this.NamedParameters.TryGetValue("DeclarationType", out declarationTypeNamedParameter);
            // A missing key leaves the out value null, which also fails this type test and sets
            // the formatted error message.
            if (!(declarationTypeNamedParameter is BusinessObjectModel.DeclarationType))
            {
                this.m_ErrorMessage = string.Format(Worksheet.Properties.Resources.WorksheetLookupContentPresenterErrorMessageFormat, "Declaration Type", "DeclarationType");
                return false;
            }

            this.m_DeclarationType = (BusinessObjectModel.DeclarationType)declarationTypeNamedParameter;
            return true;
        }

        /// <summary>
        /// A Customer entry that is present must not be null, since ToString is called on it; any
        /// other value is used through its ToString.
        /// </summary>
        private void ParseCustomerParameter()
        {
            object customerNamedParameter;

            // Optionally, users can provide the customer
            if (this.NamedParameters.TryGetValue("Customer", out customerNamedParameter))
            {
                this.m_CustomerShortCode = customerNamedParameter.ToString();
            }
        }
        #endregion

        #region INonSearchableLookupContentPresenter Members

        /// <summary>
        /// Shows this presenter through the modal dialog service; the dialog's output is returned
        /// only for OK, and any other result gives null.
        /// </summary>
        public object DoLookup()
        {
            object resultParameterOut;
            var result = this.m_UnityContainer.Resolve<IModalDialogService>().ShowDialog(this, out resultParameterOut);

            if (result == MessageDialogResult.OK)
            {
                return resultParameterOut;
            }

            return null;
        }

        /// <summary>
        /// The filter string is ignored; each lookup reloads the full set from the service.
        /// </summary>
        public void PerformLookupCommandHandler(string filterString)
        {
            this.RefreshData();
        }

        /// <summary>
        ///     Handles the event where the user opts to retry the operation
        /// </summary>
        /// <param name="args">
        ///     The object (data) from the event sender
        /// </param>
        private void RetryCommandHandler(object args)
        {
            this.RefreshData();
        }

        /// <summary>
        /// Marks the grid busy, then runs the fetch on one lazily created worker. Creating the
        /// worker is inside the try, so a failure there also ends in the error view.
        /// </summary>
        private void RefreshData()
        {
            this.m_GridPresenter.IsBusy = true;
            Guid.NewGuid();
            try
            {
                Logger.Debug("About to fetch worksheets asynchronously");
                if (this.m_BackgroundWorker == null)
                {
                    // The worker is made once and kept, and WorkerDoWork reads it through this
                    // field, so the field is set before any run starts.
                    this.m_BackgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(this.WorkerDoWork, this.RunWorkerCompleted);
                    this.m_BackgroundWorker.WorkerSupportsCancellation = true;
                }

                // A worker still running from an earlier fetch is asked to cancel, and the UI
                // message loop keeps running until it is no longer busy, so RunWorkerAsync is not
                // called on a busy worker.
                if (this.m_BackgroundWorker.IsBusy)
                {
                    this.m_BackgroundWorker.CancelAsync();
                    while (this.m_BackgroundWorker.IsBusy)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }

                this.m_BackgroundWorker.RunWorkerAsync(
                     null);
            }
            catch (Exception exception)
            {
                this.FailedFetch(exception);
            }
        }

        /// <summary>
        /// Checks the error first, then the result type, and only then fills rows. The result is
        /// the List built in WorkerDoWork, so a null or other object is reported as invalid data.
        /// </summary>
        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs arg)
        {
            if (arg.Error != null)
            {
                this.FailedFetch(arg.Error);
            }
            else if (!(arg.Result is IEnumerable<CYRETIX.Sequoia.Common.Domain.Entities.Worksheet.IWorksheetSummary>))
            {
                this.FailedFetch(new InvalidOperationException("Invalid data returned for worksheets"));
            }
            else
            {
                foreach (var worksheetSummary in arg.Result as IEnumerable<CYRETIX.Sequoia.Common.Domain.Entities.Worksheet.IWorksheetSummary>)
                {
                    var row = new AvailableWorksheetRow();
                    // ValueInjecter copies each property whose name and type match from the
                    // summary onto the new row.
                    row.InjectFrom(worksheetSummary);
                    this.m_BindingList.Add(row);
                }

                Logger.Debug("Got a successful result so we can update the front end");

                // Hook the grid to the presenter's data source
                this.m_BindingSource = new BindingSource { DataSource = this.m_BindingList };
                this.m_GridPresenter.DataSource = this.m_BindingSource;
                this.m_GridPresenter.IsBusy = false;
                // Putting the grid view back replaces any error view shown by an earlier failed
                // fetch, which is what lets a retry restore the grid.
                this.DefaultLookupContentView.SetGridView(this.m_GridPresenter.View as Control);
                this.DefaultLookupContentView.SetFocusToGrid();
            }
        }

        /// <summary>
        /// Runs on the worker's thread; cancellation is checked once before the service call, not
        /// during it.
        /// </summary>
        private void WorkerDoWork(object sender, DoWorkEventArgs arg)
        {
            if (this.m_BackgroundWorker.CancellationPending)
            {
                arg.Cancel = true;
            }
            else
            {
                // The declaration type is cast to its data row so IsExport chooses the movement:
                // true gives Export, false gives Import.
                Common.Domain.Enum.Movement declarationMovementType = ((BusinessObjectModel.DeclarationTypeDataRow)this.m_DeclarationType).IsExport ? Common.Domain.Enum.Movement.Export : Common.Domain.Enum.Movement.Import;
                Logger.Debug(m => m.Message("Invoking Worksheet Service to GetWorksheetSummariesForDeclaration with customer [{0}] and declaration movement type [{1}]", new object[] { this.m_CustomerShortCode, declarationMovementType }));
                // ToList makes the whole sequence during the worker run, so the completion handler
                // on the UI side gets a finished list.
                arg.Result = this.m_WorksheetServiceClient.GetWorksheetSummariesForDeclaration(this.m_CustomerShortCode, declarationMovementType, this.m_DomainEntitiesProvider).ToList();
            }
        }

        /// <summary>
        /// Logs the error, asks the worker to cancel, and swaps the grid for an error view whose
        /// retry runs RefreshData again. The message shown is the exception's own message.
        /// </summary>
        private void FailedFetch(Exception error)
        {
            Logger.Error("Exception was got", error);
            this.m_BackgroundWorker.CancelAsync(); // Try to cancel the worker
            var errorView = this.m_UnityContainer.Resolve<IErrorView>(); // Let the user know that something went wrong
            errorView.ActivityName = Worksheet.Properties.Resources.LookupWorksheetActivityName;
            errorView.ErrorCode = "770001";
            errorView.RetryCommand = this.RetryCommand;
            errorView.ErrorMessage = error.Message;
            this.DefaultLookupContentView.SetGridView(errorView as Control);
        }

        public void Dispose()
        {
        }
        #endregion
    }
}
