/*
 * Builds the "Declaration" tab of the scheduled report editor, with one row for each saved search
 * criteria. Setup fetches existing find and declaration reports, and their column definitions,
 * from the scheduled report service on a background worker. When that work completes, each saved
 * search becomes a row view object that wraps two IScheduledReport entities: a find report and a
 * declaration report. The grids are then bound and read-only state is applied. After that, the
 * binding source's current item and per-row property changes keep the editor consistent until
 * GetScheduledReportsToSave, DeactivateSelectedItem or HostClosed is called by the host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ScheduledReportService;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports.ScheduledDeclarationReport
{
    public class DeclarationScheduledReportPresenter : IScheduledReportPresenter
    {
        /// <summary>
        /// Carries the four lists fetched in the background work to the completion handler through
        /// e.Result, where they are cast back and used to build every row.
        /// </summary>
        private class DeclarationScheduledReportData
        {
            #region Public Properties

            public IList<IScheduledReport> DeclarationFindScheduledReports { get; set; }

            public IList<IScheduledReport> DeclarationReportScheduledReports { get; set; }

            public IList<IScheduledReportColumn> DeclarationFindColumns { get; set; }

            public IList<IScheduledReportColumn> DeclarationReportColumns { get; set; }

            #endregion Public Properties
        }

        #region Fields

        /// <summary>
        /// Created once in the static constructor and shared by every instance of the presenter.
        /// </summary>
        private static readonly ILoggingService Logger;
        /// <summary>
        /// Grid listing one row per saved search, bound to the view object's binding source.
        /// </summary>
        private readonly ISequoiaEntityGridPresenter<ScheduledDeclarationReportViewObject>
            m_ScheduledReportGridPresenter;

        private readonly IScheduledReportView m_View;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Column chooser for the find (search result) report, bound to the view object's
        /// SearchResultColumns.
        /// </summary>
        private readonly ISequoiaEntityGridPresenter<ScheduledReportColumnViewObject>
            m_SearchResultColumnChooserGridPresenter;

        /// <summary>
        /// Second column chooser, obtained by its own Resolve call and bound to
        /// DeclarationReportColumns instead of the search result columns.
        /// </summary>
        private readonly ISequoiaEntityGridPresenter<ScheduledReportColumnViewObject>
            m_DeclarationReportColumnChooserGridPresenter;

        private readonly DeclarationScheduledReportPresenterViewObject m_ViewObject;
        private readonly IScheduledReportServiceClient m_ScheduledReportServiceClient;
        private readonly IUserInfoService m_UserInfoService;
        /// <summary>
        /// Assigned by Setup so that RetryCommand re-runs Setup with the same saved search list.
        /// </summary>
        private Action<object> m_RetryAction;
        private readonly IProcessWrapper m_ProcessWrapper;
        private readonly IMessageBoxService m_MessageBoxService;

        #endregion Fields

        #region Constructors

        static DeclarationScheduledReportPresenter()
        {
            // The logger is keyed by the declaring type obtained through reflection on the running
            // method, which here is this class.
            Logger = new LoggerFactory().GetLoggingService(
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }


        public DeclarationScheduledReportPresenter(
            ISequoiaEntityGridPresenter<ScheduledDeclarationReportViewObject> scheduledReportGridPresenter,
            IUnityContainer unityContainer,
            IScheduledReportView view,
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider,
            IDelegateCommandFactory commandFactory,
            IUserInfoService userInfoService, 
            IMessageBoxService messageBoxService, 
            IProcessWrapper processWrapper)
        {
            m_ScheduledReportGridPresenter = scheduledReportGridPresenter;
            m_View = view;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UserInfoService = userInfoService;
            m_ProcessWrapper = processWrapper;
            m_MessageBoxService = messageBoxService;

            // Obtained from the factory with an empty argument array and used only inside the
            // background work in Setup.
            m_ScheduledReportServiceClient =
                serviceClientFactory.GetServiceClient<IScheduledReportServiceClient>(new object[0]);

            // Column chooser presenters are resolved from the container rather than injected, so
            // the two choosers come from separate Resolve calls.
            m_SearchResultColumnChooserGridPresenter =
                unityContainer.Resolve<ISequoiaEntityGridPresenter<ScheduledReportColumnViewObject>>();

            m_DeclarationReportColumnChooserGridPresenter =
                unityContainer.Resolve<ISequoiaEntityGridPresenter<ScheduledReportColumnViewObject>>();

            m_ViewObject = new DeclarationScheduledReportPresenterViewObject();

            // Commands are created before the view is handed this presenter, so both are non-null
            // when SetPresenter runs.
            CreateCommands(commandFactory);

            m_View.SetPresenter(this);
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Opens an information URL held in the resources through the process wrapper.
        /// </summary>
        public ICommand ShowOutputToFileInformationCommand { get; private set; }

        public string TabName => "Declaration";

        public string ScheduledReportType => ScheduledReportTypes.DeclarationFindScheduledReport;

        public int Order => 10;

        public object View => m_View;

        /// <summary>
        /// Dirty state lives on the view object; the presenter only forwards reads and writes.
        /// </summary>
        public bool IsDirty
        {
            get { return m_ViewObject.IsDirty; }
            set
            {
                m_ViewObject.IsDirty = value;
            }
        }

        public ICommand RetryCommand { get; private set; }

        #endregion Public Properties

        #region Private Methods

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            // The lambda reads m_RetryAction when the command executes, not when it is created, so
            // the action assigned later by Setup is the one invoked.
            RetryCommand = commandFactory.CreateDelegateCommand<object>(obj => m_RetryAction(obj));

            ShowOutputToFileInformationCommand =
                commandFactory.CreateDelegateCommand<object>(ShowOutputToFileInformationCommandHandler);
        }

        private void ShowOutputToFileInformationCommandHandler(object obj)
        {
            m_ProcessWrapper.Start(Resources.DeclarationScheduledReportPresenterShowOutputToFileInformationCommandHandlerInformationUrl);
        }

        /// <summary>
        /// Called only from the Setup completion handler, after the rows exist, so each grid binds
        /// to populated data.
        /// </summary>
        private void ConfigureGrids()
        {
            ConfigureScheduledReportGrid();
            ConfigureSearchResultColumnChooserGrid();
            ConfigureDeclarationReportColumnChooserGrid();
        }

        

        private void ConfigureScheduledReportGrid()
        {
            m_ScheduledReportGridPresenter.BuildGrid(GridBuilderNames.ScheduledDeclarationReportGridBuilderName);
            // The grid shares the binding source whose CurrentChanged event drives the read-only
            // state of the configuration panel.
            m_ScheduledReportGridPresenter.DataSource = m_ViewObject.ScheduledReportsBindingSource;
            m_View.SetScheduledReportGridControl(m_ScheduledReportGridPresenter.View);
        }

        private void ConfigureSearchResultColumnChooserGrid()
        {
            m_SearchResultColumnChooserGridPresenter.BuildGrid(GridBuilderNames.ColumnChooserGridBuilderName);
            m_SearchResultColumnChooserGridPresenter.DataSource = m_ViewObject.SearchResultColumns;
            m_View.SetScheduledReportColumnGridControl(m_SearchResultColumnChooserGridPresenter.View);
        }

        private void ConfigureDeclarationReportColumnChooserGrid()
        {
            m_DeclarationReportColumnChooserGridPresenter.BuildGrid(GridBuilderNames.ColumnChooserGridBuilderName);
            m_DeclarationReportColumnChooserGridPresenter.DataSource =
                m_ViewObject.DeclarationReportColumns;

            // Placed in the view's secondary chooser slot under the given caption text.
            m_View.SetSecondaryColumnChooserGridControl(m_DeclarationReportColumnChooserGridPresenter.View,
                                                        "Declaration Report Column Chooser:");
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Loads data asynchronously and builds the rows on completion; the view stays busy while
        /// the four service calls run.
        /// </summary>
        public void Setup(IList<ISavedSearchCriteria> savedSearchCriteriaList)
        {
            // Captures the same list so a retry rebuilds the rows from identical input.
            m_RetryAction = obj => Setup(savedSearchCriteriaList);

            // The four service calls run one after another; an exception in any of them ends the
            // work and arrives as e.Error in the completion handler.
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) => e.Result =
                    new DeclarationScheduledReportData
                {
                    DeclarationFindScheduledReports =
                        m_ScheduledReportServiceClient.GetScheduledReports(
                            ScheduledReportTypes.
                                DeclarationFindScheduledReport),
                    DeclarationReportScheduledReports =
                        m_ScheduledReportServiceClient.GetScheduledReports(
                            ScheduledReportTypes.
                                DeclarationReportScheduledReport),
                    DeclarationFindColumns =
                        m_ScheduledReportServiceClient.GetScheduledReportColumns(
                            ScheduledReportTypes.
                                DeclarationFindScheduledReport),
                    DeclarationReportColumns =
                        m_ScheduledReportServiceClient.GetScheduledReportColumns(
                            ScheduledReportTypes.
                                DeclarationReportScheduledReport)
                }
                ,
                (obj, e) =>
                {
                    try
                    {
                        // On failure no rows are added and the error view is shown instead.
                        if (e.Error == null)
                        {
                            var data = (DeclarationScheduledReportData) e.Result;

                            // Rows are added in saved search name order, for example "Alpha"
                            // before "Beta", whatever order the caller passed.
                            foreach (
                                var savedSearchCriteria in
                                    savedSearchCriteriaList.OrderBy(x => x.Name))
                            {
                                var viewObject = CreateScheduledReportViewObject(savedSearchCriteria, data);
                                m_ViewObject.AddScheduledReport(viewObject);
                            }

                            // Subscribed after the rows are added, so building the rows does not
                            // fire read-only updates.
                            m_ViewObject.ScheduledReportsBindingSource.CurrentChanged += OnCurrentChanged;

                            // Grids are configured before SetViewReadOnlyState, so the read-only
                            // flags are applied to built grids.
                            ConfigureGrids();
                            SetViewReadOnlyState();
                            m_View.SetBindingSource(m_ViewObject.ScheduledReportsBindingSource);
                            m_View.InitialiseBindings();
                            m_View.IsBusy = false;
                            // Cleared last so the values assigned while building rows are not
                            // treated as user edits.
                            m_ViewObject.IsDirty = false;
                        }
                        else
                            ShowErrorView(e.Error);
                    }
                    catch (Exception exception)
                    {
                        // Exceptions raised while building rows, such as a saved column id with no
                        // matching column, also end in the error view.
                        ShowErrorView(exception);
                    }
                });

            // Only the success path of the completion handler sets IsBusy back to false.
            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Attached to every row view object; it keeps dependent fields consistent when one field
        /// changes on the current row.
        /// </summary>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ScheduleReportSelected"
                ||
                e.PropertyName == "ScheduleDeclarationReportSelected")
            {
                // Toggling either schedule checkbox can change whether the configuration is
                // editable.
                SetViewReadOnlyState();
            }
            else if (e.PropertyName == "FrequencyWeekly")
            {
                var viewObject = m_ViewObject.ScheduledReportsBindingSource.Current as ScheduledDeclarationReportViewObject;
                // Choosing weekly resets DayOfMonth to 1, so a monthly value such as 15 does not
                // remain on a weekly schedule.
                if (viewObject != null && viewObject.FrequencyWeekly)
                    viewObject.DayOfMonth = 1;
            }
            else if (e.PropertyName == "FrequencyMonthly")
            {
                var viewObject = m_ViewObject.ScheduledReportsBindingSource.Current as ScheduledDeclarationReportViewObject;
                // Choosing monthly clears all seven weekday flags, so a row that was weekly on
                // Monday and Friday keeps no weekday selection.
                if (viewObject != null && viewObject.FrequencyMonthly)
                {
                    viewObject.FrequencyMonday = false;
                    viewObject.FrequencyTuesday = false;
                    viewObject.FrequencyWednesday = false;
                    viewObject.FrequencyThursday = false;
                    viewObject.FrequencyFriday = false;
                    viewObject.FrequencySaturday = false;
                    viewObject.FrequencySunday = false;
                }
            }
            else if (e.PropertyName == "SendAsEmail")
            {
                var viewObject = m_ViewObject.ScheduledReportsBindingSource.Current as ScheduledDeclarationReportViewObject;
                // When SendAsEmail becomes true, the subject, recipients and body are cleared to
                // null rather than kept from earlier values.
                if (viewObject != null && viewObject.SendAsEmail)
                {
                    viewObject.EmailSubject = null;
                    viewObject.EmailRecipients = null;
                    viewObject.EmailBody = null;
                }
            }
        }

        private void OnCurrentChanged(object sender, EventArgs e)
        {
            SetViewReadOnlyState();
        }

        /// <summary>
        /// The configuration is read-only when there is no current row, or when the current row has
        /// neither report scheduled.
        /// </summary>
        private void SetViewReadOnlyState()
        {
            var selectedViewObject = m_ViewObject.ScheduledReportsBindingSource.Current as ScheduledDeclarationReportViewObject;
            if (selectedViewObject == null)
            {
                // With no current row, only the configuration panel is locked; the column chooser
                // grids keep their previous read-only state.
                m_View.SetReportConfigurationReadOnlyState(true);
                return;
            }

            var readOnly = !selectedViewObject.ScheduleReportSelected && !selectedViewObject.ScheduleDeclarationReportSelected;
            m_View.SetReportConfigurationReadOnlyState(readOnly);

            // Both column choosers follow the same flag, so columns can be edited only when at
            // least one report is scheduled.
            m_SearchResultColumnChooserGridPresenter.ReadOnly = readOnly;
            m_DeclarationReportColumnChooserGridPresenter.ReadOnly = readOnly;

            // Validation runs after every change of editability so the view's checks reflect the
            // new state.
            m_View.Validate();
        }

        /// <summary>
        /// Logs the exception and shows an error with a "Retry" action; RetryCommand then runs the
        /// action stored by Setup.
        /// </summary>
        private void ShowErrorView(Exception exception)
        {
            Logger.Error(x => x
                            .Message("An unexpected error occurred when attempting to fetch scheduled declaration reports")
                            .Exception(exception));

            m_View.ShowError(ErrorCodes.ScheduledDeclarationReportErrorCode,
                             Resources.DeclarationScheduledReportPresenterFetchFailedActivityName,
                             Resources.DeclarationScheduledReportPresenterFetchFailedErrorMessage,
                             "Retry");
        }

        /// <summary>
        /// Builds one row. It adds the columns sorted by name, attaches or creates the find and
        /// declaration reports, and then aligns their schedule settings.
        /// </summary>
        private ScheduledDeclarationReportViewObject CreateScheduledReportViewObject(
            ISavedSearchCriteria savedSearchCriteria, DeclarationScheduledReportData declarationScheduledReportData)
        {
            var viewObject = new ScheduledDeclarationReportViewObject();
            viewObject.SearchCriteriaName = savedSearchCriteria.Name;

            foreach (var reportColumn in declarationScheduledReportData.DeclarationFindColumns.OrderBy(x => x.Name))
                viewObject.AddSearchReportColumn(reportColumn);

            foreach (var reportColumn in declarationScheduledReportData.DeclarationReportColumns.OrderBy(x => x.Name))
                viewObject.AddDeclarationReportColumn(reportColumn);

            SetupDeclarationFindScheduledReport(savedSearchCriteria, declarationScheduledReportData, viewObject);
            SetupDeclarationReportScheduledReport(savedSearchCriteria, declarationScheduledReportData, viewObject);

            // If only one of the two reports exists, its schedule and delivery settings are copied
            // onto the newly created one. If neither exists, the row defaults to weekly with
            // DayOfMonth 1. If both exist, each keeps its own settings.
            if (viewObject.ScheduleReportSelected && !viewObject.ScheduleDeclarationReportSelected)
            {
                MergeWrappedEntities(viewObject.WrappedEntity, viewObject.WrappedScheduledDeclarationdReport);
            }
            else if (viewObject.ScheduleDeclarationReportSelected && !viewObject.ScheduleReportSelected)
            {
                MergeWrappedEntities(viewObject.WrappedScheduledDeclarationdReport, viewObject.WrappedEntity);
            }
            else if (!viewObject.ScheduleReportSelected && !viewObject.ScheduleDeclarationReportSelected)
            {
                viewObject.DayOfMonth = 1;
                viewObject.FrequencyWeekly = true;
            }

            // Runs after the frequency settings are final, so the weekday flags are derived from
            // the merged or default values.
            viewObject.IntialiseDaysOfWeek();

            // Subscribed last, so the assignments made during construction, such as
            // FrequencyWeekly = true, do not trigger the dependent field resets.
            viewObject.PropertyChanged += OnViewObjectPropertyChanged;

            return viewObject;
        }

        /// <summary>
        /// Copies eleven schedule and delivery fields. Report type, search criteria identifier,
        /// user id and selected columns stay as they were on the target.
        /// </summary>
        private void MergeWrappedEntities(IScheduledReport from, IScheduledReport to)
        {
            to.EmailRecipients = from.EmailRecipients;
            to.EmailSubject = from.EmailSubject;
            to.Filename = from.Filename;
            to.EmailBody = from.EmailBody;
            to.StartDate = from.StartDate;
            to.Frequency = from.Frequency;
            to.DayOfMonth = from.DayOfMonth;
            to.ExpiryDate = from.ExpiryDate;
            to.SendAsEmail = from.SendAsEmail;
            to.OutputToFileSystem = from.OutputToFileSystem;
            to.CompressFile = from.CompressFile;
        }

        private void SetupDeclarationReportScheduledReport(
            ISavedSearchCriteria savedSearchCriteria, DeclarationScheduledReportData declarationScheduledReportData,
            ScheduledDeclarationReportViewObject viewObject)
        {
            // Matches on the saved search id; if several reports share that id, only the first is
            // used.
            var declarationReportScheduledReport =
                declarationScheduledReportData.DeclarationReportScheduledReports.FirstOrDefault(
                    x => x.SearchCriteriaUserIdentifier.Id == savedSearchCriteria.Id);

            if (declarationReportScheduledReport != null)
            {
                viewObject.ScheduleDeclarationReportSelected = true;
                foreach (var selectedColumn in declarationReportScheduledReport.SelectedColumns)
                {
                    // First throws InvalidOperationException when a stored column id has no entry
                    // in the column list. The exception propagates to the Setup completion
                    // handler, which shows the error view.
                    viewObject.DeclarationReportColumns.First(x => x.ColumnId == selectedColumn.Id).Selected = true;
                    // Marking the column clean after selecting it means loaded selections do not
                    // count as user edits.
                    viewObject.DeclarationReportColumns.First(x => x.ColumnId == selectedColumn.Id).IsDirty = false;
                }
            }
            else
            {
                // With no stored declaration report, a new entity is created for this saved search
                // and the current user, with every column preselected.
                declarationReportScheduledReport =
                    m_DomainEntitiesProvider.CreateSequoiaEntity<IScheduledReport>();

                declarationReportScheduledReport.ScheduledReportType = ScheduledReportTypes.DeclarationReportScheduledReport;
                declarationReportScheduledReport.SearchCriteriaUserIdentifier =
                    m_DomainEntitiesProvider.MakeEntityIdentifier<ISavedSearchCriteria>(savedSearchCriteria.Id);
                declarationReportScheduledReport.UserId = m_UserInfoService.UserId;

                foreach (var viewObjectDeclarationReportColumn in viewObject.DeclarationReportColumns)
                {
                    viewObjectDeclarationReportColumn.Selected = true;
                    // Defaults are marked clean, so only later user changes mark a column dirty.
                    viewObjectDeclarationReportColumn.IsDirty = false;
                }
            }

            // The row keeps the declaration report whether it was loaded or newly created;
            // MergeWrappedEntities and saving depend on it being set.
            viewObject.WrappedScheduledDeclarationdReport =
                                declarationReportScheduledReport;
        }

        private void SetupDeclarationFindScheduledReport(ISavedSearchCriteria savedSearchCriteria, DeclarationScheduledReportData declarationScheduledReportData, ScheduledDeclarationReportViewObject viewObject)
        {
            // The find report is matched the same way, by saved search id, taking the first match.
            var declarationFindScheduledReport =
                declarationScheduledReportData.DeclarationFindScheduledReports.FirstOrDefault(
                    x => x.SearchCriteriaUserIdentifier.Id == savedSearchCriteria.Id);

            if (declarationFindScheduledReport != null)
            {
                viewObject.ScheduleReportSelected = true;
                foreach (var selectedColumn in declarationFindScheduledReport.SelectedColumns)
                {
                    // As with declaration columns, an unknown stored column id throws here and
                    // ends in the error view.
                    viewObject.SearchResultColumns.First(x => x.ColumnId == selectedColumn.Id).Selected = true;
                    viewObject.SearchResultColumns.First(x => x.ColumnId == selectedColumn.Id).IsDirty = false;
                }
            }
            else
            {
                // A new find report gets the find report type, this saved search's identifier and
                // the current user id, and all search result columns are preselected.
                declarationFindScheduledReport =
                    m_DomainEntitiesProvider.CreateSequoiaEntity<IScheduledReport>();

                declarationFindScheduledReport.ScheduledReportType = ScheduledReportTypes.DeclarationFindScheduledReport;

                declarationFindScheduledReport.SearchCriteriaUserIdentifier =
                    m_DomainEntitiesProvider.MakeEntityIdentifier<ISavedSearchCriteria>(savedSearchCriteria.Id);

                declarationFindScheduledReport.UserId = m_UserInfoService.UserId;

                foreach (var viewObjectSearchResultColumn in viewObject.SearchResultColumns)
                {
                    viewObjectSearchResultColumn.Selected = true;
                    viewObjectSearchResultColumn.IsDirty = false;
                }
            }

            // Always set, so CreateScheduledReportViewObject can read WrappedEntity for both the
            // merge and the default cases.
            viewObject.WrappedEntity = declarationFindScheduledReport;
        }

        public IEnumerable<IScheduledReport> GetScheduledReportsToSave()
        {
            // Which reports count as selected is decided by the view object, not by this
            // presenter.
            return m_ViewObject.GetSelectedScheduledReports();
        }

        /// <summary>
        /// Does nothing when there is no current row or the row has nothing scheduled. Otherwise it
        /// asks for confirmation and resets the row only on a Yes answer.
        /// </summary>
        public void DeactivateSelectedItem()
        {
            var viewObject =
                m_ViewObject.ScheduledReportsBindingSource.Current as ScheduledDeclarationReportViewObject;

            if (viewObject == null ||
                (!viewObject.ScheduleDeclarationReportSelected && !viewObject.ScheduleReportSelected))
            {
                return;
            }

            // The prompt names the saved search, for example "Monthly claims", so the user can see
            // which row will be reset.
            var message = string.Format(Resources.DeclarationScheduledReportPresenterDeactivateSelectedItemCaptionMessage, viewObject.SearchCriteriaName);
            if (m_MessageBoxService.PromptQuestion(
                Resources
                    .DeclarationScheduledReportPresenterDeactivateSelectedItemCaption,
                message,
                null,
                true)
                != PromptQuestionResult.Yes)
                return;

            viewObject.ResetItem();
        }

        /// <summary>
        /// Forwards host closure to all three grid presenters.
        /// </summary>
        public void HostClosed()
        {
            m_DeclarationReportColumnChooserGridPresenter.HostClosed();
            m_ScheduledReportGridPresenter.HostClosed();
            m_SearchResultColumnChooserGridPresenter.HostClosed();
        }

        #endregion Public Methods
    }
}
