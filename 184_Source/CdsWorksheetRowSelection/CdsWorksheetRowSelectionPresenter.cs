/*
 * Drives a dialog where the user picks rows from one or more CDS worksheets and groups them into
 * declaration items, or simply collects the chosen rows. SetupPresenter stores the worksheet
 * identifiers and mode, then loads the worksheets on a background worker and binds the header and
 * row grids on completion. Toolbar commands, context-menu commands and aggregator events change
 * the UseRow and KeepSeparate flags on the row view objects. Organise sends the used rows to the
 * worksheet service and writes the returned item numbers back onto the rows, and the accept path
 * checks that result against the server's item limit before running AcceptCommand. GetDialogOutput
 * then hands back either the organised items or the selected rows, and HostClosed removes the two
 * event subscriptions made in the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.CdsWorksheet.Events;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetRowSelection
{
    public class CdsWorksheetRowSelectionPresenter : ICdsWorksheetRowSelectionPresenter, ICreateImportDataPresenter, IModalDialogPresenter, IBaseAsynchronousDataViewPresenter
    {
        #region Static Fields

        /// <summary>
        /// Logger for this presenter's type. Service and setup failures are written here before the
        /// user is shown an alert or the error view.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        #region Fields

        /// <summary>
        /// Builds and feeds the upper grid, which lists one view object per fetched worksheet
        /// header.
        /// </summary>
        private readonly ISequoiaEntityGridPresenter<CdsWorksheetRowSelectionHeaderViewObject> m_HeaderGridPresenter;
        private readonly IEventAggregator m_EventAggregator;
        private readonly ICdsWorksheetServiceClient m_CdsWorksheetServiceClient;
        /// <summary>
        /// Header view objects built when a fetch completes. Their WorksheetRows are flattened into
        /// the row binding list, and the first entry decides which row grid layout is built.
        /// </summary>
        private readonly IList<CdsWorksheetRowSelectionHeaderViewObject> m_WorksheetHeaders = new List<CdsWorksheetRowSelectionHeaderViewObject>();
        private BindingSource m_WorksheetHeaderBindingSource;
        private BindingSource m_RowBindingSource;
        /// <summary>
        /// True only after OrganiseImportData has assigned item numbers. Handlers that change which
        /// rows are used, or that bulk-change separation, set it back to false, and the accept path
        /// refuses to continue while it is false.
        /// </summary>
        private bool m_DataOrganised;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private IStaticBarItemPresenter m_StaticBarItemPresenter;
        /// <summary>
        /// Result of the last organise call and the dialog output in declaration mode.
        /// MaxItemsExceeded may trim it after the user agrees.
        /// </summary>
        private IList<IOrganisedCdsWorksheetItem> m_OrganisedItems = new List<IOrganisedCdsWorksheetItem>();
        /// <summary>
        /// Flat list of every row from every fetched worksheet. Every bulk command and the organise
        /// step iterate over it.
        /// </summary>
        private BindingList<CdsWorksheetRowSelectionViewObject> m_RowBindingList;
        /// <summary>
        /// Kept from SetupPresenter so that the Retry command can run the same fetch again.
        /// </summary>
        private IList<IEntityIdentifier> m_WorksheetHeaderIdentifiers;
        private SubscriptionToken m_UseWorksheetRowSubscriptionToken;
        private SubscriptionToken m_KeepRowSeparateSubscriptionToken;
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        /// <summary>
        /// Stock-item mode flag taken from the settings. When set, organising is skipped, the
        /// Organise and Keep All Separate toolbar items are not added, a stock-item grid layout is
        /// used and the dialog output becomes the selected rows.
        /// </summary>
        private bool m_IsGatheringCdsWorksheetRowsForStockItem;
        /// <summary>
        /// Filled only in stock-item mode when the user accepts. It holds the wrapped entities of
        /// the rows marked UseRow.
        /// </summary>
        private IList<ICdsWorksheetRow> m_SelectedWorksheetRows;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the collaborators, obtains the worksheet and declaration service clients from the
        /// factory, creates the commands and subscribes to the aggregator events. The view is
        /// handed this presenter last, after the commands exist. No data is loaded until
        /// SetupPresenter is called.
        /// </summary>
        public CdsWorksheetRowSelectionPresenter(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ICdsWorksheetRowSelectionView editorView, IUnityContainer unityContainer, IRegionManager regionManager, IMessageBoxService messageBoxService, IStatusToolbarGridPresenter<CdsWorksheetRowSelectionViewObject> gridPresenter, ISequoiaEntityGridPresenter<CdsWorksheetRowSelectionHeaderViewObject> headerGridPresenter, IEventAggregator eventAggregator)
        {
            m_HeaderGridPresenter = headerGridPresenter;
            m_EventAggregator = eventAggregator;
            UnityContainer = unityContainer; 
            RegionManager = regionManager;
            MessageBoxService = messageBoxService;
            EditorView = editorView;
            ListPresenter = gridPresenter;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_CdsWorksheetServiceClient = serviceClientFactory.GetServiceClient<ICdsWorksheetServiceClient>();
            m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();

            CreateCommands();
            BindEvents();

            EditorView.SetPresenter(this);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Creates each command as a delegate command over a private handler. Private commands are
        /// used only by the row grid's context menu, which SetupGrid wires up.
        /// </summary>
        private void CreateCommands()
        {
            var commandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            OrganiseImportDataCommand = commandFactory.CreateDelegateCommand<object>(OrganiseImportDataCommandHandler);
            ResetImportDataCommand = commandFactory.CreateDelegateCommand<object>(ResetImportDataCommandHandler);
            CreateTransitionalDataCommand = commandFactory.CreateDelegateCommand<object>(CreateTransitionalDataCommandHandler);
            UseAllImportDataCommand = commandFactory.CreateDelegateCommand<object>(UseAllImportDataCommandHandler);
            KeepAllSeparateDataCommand = commandFactory.CreateDelegateCommand<object>(KeepAllSeparateCommandDataCommandHandler);
            IgnoreRowsAlreadyUsedInDeclarationDataCommand = commandFactory.CreateDelegateCommand<object>(IgnoreRowsAlreadyUsedInDeclarationDataCommandHandler);
            UseSelectedCommand = commandFactory.CreateDelegateCommand<object>(UseSelectedCommandHandler);
            UnUseSelectedCommand = commandFactory.CreateDelegateCommand<object>(UnUseSelectedCommandHandler);
            SeparateSelectedCommand = commandFactory.CreateDelegateCommand<object>(SeparateSelectedCommandHandler);
            UnSeparateSelectedCommand = commandFactory.CreateDelegateCommand<object>(UnSeparateSelectedCommandHandler);
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        /// <summary>
        /// The returned tokens are kept so that HostClosed can unsubscribe. Without that call the
        /// aggregator keeps calling these handlers.
        /// </summary>
        private void BindEvents()
        {
            m_UseWorksheetRowSubscriptionToken = m_EventAggregator.GetEvent<UseWorksheetRowEvent>().Subscribe(UseWorksheetRowHandler);
            m_KeepRowSeparateSubscriptionToken = m_EventAggregator.GetEvent<KeepSeperateEvent>().Subscribe(KeepRowSeparateHandler);
        }

        /// <summary>
        /// Applies the checkbox state carried by the event to every selected row in the grid. It
        /// returns early when nothing is selected, and it leaves the organised flag unchanged.
        /// </summary>
        private void KeepRowSeparateHandler(CheckEditStatusEventPayload obj)
        {
            var selectedRows = ListPresenter.SelectedRows;
            if (!selectedRows.Any())
            {
                return;
            }
            foreach (var row in selectedRows)
            {
                row.KeepSeparate = obj.IsSelected;
            }
        }

        /// <summary>
        /// Same as the separate handler, but for the UseRow flag. Because the set of used rows
        /// changes, the existing organisation no longer holds and must be redone before accepting.
        /// </summary>
        private void UseWorksheetRowHandler(CheckEditStatusEventPayload obj)
        {
            var selectedRows = ListPresenter.SelectedRows;
            if (!selectedRows.Any())
            {
                return;
            }
            foreach (var row in selectedRows)
            {
                row.UseRow = obj.IsSelected;
            }
            m_DataOrganised = false;
        }

      
        /// <summary>
        /// Row grid with its toolbar, context menu and status bar. SelectedRows, bulk updates and
        /// status captions all go through it.
        /// </summary>
        protected IStatusToolbarGridPresenter<CdsWorksheetRowSelectionViewObject> ListPresenter { get; private set; }
        protected IUnityContainer UnityContainer { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }

        #endregion

        #region ICdsWorksheetRowSelectionPresenter Implementation

      
        /// <summary>
        /// Re-runs the fetch with the stored identifiers. It is reached from the error view, which
        /// ShowErrorView opens with a Retry button.
        /// </summary>
        public ICommand RetryCommand { get; private set; }

        public object View
        {
            get { return EditorView; }
        }

        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Not assigned in this class, so the host must set it before the user accepts.
        /// CreateTransitionalDataCommandHandler executes it to close the dialog.
        /// </summary>
        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICdsWorksheetRowSelectionView EditorView { get; set; }

        public ICommand OrganiseImportDataCommand { get; private set; }

        public ICommand ResetImportDataCommand { get; private set; }

        public ICommand UseAllImportDataCommand { get; private set; }

        public ICommand KeepAllSeparateDataCommand { get; private set; }

        public ICommand IgnoreRowsAlreadyUsedInDeclarationDataCommand { get; private set; }

        private void RetryCommandHandler(object obj)
        {
            FetchDataAsync();
        }

        #endregion

        #region ICreateImportDataPresenter Implementation

        public ICommand CreateTransitionalDataCommand { get; private set; }

        /// <summary>
        /// Clears KeepSeparate on each selected row. Nothing happens when no row is selected.
        /// </summary>
        private void UnSeparateSelectedCommandHandler(object obj)
        {
            if (!ListPresenter.SelectedRows.Any())
            {
                return;
            }
            foreach (var cdsWorksheetRowSelectionViewObject in ListPresenter.SelectedRows)
            {
                cdsWorksheetRowSelectionViewObject.KeepSeparate = false;
            }
        }

        /// <summary>
        /// Sets KeepSeparate on each selected row, so organising will not group these rows with
        /// others.
        /// </summary>
        private void SeparateSelectedCommandHandler(object obj)
        {
            if (!ListPresenter.SelectedRows.Any())
            {
                return;
            }
            foreach (var cdsWorksheetRowSelectionViewObject in ListPresenter.SelectedRows)
            {
                cdsWorksheetRowSelectionViewObject.KeepSeparate = true;
            }
        }

        /// <summary>
        /// Removes the selected rows from use and clears the organised flag, because the item
        /// numbering no longer matches the used rows.
        /// </summary>
        private void UnUseSelectedCommandHandler(object obj)
        {
            if (!ListPresenter.SelectedRows.Any())
            {
                return;
            }
            foreach (var cdsWorksheetRowSelectionViewObject in ListPresenter.SelectedRows)
            {
                cdsWorksheetRowSelectionViewObject.UseRow = false;
            }
            m_DataOrganised = false;
        }

        /// <summary>
        /// Marks each selected row as used. The early return leaves everything unchanged when the
        /// selection is empty.
        /// </summary>
        private void UseSelectedCommandHandler(object obj)
        {
            if (!ListPresenter.SelectedRows.Any())
            {
                return;
            }
            foreach (var cdsWorksheetRowSelectionViewObject in ListPresenter.SelectedRows)
            {
                cdsWorksheetRowSelectionViewObject.UseRow = true;
            }
        }

        private ICommand UnSeparateSelectedCommand { get; set; }
        private ICommand SeparateSelectedCommand { get; set; }
        private ICommand UnUseSelectedCommand { get; set; }
        private ICommand UseSelectedCommand { get; set; }

        /// <summary>
        /// Takes out of use every row whose IsUsed flag is set. The change is bracketed by
        /// BeginDataUpdate and EndDataUpdate, as every bulk change in this presenter is.
        /// </summary>
        private void IgnoreRowsAlreadyUsedInDeclarationDataCommandHandler(object obj)
        {
            var rowsAlreadyUsed = m_RowBindingList.Where(x => x.IsUsed);
            ListPresenter.BeginDataUpdate();
            foreach (var row in rowsAlreadyUsed)
            {
                row.UseRow = false;
            }
            ListPresenter.EndDataUpdate();
            m_DataOrganised = false;
        }

        /// <summary>
        /// Marks every row, used or not, to be kept separate, then requires a fresh organise before
        /// accepting.
        /// </summary>
        private void KeepAllSeparateCommandDataCommandHandler(object obj)
        {
            ListPresenter.BeginDataUpdate();
            foreach (var rowSelectionViewObject in m_RowBindingList)
            {
                rowSelectionViewObject.KeepSeparate = true;
            }
            ListPresenter.EndDataUpdate();
            m_DataOrganised = false;
        }

        /// <summary>
        /// Accept path with two modes. In stock-item mode it captures the used rows and accepts at
        /// once, without organising. Otherwise accepting needs a current organisation with no used
        /// row marked dirty, and must pass the item-limit check; when any check fails the dialog
        /// stays open.
        /// </summary>
        private void CreateTransitionalDataCommandHandler(object obj)
        {
            if (m_IsGatheringCdsWorksheetRowsForStockItem)
            {
                // ToList takes a snapshot, so later edits to the binding list do not change what
                // GetDialogOutput returns.
                m_SelectedWorksheetRows = m_RowBindingList.Where(x => x.UseRow).Select(x => x.WrappedEntity).ToList();
                AcceptCommand.Execute(obj);
                return;
            }
            if (!m_DataOrganised || m_RowBindingList.Where(x => x.UseRow).Any(x => x.IsDirty))
            {
                MessageBoxService.Alert(Properties.Resources.NoOrganisedDataCaption, Properties.Resources.NoOrganisedDataMessage, Properties.Resources.NoOrganisedDataExplanation);
                return;
            }
            if (MaxItemsExceeded())
            {
                return;
            }
            AcceptCommand.Execute(obj);
        }

        /// <summary>
        /// Returns true to block accepting. The limit is read from the declaration service on each
        /// call, and a failure there is logged, shown to the user and treated as blocking.
        /// </summary>
        private bool MaxItemsExceeded()
        {
            int maxDeclarationItemsAllowed;
            try
            {
                maxDeclarationItemsAllowed = m_CdsDeclarationServiceClient.GetMaximumNumberOfDeclarationItemsAllowed();
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured when trying to GetMaximumNumberOfDeclarationItemsAllowed").Exception(ex));
                MessageBoxService.Alert(Resources.CdsWorksheetRowSelectionPresenterGetMaxNumberOfAllowedDeclarationItemsErrorCaption, Resources.CdsWorksheetRowSelectionPresenterGetMaxNumberOfAllowedDeclarationItemsErrorMessage, Resources.CdsWorksheetRowSelectionPresenterGetMaxNumberOfAllowedDeclarationItemsErrorDetail);
                return true;
            }
            // Max over booleans yields true when any organised item's number is above the limit.
            // For example, with a limit of 999 and items numbered 1 to 1005, the result is true.
            if (m_OrganisedItems.Max(x => x.ItemNumber > maxDeclarationItemsAllowed))
            {
                // Custom prompt where Yes maps to OK and No maps to None, so a None result means
                // the user declined and accepting is blocked.
                if (MessageBoxService.PromptCustom(new CustomDialogConfig { WindowTitle = Resources.CdsWorksheetRowSelectionPresenterMaxItemsExceededWarningCaption, MainIcon = DialogIcon.Warning, MainInstruction = Resources.CdsWorksheetRowSelectionPresenterMaxItemsExceededWarningInstruction, MessageText = string.Format(Resources.CdsWorksheetRowSelectionPresenterMaxItemsExceededWarningText, maxDeclarationItemsAllowed), Buttons = new[] { new CustomDialogButton((int)DialogResult.OK, "Yes"), new CustomDialogButton((int)DialogResult.None, "No") } }) == (int)DialogResult.None)
                {
                    return true;
                }
                // When the user agrees, items above the limit are dropped from the dialog output,
                // such as items 1000 to 1005 in the example above. ToList copies the matches
                // first, because removing from m_OrganisedItems while enumerating it would throw.
                // The row view objects keep their item numbers.
                foreach (var worksheetRow in m_OrganisedItems.Where(x => x.ItemNumber > maxDeclarationItemsAllowed).ToList())
                {
                    m_OrganisedItems.Remove(worksheetRow);
                }
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Asks for confirmation, then clears use, separation and item numbers on every row, blanks
        /// the status bar count if it exists, and marks the data as not organised.
        /// </summary>
        private void ResetImportDataCommandHandler(object obj)
        {
            const string resetBtnText = "Reset";
            const string cancelBtnText = "Cancel";

            CustomDialogConfig cfg = new CustomDialogConfig
            {
                WindowTitle = Properties.Resources.HeaderImportDataPresenterResetCaption,
                MainInstruction = Properties.Resources.HeaderImportDataPresenterResetInstruction,
                MessageText = Properties.Resources.HeaderImportDataPresenterResetMessage,
                Buttons = new CustomDialogButton[]{
                    new CustomDialogButton((int)DialogResult.None, resetBtnText),
                    new CustomDialogButton((int)DialogResult.OK, cancelBtnText),
                }
            };
            var result = MessageBoxService.PromptCustom(cfg);
            if (result == (int)DialogResult.OK)
            {
                return;
            }

            ListPresenter.BeginDataUpdate();
            foreach (var rowVO in m_RowBindingList)
            {
                rowVO.KeepSeparate = false;
                rowVO.UseRow = false;
                rowVO.ItemNumber = 0;
            }
            // The status bar item is created only on the first organise, so it may not exist yet.
            if (m_StaticBarItemPresenter != null)
            {
                m_StaticBarItemPresenter.Caption = string.Empty;
            }
            ListPresenter.EndDataUpdate();
            m_DataOrganised = false;
        }

        /// <summary>
        /// Marks every fetched row as used, which invalidates any earlier organisation.
        /// </summary>
        private void UseAllImportDataCommandHandler(object obj)
        {
            ListPresenter.BeginDataUpdate();
            foreach (var rowVO in m_RowBindingList)
            {
                rowVO.UseRow = true;
            }
            ListPresenter.EndDataUpdate();
            m_DataOrganised = false;
        }

        /// <summary>
        /// Runs the organise step inside a grid data update, then shows the number of resulting
        /// declaration items in a status bar caption that is created on first use.
        /// </summary>
        private void OrganiseImportDataCommandHandler(object obj)
        {
            ListPresenter.BeginDataUpdate();
            var itemCount = OrganiseImportData();
            var barItemPresenter = GetBarItemPresenter();
            barItemPresenter.Caption = string.Format(Resources.NumberOfDeclarationItemCaption, itemCount);
            ListPresenter.EndDataUpdate();
        }

        #region ICdsWorksheetRowSelectionPresenter implementation
        /// <summary>
        /// Entry point for the host. It must be called once after construction, and it stores the
        /// identifiers and mode before configuring the view and starting the fetch.
        /// </summary>
        public void SetupPresenter(IList<IEntityIdentifier> worksheetHeaderIdentifiers, CdsWorksheetRowSelectionPresenterSettings settings)
        {
            m_WorksheetHeaderIdentifiers = worksheetHeaderIdentifiers;
            m_IsGatheringCdsWorksheetRowsForStockItem = settings.IsGatheringCdsWorksheetRowsForStockItem;
            SetupView(settings);
            FetchDataAsync();
        }

        /// <summary>
        /// The view shows a busy state while the worksheets load. The first delegate fetches each
        /// worksheet by identifier and skips any that come back null. The second delegate runs on
        /// completion and builds view objects, apportions masses and binds both grids. Any error,
        /// including one raised while binding, ends in the error view, and the busy state is
        /// cleared only on success.
        /// </summary>
        private void FetchDataAsync()
        {
            EditorView.IsBusy = true;
            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                                                               delegate(object obj, DoWorkEventArgs e)
                                                               {
                                                                   IList<ICdsWorksheetHeader> worksheetHeaders = new List<ICdsWorksheetHeader>();
                                                                   foreach (var worksheetHeaderIdentifier in m_WorksheetHeaderIdentifiers)
                                                                   {
                                                                       var worksheetHeader = m_CdsWorksheetServiceClient.GetCdsWorksheet(worksheetHeaderIdentifier);
                                                                       if (worksheetHeader != null)
                                                                       {
                                                                           worksheetHeaders.Add(worksheetHeader);
                                                                       }
                                                                   }
                                                                   e.Result = worksheetHeaders;
                                                               },
                                                               delegate(object obj, RunWorkerCompletedEventArgs e)
                                                               {
                                                                   try
                                                                   {
                                                                       if (e.Error != null)
                                                                       {
                                                                           Logger.Error(x => x.Message("An unexpected error occurred when fetching worksheets data").Exception(e.Error));
                                                                           ShowErrorView("Unable to fetch worksheets to import");
                                                                           return;
                                                                       }
                                                                       // For each header, every row view object is stamped
                                                                       // with the worksheet reference so rows can be traced
                                                                       // to their worksheet in the flat row grid.
                                                                       foreach (var worksheetHeader in (e.Result as IList<ICdsWorksheetHeader>))
                                                                       {
                                                                           var headerViewObject = new CdsWorksheetRowSelectionHeaderViewObject(worksheetHeader);
                                                                           foreach (var worksheetRowSelectionViewObject in headerViewObject.WorksheetRows)
                                                                           {
                                                                               worksheetRowSelectionViewObject.WorksheetReference = headerViewObject.WorksheetReference;
                                                                           }

                                                                           // Masses are apportioned only when the header asks
                                                                           // for apportioning by value and also has a total
                                                                           // mass. The gross and net cases are handled
                                                                           // independently.
                                                                           if (worksheetHeader.ApportionGrossMassByValue)
                                                                           {
                                                                               if (worksheetHeader.GrossMass.HasValue)
                                                                               {
                                                                                   ApportionCdsWorksheetRowGrossMass(worksheetHeader, headerViewObject.WorksheetRows);
                                                                               }
                                                                           }
                                                                           if (worksheetHeader.ApportionNetMassByValue)
                                                                           {
                                                                               if (worksheetHeader.NetMass.HasValue)
                                                                               {
                                                                                   ApportionCdsWorksheetRowNetMass(worksheetHeader, headerViewObject.WorksheetRows);
                                                                               }
                                                                           }
                                                                           m_WorksheetHeaders.Add(headerViewObject);
                                                                       }
                                                                       m_WorksheetHeaderBindingSource = new BindingSource(m_WorksheetHeaders, string.Empty);
                                                                       // Flattens the rows of all headers into one list, in
                                                                       // header order, for the lower grid.
                                                                       var rowVOs = m_WorksheetHeaders.SelectMany(x => x.WorksheetRows).ToList();
                                                                       m_RowBindingList = new BindingList<CdsWorksheetRowSelectionViewObject>(rowVOs);
                                                                       m_RowBindingSource = new BindingSource(m_RowBindingList, string.Empty);
                                                                       // SetupGrid reads the first header. When no
                                                                       // worksheet was returned, First throws, and the
                                                                       // catch below shows the error view.
                                                                       SetupHeaderGrid();
                                                                       SetupGrid();
                                                                       EditorView.IsBusy = false;
                                                                   }
                                                                   catch (Exception ex)
                                                                   {
                                                                       Logger.Error(x => x.Message("An unexpected exception occured when setting up fetch CdsWorksheet").Exception(ex));
                                                                       ShowErrorView("An unexpected exception occured when setting up the fetch CdsWorksheet");
                                                                   }
                                                               });
            worker.RunWorkerAsync();

        }

        /// <summary>
        /// Spreads the header's gross mass over the rows in proportion to each row's value. A row's
        /// value is TotalValue when present, else UnitPrice times Quantity, else zero. The whole
        /// step is skipped if any row has none of the three fields or if the values sum to zero.
        /// Example: a gross mass of 50 with row values 200 and 300 gives a sum of 500 and a ratio
        /// of 0.1, so the rows get 20 and 30.
        /// </summary>
        private void ApportionCdsWorksheetRowGrossMass(ICdsWorksheetHeader worksheetHeader, IList<CdsWorksheetRowSelectionViewObject> worksheetRows)
        {
            if (!worksheetHeader.GrossMass.HasValue)
            {
                return;
            }

            if (worksheetRows.Any(x => !x.UnitPrice.HasValue && !x.Quantity.HasValue && !x.TotalValue.HasValue)) return;

            var sumOfRowValues = worksheetRows.Sum(x => x.TotalValue.HasValue ? x.TotalValue.Value : x.UnitPrice.HasValue && x.Quantity.HasValue ? x.UnitPrice.Value * x.Quantity.Value : decimal.Zero);
            if (sumOfRowValues == decimal.Zero)
            {
                return;
            }

            var ratio = worksheetHeader.GrossMass.Value / sumOfRowValues;

            foreach (var worksheetRow in worksheetRows)
            {
                var rowValue = worksheetRow.TotalValue.HasValue
                                   ? worksheetRow.TotalValue.Value
                                   : !worksheetRow.Quantity.HasValue || !worksheetRow.UnitPrice.HasValue
                                         ? decimal.Zero
                                         : worksheetRow.Quantity.Value * worksheetRow.UnitPrice.Value;
                decimal apportionedGrossMass = GetDecimal16Point6Value(rowValue, ratio);
                // A zero or negative result, including the zero returned for oversized numbers,
                // leaves the row's existing gross mass untouched. A row with only a price or only
                // a quantity has value zero and is skipped here.
                if (apportionedGrossMass <= decimal.Zero)
                {
                    continue;
                }
                worksheetRow.GrossMass = apportionedGrossMass;
            }
        }

        /// <summary>
        /// Same proportional split as the gross mass method, applied to the header's net mass and
        /// written to each row's NetMass. Example: a net mass of 12 with row values 100 and 4 × 50
        /// = 200 gives a ratio of 0.04, so the rows get 4 and 8.
        /// </summary>
        private void ApportionCdsWorksheetRowNetMass(ICdsWorksheetHeader worksheetHeader, IList<CdsWorksheetRowSelectionViewObject> worksheetRows)
        {
            if (!worksheetHeader.NetMass.HasValue) return;

            if (worksheetRows.Any(x => !x.UnitPrice.HasValue && !x.Quantity.HasValue && !x.TotalValue.HasValue)) return;

            var sumOfRowValues = worksheetRows.Sum(x => x.TotalValue.HasValue ? x.TotalValue.Value : x.UnitPrice.HasValue && x.Quantity.HasValue ? x.UnitPrice.Value * x.Quantity.Value : decimal.Zero);
            if (sumOfRowValues == decimal.Zero) return;

            var ratio = worksheetHeader.NetMass.Value / sumOfRowValues;

            foreach (var worksheetRow in worksheetRows)
            {
                var rowValue = worksheetRow.TotalValue.HasValue
                                   ? worksheetRow.TotalValue.Value
                                   : !worksheetRow.Quantity.HasValue || !worksheetRow.UnitPrice.HasValue
                                         ? decimal.Zero
                                         : worksheetRow.Quantity.Value * worksheetRow.UnitPrice.Value;
                decimal apportionedGrossMass = GetDecimal16Point6Value(rowValue, ratio);
                if (apportionedGrossMass <= decimal.Zero) continue;
                worksheetRow.NetMass = apportionedGrossMass;
            }
        }

        /// <summary>
        /// Multiplies value by ratio and rounds the product away from zero so that integer and
        /// fractional digits fit 16 + 6. The number of characters before the current culture's
        /// decimal separator sets the decimal places: 16 gives 0, 15 gives 1, down to 11, which
        /// gives 5, and anything shorter keeps 6. More than 16 returns zero. Example: 1234.5678905
        /// has 4 leading characters and rounds to 1234.567891. A minus sign counts as a leading
        /// character.
        /// </summary>
        private decimal GetDecimal16Point6Value(decimal totalValue, decimal ratio)
        {
            var calculation = totalValue * ratio;
            var calcString = calculation.ToString(CultureInfo.CurrentCulture);
            var decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // When there is no separator, as with a whole-number product, the whole string length
            // is taken as the integer length.
            var leftOfDecimalLength = calcString.IndexOf(decimalSeparator, StringComparison.Ordinal) > -1 ? calcString.Substring(0, calcString.IndexOf(decimalSeparator, StringComparison.Ordinal)).Length : calcString.Length;
            if (leftOfDecimalLength > 16) return decimal.Zero;
            switch (leftOfDecimalLength)
            {
                case 16:
                    // Converting the string back uses the current culture as well, so it reads the
                    // same separator that ToString wrote.
                    return Math.Round(Convert.ToDecimal(calcString), 0, MidpointRounding.AwayFromZero);
                case 15:
                    return Math.Round(Convert.ToDecimal(calcString), 1, MidpointRounding.AwayFromZero);
                case 14:
                    return Math.Round(Convert.ToDecimal(calcString), 2, MidpointRounding.AwayFromZero);
                case 13:
                    return Math.Round(Convert.ToDecimal(calcString), 3, MidpointRounding.AwayFromZero);
                case 12:
                    return Math.Round(Convert.ToDecimal(calcString), 4, MidpointRounding.AwayFromZero);
                case 11:
                    return Math.Round(Convert.ToDecimal(calcString), 5, MidpointRounding.AwayFromZero);
                default:
                    return Math.Round(Convert.ToDecimal(calcString), 6, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Replaces the dialog content with an error panel. Its Retry button is expected to reach
        /// RetryCommand, which fetches again.
        /// </summary>
        private void ShowErrorView(string errorMessage)
        {
            EditorView.ShowError("880002", Properties.Resources.ImportCdsWorksheetFetchWorksheets, errorMessage, "Retry");
        }

        private void SetupView(CdsWorksheetRowSelectionPresenterSettings settings)
        {
            EditorView.SetDialogSettings(settings.DialogCaption, settings.DialogTitle, settings.DialogDescription);
        }

        /// <summary>
        /// Builds the header grid from its named builder and binds it to the fetched headers. The
        /// built view is then placed in the dialog's header area.
        /// </summary>
        private void SetupHeaderGrid()
        {
            const string gridPath = "grid://WorksheetHeaderDeclarationImportGridBuilder";
            m_HeaderGridPresenter.BuildGrid(gridPath);
            m_HeaderGridPresenter.DataSource = m_WorksheetHeaderBindingSource;
            EditorView.SetHeaderListView(m_HeaderGridPresenter.View as Control);
        }

        /// <summary>
        /// Toolbar and context-menu entries are ordered by the numeric positions given. Organise
        /// and Keep All Separate are left out in stock-item mode because that mode never organises.
        /// The row grid layout follows the first worksheet's type, so mixed import and export
        /// worksheets all share the first one's columns.
        /// </summary>
        private void SetupGrid()
        {
            ListPresenter.AddToolbarItemOnly("Use All", Resources.FinaliseImage, 0, UseAllImportDataCommand);
            if (!m_IsGatheringCdsWorksheetRowsForStockItem)
            {
                ListPresenter.AddToolbarItemOnly(Properties.Resources.OrganiseImportDataCaption, Resources.organiseData, 10, OrganiseImportDataCommand);
                ListPresenter.AddToolbarItemOnly(Properties.Resources.KeepAllSeparateCaption, Resources.KeepAllSeparate, 20, KeepAllSeparateDataCommand);
            }
            ListPresenter.AddToolbarItemOnly(Properties.Resources.IgnoreLinkedRowsDataCaption, Resources.link, 30, IgnoreRowsAlreadyUsedInDeclarationDataCommand);
            ListPresenter.AddToolbarItemOnly(Properties.Resources.ResetImportDataCaption, Resources.resetData, 40, ResetImportDataCommand);
            ListPresenter.AddContextMenuOnly(Properties.Resources.UseSelectedCaption, null, 10, UseSelectedCommand, true);
            ListPresenter.AddContextMenuOnly(Properties.Resources.UnUseSelectedCaption, null, 20, UnUseSelectedCommand, true);
            ListPresenter.AddContextMenuOnly(Properties.Resources.SeparateSelectedCaption, null, 30, SeparateSelectedCommand, true);
            ListPresenter.AddContextMenuOnly(Properties.Resources.UnSeparateSelectedCaption, null, 40, UnSeparateSelectedCommand, true);

            var firstHeaderVO = m_WorksheetHeaders.First();
            string gridPath = GetGridBuilderName(firstHeaderVO.WorksheetType);

            ListPresenter.BuildGrid(gridPath);
            ListPresenter.DataSource = m_RowBindingSource;
            EditorView.SetRowListView(ListPresenter.View as Control);
        }

        /// <summary>
        /// Stock-item mode always uses the stock-item layout. Otherwise a type equal to CDS Import,
        /// ignoring case, gets the import layout, and any other value gets the export layout.
        /// </summary>
        private string GetGridBuilderName(string worksheetType)
        {
            if (m_IsGatheringCdsWorksheetRowsForStockItem)
            {
                return "grid://WorksheetRowStockItemGridBuilder";
            }
            return worksheetType.Equals("CDS Import", StringComparison.InvariantCultureIgnoreCase) ? "grid://WorksheetRowDeclarationImportGridBuilder" : "grid://WorksheetRowDeclarationExportGridBuilder";
        }

        /// <summary>
        /// Creates the status bar text item on first request and reuses it afterwards.
        /// </summary>
        private IStaticBarItemPresenter GetBarItemPresenter()
        {
            return m_StaticBarItemPresenter ?? (m_StaticBarItemPresenter = ListPresenter.AddStaticTextItemToStatusBar());
        }

        /// <summary>
        /// Resets every row's item number to 0, then wraps each used row with its KeepSeparate flag
        /// and sends the wrapped rows to the worksheet service to be grouped. With no used rows the
        /// service is not called: the result is emptied, the data is marked not organised and 0 is
        /// returned.
        /// </summary>
        private int OrganiseImportData()
        {
            IList<IOrganisableCdsWorksheetRow> organisableRows = new List<IOrganisableCdsWorksheetRow>();
            foreach (var rowVO in m_RowBindingList)
            {
                rowVO.ItemNumber = 0;
            }
            foreach (var rowVO in m_RowBindingList.Where(x => x.UseRow))
            {
                var organisableRow = m_DomainEntitiesProvider.CreateSequoiaEntity<IOrganisableCdsWorksheetRow>();
                organisableRow.KeepSeparate = rowVO.KeepSeparate;
                organisableRow.Row = rowVO.WrappedEntity;
                organisableRows.Add(organisableRow);
            }
            if (!organisableRows.Any())
            {
                m_OrganisedItems = new List<IOrganisedCdsWorksheetItem>();
                m_DataOrganised = false;
                return 0;
            }

            // Maps each returned row Id to its item number. Add throws if the service returns the
            // same row in two items. Example: item 1 holding rows A and B and item 2 holding row C
            // gives A and B the number 1 and C the number 2, while unused rows keep 0.
            var organisedItems = new Dictionary<Guid, int>();
            m_OrganisedItems = m_CdsWorksheetServiceClient.OrganiseWorksheetRows(organisableRows);
            foreach (var organisedCdsWorksheetItem in m_OrganisedItems)
            {
                foreach (var cdsWorksheetRow in organisedCdsWorksheetItem.Rows)
                {
                    organisedItems.Add(cdsWorksheetRow.Id, organisedCdsWorksheetItem.ItemNumber);
                }
            }
            // The dirty flag is cleared on every row, so the accept check treats this numbering as
            // current until a row changes again.
            foreach (var rowVO in m_RowBindingList)
            {
                if (organisedItems.ContainsKey(rowVO.WorksheetRowId))
                {
                    rowVO.ItemNumber = organisedItems[rowVO.WorksheetRowId];
                }
                rowVO.IsDirty = false;
            }
            m_DataOrganised = true;
            // Returns the number of declaration items rather than rows, which is the figure shown
            // in the status bar.
            return m_OrganisedItems.Count;
        }

        /// <summary>
        /// Read by the host after the dialog accepts. Its value depends on the mode and on what the
        /// accept path stored.
        /// </summary>
        public object GetDialogOutput()
        {
            // Used in Stock Item creation
            if (m_IsGatheringCdsWorksheetRowsForStockItem)
            {
                return m_SelectedWorksheetRows;
            }

            // Used in CDS Declaration Item Creation
            return m_OrganisedItems;
        }

        /// <summary>
        /// Must be called when the dialog's host closes, so the aggregator stops calling this
        /// presenter's handlers.
        /// </summary>
        public void HostClosed()
        {
            m_EventAggregator.GetEvent<UseWorksheetRowEvent>().Unsubscribe(m_UseWorksheetRowSubscriptionToken);
            m_EventAggregator.GetEvent<KeepSeperateEvent>().Unsubscribe(m_KeepRowSeparateSubscriptionToken);
        }

        #endregion
    }
}
