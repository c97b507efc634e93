/*
 * Drives the final supplementary declaration calculation screen. The user picks an authorised
 * trader, limited to CFSP-authorised accounts that require an FSD, and a reporting period.
 * Calculate fetches the trader's unreported declarations on a background worker into a grid of
 * checkable rows, and Create FSD publishes the checked rows with the running totals as
 * supplementary information. The view object, the grid's backing list and the running total
 * calculator are shared state: the calculator is restarted over the list each time the list is
 * refilled, and creation reads the trader it was given. A flag records that a calculation matches
 * the current trader and period. Creation refuses to run until it is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.Events;
using CYRETIX.Sequoia.Client.Customs.UK.FsdManagement;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation
{
    public partial class FsdCalculationViewPresenter : IFsdCalculationViewPresenter
    {
        /// <summary>
        /// One logger for the class, named after its declaring type, which is found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        /// <summary>
        /// Backing list of the grid rows, wrapped by m_ListViewBindingList. It is only cleared and
        /// refilled, never replaced, so the binding and the calculator keep working on the same
        /// list.
        /// </summary>
        private readonly List<IFsdCalculationGridViewObject> m_ListViewObjects = new List<IFsdCalculationGridViewObject>();
        private IToolbarGridPresenter<IFsdCalculationGridViewObject> m_ListPresenter;
        private readonly IFsdCalculationViewObject m_ViewObject = new FsdCalculationViewObject();
        private ISequoiaEntityAccountLookupManager m_AuthorisedTraderManager;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IDeclarationServiceClient m_DeclarationServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Starts with a null entry, so the period list offers an empty choice ahead of the two
        /// months SetupReportingPeriods adds.
        /// </summary>
        private readonly List<DateTime?> m_ReportingPeriodViewObjects = new List<DateTime?> { null };
        private IFsdRunningTotalCalculator m_FsdRunningTotalCalculator;
        private readonly IEventAggregator m_EventAggregator;
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        private BindingSource m_ListViewBindingList;
        private readonly IEventPublicationService m_EventPublicationService;
        private ICommand m_SelectAllCommand;
        private ICommand m_ClearAllCommand;
        /// <summary>
        /// Result of the last fetch; CreateFsdDeclaration picks from it the rows still checked in
        /// the grid.
        /// </summary>
        private IList<IUnreportedCfspDeclarationSummary> m_UnreportedDeclarations;
        private IPersistenceController m_PersistenceController;
        private ICommand m_OpenJobCommand;
        private ICommand m_OpenDeclarationCommand;
        /// <summary>
        /// Set only when a fetch completes without error. It is cleared when the trader or period
        /// changes or the reset command runs, and CreateFsdCommandHandler requires it.
        /// </summary>
        private bool m_Calculated;

        public ICommand CreateFsdCommand { get; private set; }
        public ICommand CalculateCommand { get; private set; }
        public ICommand LookupAccountCommand { get; private set; }

        public IFsdCalculationView View { get; private set; }

        public object ViewObject { get { return m_ViewObject; } }

        public IList ReportingPeriodViewObjects { get { return m_ReportingPeriodViewObjects; } }

        public ICommand ResetCalculatedStateCommand { get; set; }

        #region Constructors

        public FsdCalculationViewPresenter(IFsdCalculationView view, IDelegateCommandFactory delegateCommandFactory,
            IToolbarGridPresenter<IFsdCalculationGridViewObject> listPresenter, ISequoiaEntityAccountLookupManager authorisedTraderManager,
            IMessageBoxService messageBoxService, IDeclarationServiceClient declarationServiceClient, IDomainEntitiesProvider domainEntitiesProvider,
            IFsdRunningTotalCalculator fsdRunningTotalCalculator, IEventAggregator eventAggregator, ISequoiaEntityLookupService sequoiaEntityLookupService,
            IPersistenceControllerService persistenceControllerService, IEventPublicationService eventPublicationService)
        {
            m_DelegateCommandFactory = delegateCommandFactory;
            m_ListPresenter = listPresenter;
            m_AuthorisedTraderManager = authorisedTraderManager;
            m_MessageBoxService = messageBoxService;
            m_DeclarationServiceClient = declarationServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_FsdRunningTotalCalculator = fsdRunningTotalCalculator;
            m_EventAggregator = eventAggregator;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
            m_EventPublicationService = eventPublicationService;
            // The presenter creates and owns this controller; HostClosed disposes it.
            m_PersistenceController = persistenceControllerService.CreatePersistenceController();

            View = view;
            // Runs after View is assigned, because its steps end by handing the view the grid
            // control and this presenter.
            SetupPresenter();
        }

        #endregion

        #region Methods

        private void SetupPresenter()
        {
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
            // Commands must exist before BuildGrid, which passes the select, clear and open
            // commands to the grid's toolbar, context menu and double click. Reversing the two
            // calls would give those items null commands.
            CreateCommands();
            BuildGrid();
            SetupReportingPeriods();
            SetupAuthorisedTrader();
            // The view gets the presenter last, once commands, grid, periods and the trader lookup
            // are ready.
            View.SetPresenter(this);
        }

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the trader account and the period invalidate an earlier calculation; other
            // property names leave m_Calculated as it is.
            if (e.PropertyName == nameof(IFsdCalculationViewObject.AuthorisedTraderAccount) ||
                e.PropertyName == nameof(IFsdCalculationViewObject.ReportingPeriod))
            {
                m_Calculated = false;
               
                if (e.PropertyName == nameof(IFsdCalculationViewObject.AuthorisedTraderAccount))
                {
                    if (m_ViewObject.AuthorisedTraderAccount != null)
                    {
                        // Default data for the new trader's account supplies its branch
                        // references. The branch list is filled and shown only when there is at
                        // least one; otherwise it is hidden and emptied, and so is it when the
                        // account is cleared. ValidateUserInput relies on this, since it demands a
                        // selected branch whenever the list is non-empty.
                        var declarationDefaultData = m_DeclarationServiceClient.GetDeclarationDefaultData(m_ViewObject.AuthorisedTraderAccount.Id,
                            m_DomainEntitiesProvider);

                        if (declarationDefaultData.BranchReferences.Any())
                        {
                            m_ViewObject.SetupBranchReferences(declarationDefaultData.BranchReferences);
                            View.ShowBranchList(true);
                        }
                        else
                        {
                            View.ShowBranchList(false);
                            m_ViewObject.BranchReferences.Clear();
                        }
                    }
                    else
                    {
                        View.ShowBranchList(false);
                        m_ViewObject.BranchReferences.Clear();
                    }
                }
            }
        }

        private void SetupAuthorisedTrader()
        {
            // Restricts the account lookup to accounts that are CFSP authorised and require an
            // FSD.
            m_AuthorisedTraderManager.AddCustomFilter("[IsCfspAuthorised] = true AND [RequiresFsd] = true ");
            // Hands the lookup the view object together with the names of its account, name and id
            // properties.
            m_AuthorisedTraderManager.Setup(m_ViewObject, Utilities.GetMemberName<IFsdCalculationViewObject>(x => x.AuthorisedTraderAccount),
                Utilities.GetMemberName<IFsdCalculationViewObject>(x => x.AuthorisedTraderName), Utilities.GetMemberName<IFsdCalculationViewObject>(x => x.AuthorisedTraderId));
        }

        private void SetupReportingPeriods()
        {
            m_ViewObject.ReportingPeriod = null;
            var now = DateTime.Now;
            // Periods are always the first day of a month. Example: on 15 March the list becomes
            // null, 1 February, 1 March. In January, AddMonths(-1) gives 1 December of the year
            // before.
            var currentMonthStartDate = new DateTime(now.Year, now.Month, 1);  
            var previousMonthStartDate = currentMonthStartDate.AddMonths(-1);

            m_ReportingPeriodViewObjects.Add(previousMonthStartDate);
            m_ReportingPeriodViewObjects.Add(currentMonthStartDate);
        }
 
        private void BuildGrid()
        {
            m_ListPresenter.BuildGrid(@"grid://unreportedDeclarations/fsdCalculationGrid");
            // The grid binds through a BindingSource over a plain List, which raises no change
            // events, so every change to the rows is followed by ResetBindings.
            m_ListViewBindingList = new BindingSource(m_ListViewObjects, string.Empty);
            m_ListPresenter.DataSource = m_ListViewBindingList;

            m_ListPresenter.AddStaticToolbarItem(Resources.IncludedDeclarationText, null, 0);
            m_ListPresenter.AddToolbarItemOnly(Resources.SelectAllButtonCaption, Resources.SelectColumn,
                0, m_SelectAllCommand);
            m_ListPresenter.AddToolbarItemOnly(Resources.ClearAllButtonCaption, Resources.ClearSelection,
                10, m_ClearAllCommand);

            m_ListPresenter.AddContextMenuOnly(Resources.OpenJobButtonCaption, null, 20, m_OpenJobCommand);
            m_ListPresenter.AddContextMenuOnly(Resources.OpenDeclarationButtonCaption, null, 30, m_OpenDeclarationCommand);

            // Double-clicking a row opens its job, like the Open Job menu item.
            m_ListPresenter.DoubleClickCommand = m_OpenJobCommand;

            View.SetListControl(m_ListPresenter.View as System.Windows.Forms.Control);
        }

        private void ResetCalculatedStateCommandHandler(object obj)
        {
            // Forces the user to run Calculate again before Create FSD is accepted.
            m_Calculated = false;
        }

        private void OpenDeclarationCommandHandler(IEnumerable<object> selectedObjects)
        {
            // Only the first selected row is opened, however many are selected; an empty selection
            // does nothing.
            var fsdCalculationGridViewObjects = selectedObjects.Cast<FsdCalculationGridViewObject>().ToArray();
            if (!fsdCalculationGridViewObjects.Any())
            {
                return;
            }

            var declarations = m_PersistenceController.FetchEntities<Declaration>(
                DeclarationQueries.GetDeclarationById(fsdCalculationGridViewObjects[0].Id));
            if (!BusinessObjectFunctions.IsBusinessObjectNull(declarations[0]))
            {
                var declaration = declarations[0];

                object declarationToOpen;
                // For a declaration of type OLI, the object GetOfflineImportDeclaration returns
                // for the id is published. For any other type the fetched entity itself is
                // published.
                if (declaration.DeclarationType == DeclarationTypeDataRow.OLI(declaration.PersistenceManager))
                {
                    declarationToOpen = m_DeclarationServiceClient.GetOfflineImportDeclaration(fsdCalculationGridViewObjects[0].Id,
                        m_DomainEntitiesProvider);
                }
                else
                {
                    declarationToOpen = declaration;
                }

                m_EventPublicationService.PublishEvent(@"event://customsUk/openDeclaration", declarationToOpen);
            }
        }

        private void OpenJobCommandHandler(IEnumerable<object> selectedObjects)
        {
            var fsdCalculationGridViewObjects = selectedObjects.Cast<FsdCalculationGridViewObject>().ToArray();
            // A row without a job header id has no job to open.
            if (!fsdCalculationGridViewObjects.Any() || !fsdCalculationGridViewObjects[0].JobHeaderId.HasValue)
            {
                return;
            }

            var jobs =
                m_PersistenceController.FetchEntities<JobHeader>(
                    JobHeaderQueries.GetJobHeaderById(fsdCalculationGridViewObjects[0].JobHeaderId.Value));

            if (jobs.Count > 0 && !BusinessObjectFunctions.IsBusinessObjectNull(jobs[0]))
            {
                m_EventPublicationService.PublishEvent(@"event://job/openJob", jobs[0]);
            }
        }

        private void ClearAllCommandHandler(object obj)
        {
            // Changes every row in the backing list. ResetBindings is needed because the list
            // raises no change events, and View.Validate follows once the grid shows the new
            // state.
            m_ListViewObjects.ForEach(x => { x.CheckedStatus = false; });
            m_ListViewBindingList.ResetBindings(false);
            View.Validate();
        }

        private void SelectAllCommandHandler(object obj)
        {
            // Same as clearing, but checks every row, so every fetched declaration is included
            // again.
            m_ListViewObjects.ForEach(x => { x.CheckedStatus = true; });
            m_ListViewBindingList.ResetBindings(false);
            View.Validate();
        }

        private void CalculateCommandHandler(object obj)
        {
            // Input is checked first. An existing FSD for the same period, trader and branch then
            // stops the calculation, and only after both checks does the fetch start.
            if (!ValidateUserInput())
            {
                return;
            }

            // Both .Value reads rely on ValidateUserInput having returned true, which requires
            // both the period and the trader id to have values.
            if (FsdDeclarationAlreadyExists(m_ViewObject.ReportingPeriod.Value, m_ViewObject.AuthorisedTraderId.Value))
            {
                return;
            }

            FetchData(m_ViewObject.ReportingPeriod.Value, m_ViewObject.AuthorisedTraderId.Value);
        }

        private bool ValidateUserInput()
        {
            if (!m_ViewObject.ReportingPeriod.HasValue || !m_ViewObject.AuthorisedTraderId.HasValue)
            {
                m_MessageBoxService.Alert(Resources.CalculateValidationDialogCaption,
                    Resources.CalculateValidationDialogMessage, Resources.CalculateValidationDialogInstruction);
                return false;
            }

            // A trader that has branch references needs one chosen; a trader without any passes
            // with no branch.
            if (m_ViewObject.BranchReferences.Any() && m_ViewObject.SelectedBranchReference == null)
            {
                m_MessageBoxService.Alert(Resources.CalculateValidationBranchDialogCaption,
                    Resources.CalculateValidationBranchDialogMessage);
                return false;
            }

            return true;
        }

        private bool FsdDeclarationAlreadyExists(DateTime reportingPeriod, Guid authorisedTraderId)
        {
            // The branch code is null when no branch is selected, and is passed to the service
            // that way.
            var existingFsdDeclaration = m_DeclarationServiceClient.GetFsdDeclaration(reportingPeriod, authorisedTraderId,
                m_DomainEntitiesProvider, m_ViewObject.SelectedBranchReference?.WrappedEntity.BranchReferenceCode);
            if (existingFsdDeclaration == null)
            {
                return false;
            }

            // Either answer returns true, so no calculation runs once an FSD exists. Yes opens the
            // existing declaration and closes this view. Any other answer clears the trader and
            // period, so the user must choose them again.
            var choiceResult = m_MessageBoxService.PromptQuestion(Resources.CreateFsdDeclarationMessageCaption,
                Resources.OpenExistingDeclarationQuestion, Resources.ExistingFsdDeclarationInstruction);
            if (choiceResult == PromptQuestionResult.Yes)
            {
                var declarations =
                    m_PersistenceController.FetchEntities<Declaration>(DeclarationQueries.GetDeclarationById(
                        existingFsdDeclaration.Id));

                m_EventAggregator.GetEvent<OpenDeclarationEvent>().Publish(declarations[0]);
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
            else
            {
                m_ViewObject.AuthorisedTraderAccount = null;
                m_ViewObject.AuthorisedTraderName = null;
                m_ViewObject.AuthorisedTraderId = null;
                m_ViewObject.ReportingPeriod = null;
            }

            return true;
        }

        private void CreateFsdCommandHandler(object obj)
        {
            if (!ValidateUserInput())
            {
                return;
            }

            // Creation needs a calculation for the current trader and period; see m_Calculated.
            if (!m_Calculated)
            {
                m_MessageBoxService.Alert(Resources.FsdCalculationViewPresenterMustSelectCalculateTitle,
                    Resources.FsdCalculationViewPresenterMustSelectCalculateInstruction,
                    Resources.FsdCalculationViewPresenterMustSelectCalculateMessage);
                return;
            }

            CreateFsdDeclaration();
        }

        private void CreateFsdDeclaration()
        {
            // The trader is looked up by the id stored on the calculator at the last fetch, not by
            // the view object's current id. The two match because changing the trader clears
            // m_Calculated, which blocks creation until Calculate runs again.
            var authorisedTrader =
            new AuthorisedTrader(
                (IAccountLookup) m_SequoiaEntityLookupService.Lookup(typeof(IAccountLookup),
                    new SequoiaQuery(string.Format("Id = '{0}'",
                        m_FsdRunningTotalCalculator.SelectedAuthorisedTraderId))).First());

            // Each late supplementary entry from the calculator is copied into a
            // LateDeclarationInformation with its type, count and tax point date.
            var lateSupplementaryCounts =
                m_FsdRunningTotalCalculator.LateSupplementaryInformation.Select(
                    x => new LateDeclarationInformation()
                    {
                        DeclarationType = x.DeclarationType,
                        DeclarationCount = x.DeclarationCount,
                        TaxPointDate = x.TaxPointDate
                    }).ToList();

            // Keeps only the unreported declarations whose grid row is still checked. Example:
            // five fetched with two unchecked sends three.
            var unreportedDeclarationsToReport =
                m_UnreportedDeclarations.Where(y => m_ListViewObjects.Any(
                    x => x.CheckedStatus && x.Id == y.Id)).ToList();

            // BranchReference stays null when no branch is selected.
            var declarationSupplementaryInformation = new DeclarationSupplementaryInformation
            {
                NumberOfIsdExpected = m_ViewObject.NumberOfIsdExpected,
                NumberOfIsdReported = m_ViewObject.NumberOfIsdReported,
                NumberOfIswExpected = m_ViewObject.NumberOfIswExpected,
                NumberOfIswReported = m_ViewObject.NumberOfIswReported,
                RelatedSupplementaryDeclarationDetails = unreportedDeclarationsToReport,
                LateSupplementaryDeclarationInformation = lateSupplementaryCounts,
                AuthorisedTraderAccount = authorisedTrader,
                ReportingPeriod = m_ViewObject.ReportingPeriod,
                BranchReference = m_ViewObject.SelectedBranchReference?.WrappedEntity?.BranchReferenceCode
            };

            // Published as a one-element array, after which the view asks to be closed.
            m_EventAggregator.GetEvent<CreateFsdDeclarationEvent>().Publish(new[] {declarationSupplementaryInformation});
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void FetchData(DateTime startDate, Guid authorisedTraderId)
        {
            // Busy is cleared in OnFetchDataComplete, once the rows have been loaded.
            SetBusy(true);

            // Stored before the fetch so that CreateFsdDeclaration can later read the trader id
            // back from the calculator.
            m_FsdRunningTotalCalculator.SelectedAuthorisedTraderId = authorisedTraderId;
            m_FsdRunningTotalCalculator.SelectedReportingPeriod = startDate;

            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            var backgroundWorker =
            backgroundWorkerProvider.GetBackgroundWorker(
                (obj, e) =>
                {
                    // Runs on the worker thread, and the result reaches OnFetchDataComplete
                    // through e.Result. The selected branch is read when the work runs, not when
                    // FetchData is called.
                    e.Result = m_DeclarationServiceClient.GetDeclarationsForFsd(startDate, authorisedTraderId,
                        m_DomainEntitiesProvider, m_ViewObject.SelectedBranchReference?.WrappedEntity.BranchReferenceCode);
                }, OnFetchDataComplete);
            backgroundWorker.RunWorkerAsync();
        }

        private void OnFetchDataComplete(object obj, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                try
                {
                    // A result of another type becomes null and counts as no records found, as
                    // does an empty list.
                    m_UnreportedDeclarations = e.Result as IList<IUnreportedCfspDeclarationSummary>;
                    bool matchingRecordsFound = e.Result != null && m_UnreportedDeclarations != null &&
                                             m_UnreportedDeclarations.Any();
                    // The grid is refilled or emptied first, then the not-found notice is toggled,
                    // and only then is the calculation marked done.
                    SetAssociatedGridRowData(m_UnreportedDeclarations, matchingRecordsFound);
                    View.ShowNotFound(!matchingRecordsFound);

                    m_Calculated = true;
                    SetBusy(false);
                }
                catch (Exception ex)
                {
                    Logger.Error(@"Unable to fetch unreported declarations", ex);
                    ShowErrorView(ex);
                }
            }
            else
            {
                ShowErrorView(e.Error);
            }
        }

        private void ShowErrorView(Exception ex)
        {
            // Logs the exception, then switches the view to its error state with a fixed code and
            // message.
            Logger.Error(x => x.Message("An unexpected error occured fetching data").Exception(ex));
            View.ErrorCode = @"2333000";
            View.ErrorMessage = "An unexpected error occured fetching data";
            View.IsError = true;
        }

        private void SetAssociatedGridRowData(IEnumerable<IUnreportedCfspDeclarationSummary> declarations, bool matchingRecordsFound)
        {
            // The calculator is stopped before the list is cleared and started again only after
            // the list is refilled, so it is handed the finished rows. Binding is suspended while
            // the list is rebuilt and reset afterwards.
            m_FsdRunningTotalCalculator.StopCountingTotals();
            m_ListViewBindingList.CurrencyManager.SuspendBinding();
            m_ListViewObjects.Clear();

            if (matchingRecordsFound)
            {
                var viewObjects = declarations.Select(x =>
                {
                    var viewObject = new FsdCalculationGridViewObject();
                    // InjectFrom copies the properties whose names match. Id and JobHeaderId are
                    // then set directly, and every new row starts checked, so by default all
                    // fetched declarations are included.
                    viewObject.InjectFrom(x);
                    viewObject.Id = x.Id;
                    viewObject.CheckedStatus = true;
                    viewObject.JobHeaderId = x.JobHeaderId;
                    return viewObject;
                });

                m_ListViewObjects.AddRange(viewObjects);
            }

            m_ListViewBindingList.CurrencyManager.ResumeBinding();
            m_FsdRunningTotalCalculator.StartCountingTotals(m_ViewObject, m_ListViewObjects);
            m_ListViewBindingList.ResetBindings(false);
        }

        #endregion

        #region Sub classes

        /// <summary>
        /// Carrier for the values CreateFsdDeclaration publishes with CreateFsdDeclarationEvent.
        /// </summary>
        private class DeclarationSupplementaryInformation : IFsdSupplementaryInformation
        {
            public IEnumerable<IUnreportedCfspDeclarationSummary> RelatedSupplementaryDeclarationDetails { get; set; }
            public int NumberOfIsdExpected { get; set; }
            public int NumberOfIsdReported { get; set; }
            public int NumberOfIswExpected { get; set; }
            public int NumberOfIswReported { get; set; }
            public IEnumerable<LateDeclarationInformation> LateSupplementaryDeclarationInformation { get; set; }
            public AuthorisedTrader AuthorisedTraderAccount { get; set; }
            public DateTime? ReportingPeriod { get; set; }
            public string BranchReference { get; set; }
        }

        #endregion

        #region Event handlers

        private void SetBusy(bool busy)
        {
            View.IsBusy = busy;
        }

        #endregion

        #region IHostAware
        /// <summary>
        /// Closing is never cancelled.
        /// </summary>
        public void HostClosing(ref bool cancel) { }

        /// <summary>
        /// The handler is unhooked, then each helper is released and its field set to null, so a
        /// repeated call skips the helpers that are already gone.
        /// </summary>
        public void HostClosed()
        {
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;

            if (m_ListPresenter != null)
            {
                m_ListPresenter.HostClosed();
                m_ListPresenter = null;
            }

            if (m_AuthorisedTraderManager != null)
            {
                m_AuthorisedTraderManager.TearDown();
                m_AuthorisedTraderManager = null;
            }

            if (m_FsdRunningTotalCalculator != null)
            {
                m_FsdRunningTotalCalculator.HostClosed();
                m_FsdRunningTotalCalculator = null;
            }

            if (m_PersistenceController != null)
            {
                m_PersistenceController.Dispose();
                m_PersistenceController = null;
            }
        }

        #endregion
    }
}
