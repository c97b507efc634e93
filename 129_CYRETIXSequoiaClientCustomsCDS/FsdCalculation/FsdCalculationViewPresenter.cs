/*
 * Drives the final supplementary declaration (FSD) calculation screen. The user picks an
 * authorised trader, a reporting period (the prior or current month) and, where the trader has
 * them, a branch reference. Calculate first looks for an FSD already matching that choice. If none
 * is found, it fetches the trader's declarations on a background worker into a grid whose included
 * rows the running-total calculator counts into the view object. Create FSD builds a new
 * declaration entity from those counts, the included rows and the trader's CRM account, publishes
 * it to be opened, and closes this view. The m_Calculated flag links the two steps: only a
 * completed calculation allows creation, and changing the trader or period clears it.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.FsdCalculation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Customs.CDS.Events;
    using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.Events;
    using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Interface.Events;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.Service.Contracts;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Composite.WinForms;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Services;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CdsService;
    using CYRETIX.Sequoia.Server.Client.CrmService;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.ObjectBuilder2;

    /// <summary>
    /// Presenter for CDS Final Supplementary Calculation.
    /// </summary>
    public class FsdCalculationViewPresenter : IFsdCalculationViewPresenter, IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// The privilege key of the create FSD command.
        /// </summary>
        private const string CreateFsdCommandName = "action://cfsp/fsd/create";

        /// <summary>
        /// The m_ event aggregator.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// The m_ list presenter.
        /// </summary>
        private readonly IToolbarGridPresenter<FinalSupplementaryDeclarationGridViewObject> m_ListPresenter;

        /// <summary>
        /// The m_ message box service.
        /// </summary>
        private readonly IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// The m_ list view binding list.
        /// </summary>
        private BindingSource m_ListViewBindingList;

        /// <summary>
        /// The m_ list view objects.
        /// </summary>
        private readonly BindingList<FinalSupplementaryDeclarationGridViewObject> m_ListViewObjects =
            new BindingList<FinalSupplementaryDeclarationGridViewObject>();

        /// <summary>
        /// The m_ select all command.
        /// </summary>
        private ICommand m_SelectAllCommand;

        /// <summary>
        /// The m_ clear all command.
        /// </summary>
        private ICommand m_ClearAllCommand;

        /// <summary>
        /// The <code>IFsdCalculationViewObject</code> containing the search parameters.
        /// </summary>
        private readonly IFsdCalculationViewObject m_ViewObject;

        /// <summary>
        /// A <see cref="ILookupHandler"/> that handles open of the lookup dialog.
        /// </summary>
        private readonly ILookupHandler m_LookupHandler;

        /// <summary>
        /// True only once a background fetch has completed, including one that found no
        /// declarations. It is cleared when Calculate starts, when the trader or period changes, by
        /// ResetCalculatedStateCommand and by ClearSearchValues. CreateFsdCommandHandler refuses to
        /// build an FSD while it is false.
        /// </summary>
        private bool m_Calculated;

        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly ICrmServiceClient m_CrmServiceClient;

        private readonly IUserInfoService m_UserInfoService;

        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Set by CalculateCommandHandler to rerun itself with the same argument.
        /// RetryCommandHandler calls it when the user presses Retry on the error view that a failed
        /// fetch shows.
        /// </summary>
        private Action<object> m_RetryDelegate;

        /// <summary>
        /// Not readonly because HostClosed releases it and sets it to null.
        /// </summary>
        private IFsdRunningTotalCalculator m_FsdRunningTotalCalculator;

        /// <summary>
        /// Initializes a new instance of the <see cref="FsdCalculationViewPresenter"/> class.
        /// </summary>
        /// <param name="view">
        /// The view.
        /// </param>
        /// <param name="delegateCommandFactory">
        /// The delegate command factory.
        /// </param>
        /// <param name="eventAggregator">
        /// The event aggregator.
        /// </param>
        /// <param name="serviceClientFactory">
        /// The service client factory.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        /// <param name="fsdRunningTotalCalculator">
        /// The fsd running total calculator.
        /// </param>
        /// <param name="userInfoService">
        /// The user info service.
        /// </param>
        /// <param name="listPresenter">
        /// The list presenter.
        /// </param>
        /// <param name="messageBoxService">
        /// The message box service.
        /// </param>
        /// <param name="lookupService">
        /// The lookup Service.
        /// </param>
        /// <param name="lookupHandler">
        /// The lookup Handler.
        /// </param>
        public FsdCalculationViewPresenter(
            IFsdCalculationView view,
            IDelegateCommandFactory delegateCommandFactory,
            IEventAggregator eventAggregator,
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider,
            IFsdRunningTotalCalculator fsdRunningTotalCalculator,
            IUserInfoService userInfoService,
            IToolbarGridPresenter<FinalSupplementaryDeclarationGridViewObject> listPresenter,
            IMessageBoxService messageBoxService,
            ISequoiaEntityLookupService lookupService,
            ILookupHandler lookupHandler)
        {
            // The two service clients are taken from the factory once and reused for every call
            // this presenter makes.
            View = view;
            m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
            m_CrmServiceClient = serviceClientFactory.GetServiceClient<ICrmServiceClient>();
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ListPresenter = listPresenter;
            m_MessageBoxService = messageBoxService;
            m_LookupService = lookupService;
            m_LookupHandler = lookupHandler;
            m_EventAggregator = eventAggregator;
            m_UserInfoService = userInfoService;
            m_FsdRunningTotalCalculator = fsdRunningTotalCalculator;
            // The presenter owns the view object. SetupPresenter binds this same instance to the
            // view, and HostClosed removes the handler attached on the next line.
            m_ViewObject = new FsdCalculationViewObject();
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;

            // The commands must exist before SetupPresenter runs, because BuildGrid passes the
            // select, clear, open job and open declaration command references to the grid.
            CreateCommands(delegateCommandFactory);
        }

        /// <summary>
        /// Gets the <code>IFsdCalculationView</code>
        /// </summary>
        public IFsdCalculationView View { get; private set; }

        /// <summary>
        /// Gets or sets the reset calculated state command.
        /// </summary>
        public ICommand ResetCalculatedStateCommand { get; set; }

        /// <summary>
        /// Gets or sets the open job command.
        /// </summary>
        /// <value>The open job command.</value>
        public ICommand OpenJobCommand { get; set; }

        /// <summary>
        /// Gets or sets the open declaration command.
        /// </summary>
        /// <value>The open declaration command.</value>
        public ICommand OpenDeclarationCommand { get; set; }

        /// <summary>
        /// Gets the Retry Calculate Command.
        /// </summary>
        public ICommand RetryCommand { get; private set; }

        /// <summary>
        /// The Command to Create an FSD.
        /// </summary>
        public ICommand CreateFsdCommand { get; private set; }

        /// <summary>
        /// Gets the <code>ICommand</code> used as Calculate Command.
        /// </summary>
        public ICommand CalculateCommand { get; private set; }

        /// <summary>
        /// Gets the <code>ICommand</code> used to lookup a <code>IAccount</code> .
        /// </summary>
        public ICommand LookupAccountCommand { get; private set; }

        /// <summary>
        /// Method to setup the presenter.
        /// </summary>
        public void SetupPresenter()
        {
            // The grid is built, and its commands attached, before the view receives the presenter
            // and the binding source. The branch list starts hidden until a trader with branch
            // references is chosen.
            BuildGrid();
            SetupReportingPeriods();
            View.SetPresenter(this);
            View.SetBindingSource(m_ViewObject);
            View.ShowBranchList(false);
        }

        /// <summary>
        /// The on view object property changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of trader or reporting period affects the calculation. Count updates
            // from the running-total calculator also pass through here and are ignored.
            if (e.PropertyName != "AuthorisedTraderAccount" && e.PropertyName != "ReportingPeriodToDisplay")
            {
                return;
            }

            // Any earlier calculation no longer matches the new choice, so creating an FSD
            // requires calculating again.
            m_Calculated = false;
            if (e.PropertyName != "AuthorisedTraderAccount")
            {
                return;
            }

            // Choosing a trader loads that trader's CFSP warehouse default synchronously. Its
            // branch references fill the branch list, which is shown only when there is at least
            // one.
            if (m_ViewObject.AuthorisedTraderAccount != null)
            {
                var warehouseDefault =
                    m_CdsDeclarationServiceClient.GetCrmCfspWarehouseDefault(
                        m_DomainEntitiesProvider.MakeEntityIdentifier<IAccountLookup>(m_ViewObject.AuthorisedTraderAccount.Id));

                if (warehouseDefault?.BranchReferences != null &&
                    warehouseDefault.BranchReferences.Any())
                {
                    m_ViewObject.SetupBranchReferences(warehouseDefault.BranchReferences);
                    View.ShowBranchList(true);
                    return;
                }
            }

            // Reached when the trader was cleared or has no branch references. The list is hidden
            // and emptied, so ValidateUserInput no longer demands a branch.
            View.ShowBranchList(false);
            m_ViewObject.BranchReferences.Clear();
        }

        /// <summary>
        /// The setup reporting periods.
        /// </summary>
        private void SetupReportingPeriods()
        {
            // Setting this to null raises a change event, which also clears m_Calculated.
            m_ViewObject.ReportingPeriodToDisplay = null;

            var now = DateTime.Now;
            // Both periods are the first day of their month, so the texts carry only the month
            // name and year, which FetchReportingPeriod parses back into that first day.
            var currentPeriodWithoutTime = new DateTime(now.Year, now.Month, 1);

            var priorPeriodWithoutTime = currentPeriodWithoutTime.AddMonths(-1);

            if (m_ViewObject.ReportingPeriods == null)
            {
                m_ViewObject.ReportingPeriods = new List<ReportPeriodViewObject>();
            }

            // The prior month is added before the current one, so it is listed first. Each call to
            // this method appends two more entries to an existing list.
            m_ViewObject.ReportingPeriods.Add(new ReportPeriodViewObject { ReportPeriodDate = priorPeriodWithoutTime.ToString("MMMM yyyy") });

            m_ViewObject.ReportingPeriods.Add(new ReportPeriodViewObject { ReportPeriodDate = currentPeriodWithoutTime.ToString("MMMM yyyy") });
        }

        /// <summary>
        /// The build grid.
        /// </summary>
        private void BuildGrid()
        {
            // The binding source wraps the presenter's own BindingList, so rows added to
            // m_ListViewObjects appear in the grid once bindings are reset.
            m_ListPresenter.BuildGrid("grid://finalSupplementaryDeclarationGridBuilder");
            m_ListViewBindingList = new BindingSource(m_ListViewObjects, string.Empty);
            m_ListPresenter.DataSource = m_ListViewBindingList;

            m_ListPresenter.AddStaticToolbarItem(Resources.IncludedDeclarationTextCaption);
            // The numbers set the position of each item: select all 0, clear all 10, then the two
            // context menu entries 20 and 30.
            m_ListPresenter.AddToolbarItemOnly(Resources.SelectAllButtonCaption, Resources.SelectColumn, 0, m_SelectAllCommand);
            m_ListPresenter.AddToolbarItemOnly(Resources.ClearAllButtonCaption, Resources.ClearSelection, 10, m_ClearAllCommand);
            m_ListPresenter.AddContextMenuOnly(Resources.OpenJobButtonCaption, null, 20, OpenJobCommand, true);
            m_ListPresenter.AddContextMenuOnly(Resources.OpenDeclarationButtonCaption, null, 30, OpenDeclarationCommand, true);

            // Double-clicking a row does the same as the Open Job context menu entry.
            m_ListPresenter.DoubleClickCommand = OpenJobCommand;

            View.SetListControl(m_ListPresenter.View as Control);
        }

        /// <summary>
        /// The create commands.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // The command name doubles as the privilege key that IsAuthorisedForFsd looks for
            // among the user's access rights.
            CreateFsdCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreateFsdCommandHandler, CreateFsdCommandName);
            CalculateCommand = delegateCommandFactory.CreateDelegateCommand<object>(CalculateCommandHandler);
            m_SelectAllCommand = delegateCommandFactory.CreateDelegateCommand<object>(SelectAllCommandHandler);
            m_ClearAllCommand = delegateCommandFactory.CreateDelegateCommand<object>(ClearAllCommandHandler);
            LookupAccountCommand = delegateCommandFactory.CreateDelegateCommand<LookupCdsCfspAuthorisedTraderAccountArgs>(LookupAccountCommandHandler);
            ResetCalculatedStateCommand = delegateCommandFactory.CreateDelegateCommand<object>(ResetCalculatedStateCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            OpenJobCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(OpenJobCommandHandler);
            OpenDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(OpenDeclarationCommandHandler);
        }

        /// <summary>
        /// Open a declaration in the declaration Dialog.
        /// </summary>
        /// <param name="selectedObjects">The selected objects.</param>
        private void OpenDeclarationCommandHandler(IEnumerable<object> selectedObjects)
        {
            // Only the first selected row is used. With nothing selected, or a first row without a
            // movement reference, nothing is opened.
            FinalSupplementaryDeclarationGridViewObject[] selectedFsdDeclarationInformation =
                selectedObjects.Cast<FinalSupplementaryDeclarationGridViewObject>()
                    .ToArray();

            if (!selectedFsdDeclarationInformation.Any() || string.IsNullOrEmpty(selectedFsdDeclarationInformation[0].MovementReference))
            {
                return;
            }

            // Single quotes in the reference are doubled so the value stays inside the quoted
            // literal of the query.
            var onlineCds =
                m_CdsDeclarationServiceClient.GetCdsDeclarationInformation(
                    new SequoiaQuery(
                        $"MovementReferenceNumber = '{selectedFsdDeclarationInformation[0].MovementReference.Replace("'", "''")}'"));

            // Online declarations are searched first. The offline import declarations are searched
            // only when no online declaration has that movement reference.
            if (onlineCds.Any())
            {
                IEntityIdentifier cdsDeclarationId =
                    m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(onlineCds[0].CdsDeclarationId);
                var eventPayload = new OpenCdsDeclarationEventPayload { DeclarationIdentifier = cdsDeclarationId };

                // The online declaration opens through a payload object. The offline one below is
                // published as a bare identifier on its own event. If neither search finds
                // anything, the handler does nothing.
                m_EventAggregator.GetEvent<OpenCdsDeclarationEvent>().Publish(eventPayload);
            }
            else
            {
                var offlineCds =
                m_CdsDeclarationServiceClient.GetCdsOfflineDeclarationInformation(
                    new SequoiaQuery(
                        $"MovementReferenceNumber = '{selectedFsdDeclarationInformation[0].MovementReference.Replace("'", "''")}'"));

                if (offlineCds.Any())
                {
                    IEntityIdentifier cdsDeclarationId =
                    m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineImportDeclaration>(offlineCds[0].DeclarationId);

                    m_EventAggregator.GetEvent<OpenCdsOfflineImportDeclarationEvent>().Publish(cdsDeclarationId);
                }
            }
        }

        /// <summary>
        /// Opens a job with the selected job Id.
        /// </summary>
        /// <param name="selectedObjects">The selected objects.</param>
        private void OpenJobCommandHandler(IEnumerable<object> selectedObjects)
        {
            FinalSupplementaryDeclarationGridViewObject[] selectedFsdDeclarationInformation =
                selectedObjects.Cast<FinalSupplementaryDeclarationGridViewObject>()
                    .ToArray();

            // Only the first selected row counts. It needs a job header id, otherwise no job is
            // opened.
            if (!selectedFsdDeclarationInformation.Any() || !selectedFsdDeclarationInformation[0].JobHeaderId.HasValue)
            {
                return;
            }

            IEntityIdentifier jobHeaderId =
                m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(selectedFsdDeclarationInformation[0].JobHeaderId.Value);

            m_EventAggregator.GetEvent<OpenJobByIdEvent>().Publish(jobHeaderId);
        }

        /// <summary>
        /// The retry command handler.
        /// </summary>
        /// <param name="obj">
        /// The args.
        /// </param>
        private void RetryCommandHandler(object obj)
        {
            m_RetryDelegate.Invoke(obj);
        }

        /// <summary>
        /// The lookup account command handler.
        /// </summary>
        /// <param name="args">
        /// The arguments.
        /// </param>
        private void LookupAccountCommandHandler(LookupCdsCfspAuthorisedTraderAccountArgs args)
        {
            string filter = args.Filter;
            // An automatic lookup with an empty filter means the user cleared the editor, so the
            // trader is cleared. A manual lookup with an empty filter goes on to open the dialog.
            if (!args.IsManualLookup && string.IsNullOrEmpty(filter))
            {
                m_ViewObject.AuthorisedTraderAccount = null;
                return;
            }

            // The {0} place holders are filled with the filter in the single-match attempt. The
            // same text is also handed unfilled to the lookup dialog as its custom query. Either
            // way only accounts flagged as CFSP authorised can be chosen.
            var result = "([ShortCode] Like '%{0}%' or [Name] Like '%{0}%' or [Eori] Like '%{0}%') AND [IsCdsCfspAuthorised] = true";
            if (SetAuthorisedTraderAccountIfSingleAccountMatchFound(args, result, filter))
            {
                return;
            }

            // A filter like "Name [AC01]", which is the display text of the current trader, is
            // reduced to the text between its last brackets before the dialog opens.
            if (!string.IsNullOrEmpty(filter) && filter.Contains("[") && filter.Contains("]"))
            {
                filter = RetrieveShortCodeFromFilterQuery(filter);
            }

            ShowLookupDialog(filter, result);
            // Assigning the value to itself raises PropertyChanged again after the dialog. This
            // clears m_Calculated and reloads the branch list even when the dialog left the
            // account unchanged.
            m_ViewObject.AuthorisedTraderAccount = m_ViewObject.AuthorisedTraderAccount;
        }

        private void ShowLookupDialog(string filter, string query)
        {
            // The dialog writes the chosen account straight into the view object's
            // AuthorisedTraderAccount property by name.
            m_LookupHandler.HandleLookupWithCustomQuery<IAccountLookup>(
                filter,
                m_ViewObject,
                "AuthorisedTraderAccount",
                "self",
                new SequoiaQuery(query));
        }

        private bool SetAuthorisedTraderAccountIfSingleAccountMatchFound(LookupCdsCfspAuthorisedTraderAccountArgs args, string query, string filter)
        {
            // Manual lookups always open the dialog. Only typed-in filters try to resolve to one
            // account without it. Single quotes in the filter are doubled before it goes into the
            // query text.
            if (!args.IsManualLookup)
            {
                IAccountLookup oneAndOnlyAccount =
                m_LookupService.GetSingleLookup<IAccountLookup>(
                    string.Format(query, filter?.Replace("'", "''")));

                if (oneAndOnlyAccount != null)
                {
                    m_ViewObject.AuthorisedTraderAccount = oneAndOnlyAccount;
                    return true;
                }
            }
            return false;
        }

        private string RetrieveShortCodeFromFilterQuery(string filter)
        {
            // For "Name [AC01]" the last '[' is at index 5 and the last ']' at index 10. The
            // substring starting at 6 with length 10 − 5 − 1 = 4 is "AC01". If the last ']' comes
            // before the last '[', the filter is returned unchanged.
            int startIndexOfFilter = filter.LastIndexOf('[');
            int endIndexOfFilter = filter.LastIndexOf(']');
            if (endIndexOfFilter < startIndexOfFilter)
            {
                return filter;
            }

            filter = filter.Substring(startIndexOfFilter + 1, (endIndexOfFilter - startIndexOfFilter) - 1);
            return filter;
        }

        /// <summary>
        /// The reset calculated state command handler.
        /// </summary>
        /// <param name="obj">
        /// The args.
        /// </param>
        private void ResetCalculatedStateCommandHandler(object obj)
        {
            m_Calculated = false;
        }

        /// <summary>
        /// The clear all command handler.
        /// </summary>
        /// <param name="obj">
        /// The args.
        /// </param>
        private void ClearAllCommandHandler(object obj)
        {
            // The Include flags change on the row objects themselves. ResetBindings makes the grid
            // show the new state, and Validate is then run on the view.
            m_ListViewObjects.ForEach(x => x.Include = false);
            m_ListViewBindingList.ResetBindings(false);
            View.Validate();
        }

        /// <summary>
        /// The select all command handler.
        /// </summary>
        /// <param name="obj">
        /// The args.
        /// </param>
        private void SelectAllCommandHandler(object obj)
        {
            m_ListViewObjects.ForEach(x => x.Include = true);
            m_ListViewBindingList.ResetBindings(false);
            View.Validate();
        }

        /// <summary>
        /// The calculate command handler.
        /// </summary>
        /// <param name="obj">
        /// The args.
        /// </param>
        private void CalculateCommandHandler(object obj)
        {
            // Stored before any check so that Retry repeats this exact calculation, argument
            // included.
            m_RetryDelegate = x => CalculateCommandHandler(obj);

            m_Calculated = false;

            if (!ValidateUserInput())
            {
                return;
            }

            // Safe to take Value here, because ValidateUserInput has already refused a missing or
            // unparseable period.
            DateTime reportingPeriod = FetchReportingPeriod().Value;
            // The calculator is told which trader and period the counts belong to before the
            // existing-FSD check and the fetch.
            m_FsdRunningTotalCalculator.SelectedAuthorisedTraderId = m_ViewObject.AuthorisedTraderAccount.Id;
            m_FsdRunningTotalCalculator.SelectedReportingPeriod = reportingPeriod;

            // If an FSD for this trader, period and branch already exists, the user is asked about
            // it and no fetch is started, whatever the answer.
            if (ShouldHandleExistingDeclaration(reportingPeriod))
            {
                return;
            }

            // The declarations are fetched on a background worker, and
            // HandleCfspDeclarationsRetrieveCompleted processes the result. The branch code is
            // null when no branch is selected.
            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (sender, args) => args.Result = m_CdsDeclarationServiceClient.GetCfspDeclarations(
                    reportingPeriod,
                    m_ViewObject.AuthorisedTraderAccount.Eori,
                    m_ViewObject.SelectedBranchReference?.Code), HandleCfspDeclarationsRetrieveCompleted);

            worker.RunWorkerAsync();

            View.IsBusy = true;
        }

        private bool ShouldHandleExistingDeclaration(DateTime reportingPeriod)
        {
            // The reporting period is sent as yyyy-MM-dd of the first day of the month. The GUID
            // restricts the search to that one internal declaration type.
            var result =
                m_CdsDeclarationServiceClient.GetCdsDeclarationInformation(
                    new SequoiaQuery(
                        $"[InternalDeclarationTypeID] = '{new Guid("4E85492A-C613-4333-8135-B040099E3F97")}' AND [FSD].[ReportingPeriod] = '{reportingPeriod:yyyy-MM-dd}'"));

            if (result == null)
            {
                return false;
            }

            CdsDeclarationInformation existingDeclaration = FindMatchingTraderEoriReportingDateBranchReferenceDeclaration(result);

            // The search returns every declaration of that type for the period. The match on
            // trader and branch is done on the client.
            return existingDeclaration != null && HandleExistingDeclaration(existingDeclaration);
        }

        private bool HandleExistingDeclaration(CdsDeclarationInformation existingDeclaration)
        {
            var result =
                    m_MessageBoxService.PromptQuestion(
                        Resources.FsdCalculationViewPresenterOpenExistingFsdDialogCaption,
                        Resources.FsdCalculationViewPresenterOpenExistingFsdDialogInstructions,
                        Resources.FsdCalculationViewPresenterOpenExistingFsdMessage,
                        true);

            // Yes opens the existing declaration and closes this screen. No clears the search
            // fields. Any other answer leaves the screen as it was.
            switch (result)
            {
                case PromptQuestionResult.Yes:
                    var entityIdentifier =
                        m_DomainEntitiesProvider
                            .MakeEntityIdentifier<ICdsDeclaration>(existingDeclaration.CdsDeclarationId);

                    var eventPayload = new OpenCdsDeclarationEventPayload { DeclarationIdentifier = entityIdentifier };

                    m_EventAggregator.GetEvent<OpenCdsDeclarationEvent>().Publish(eventPayload);
                    m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);

                    break;
                case PromptQuestionResult.No:
                    ClearSearchValues();
                    break;
            }

            // Always true: once a match exists, the calculation stops whichever answer was given.
            return true;
        }

        private void ClearSearchValues()
        {
            // The branch is a plain property and raises nothing. The two assignments after it
            // raise change events that hide and empty the branch list and clear m_Calculated.
            m_ViewObject.SelectedBranchReference = null;
            m_ViewObject.ReportingPeriodToDisplay = null;
            m_ViewObject.AuthorisedTraderAccount = null;
            m_Calculated = false;
        }

        private CdsDeclarationInformation FindMatchingTraderEoriReportingDateBranchReferenceDeclaration(IList<CdsDeclarationInformation> result)
        {
            CdsDeclarationInformation existingDeclaration;
            // The trader's EORI is compared ignoring case. With a branch selected, the branch
            // codes must also match ignoring case. Without one, only a declaration with no branch
            // reference matches, so a branch FSD never blocks a trader-wide one.
            if (m_ViewObject.SelectedBranchReference != null)
            {
                existingDeclaration =
                    result
                        .FirstOrDefault(
                            x =>
                                m_ViewObject.AuthorisedTraderAccount.Eori.Equals(x.FinalSupplementaryDeclarationDetails.AuthorisedTraderEori, StringComparison.OrdinalIgnoreCase) &&
                                m_ViewObject.SelectedBranchReference != null &&
                                m_ViewObject.SelectedBranchReference.Code.Equals(x.FinalSupplementaryDeclarationDetails.BranchReference, StringComparison.OrdinalIgnoreCase));
            }
            else
            {
                existingDeclaration =
                    result
                        .FirstOrDefault(
                            x =>
                                m_ViewObject.AuthorisedTraderAccount.Eori.Equals(x.FinalSupplementaryDeclarationDetails.AuthorisedTraderEori, StringComparison.OrdinalIgnoreCase) &&
                                string.IsNullOrEmpty(x.FinalSupplementaryDeclarationDetails.BranchReference));
            }
            return existingDeclaration;
        }

        private void ResetDeclarationsCount()
        {
            // Clears the calculator's late entries too. Otherwise SetAdditionalInformationOnItem
            // would still emit FINSL entries left over from an earlier calculation.
            m_FsdRunningTotalCalculator.LateSupplementaryInformation.Clear();
            m_ViewObject.NumberOfImyExpected = 0;
            m_ViewObject.NumberOfImyReported = 0;
            m_ViewObject.NumberOfImzExpected = 0;
            m_ViewObject.NumberOfImzReported = 0;
            m_ViewObject.OldDeclarations = string.Empty;
        }

        /// <summary>
        /// The fetch reporting period.
        /// </summary>
        /// <returns>
        /// The <see cref="DateTime?"/>.
        /// </returns>
        private DateTime? FetchReportingPeriod()
        {
            DateTime? result;
            if (string.IsNullOrEmpty(m_ViewObject.ReportingPeriodToDisplay))
            {
                return null;
            }

            try
            {
                // Parses the month-name-and-year text built in SetupReportingPeriods back into a
                // date, which lands on the first of that month. Any parse failure is logged and
                // treated as no period.
                result = DateTime.Parse(m_ViewObject.ReportingPeriodToDisplay);
            }
            catch (Exception ex)
            {
                Logger.Error("An unexpected error occurred in Fsd calculator", ex);
                return null;
            }
            return result;
        }

        /// <summary>
        /// The show error view.
        /// </summary>
        /// <param name="ex">
        /// The exception.
        /// </param>
        private void ShowErrorView(Exception ex)
        {
            Logger.Error(x => x.Message("An unexpected error occured fetching data").Exception(ex));
            // The fixed code and the Retry button text are handed to the view. Pressing Retry runs
            // RetryCommand, which repeats the last calculation through m_RetryDelegate.
            View.ShowError(
                "810023",
                Resources.FsdCalculationErrorName,
                Resources.FsdCalculationErrorMessage,
                "Retry");
        }

        /// <summary>
        /// Validates the user input.
        /// </summary>
        /// <returns>Returns boolean</returns>
        private bool ValidateUserInput()
        {
            // A period and a trader are both required. A branch is required only when the chosen
            // trader has branch references.
            if (!FetchReportingPeriod().HasValue || m_ViewObject.AuthorisedTraderAccount == null)
            {
                m_MessageBoxService.Alert(Resources.CalculateValidationDialogCaption,
                    Resources.CalculateValidationDialogMessage,
                    Resources.CalculateValidationDialogInstruction);
                return false;
            }

            if (m_ViewObject.BranchReferences.Any() && m_ViewObject.SelectedBranchReference == null)
            {
                m_MessageBoxService.Alert(Resources.CalculateValidationBranchDialogCaption,
                    Resources.CalculateValidationBranchDialogMessage,
                    Resources.CalculateValidationBranchDialogInstruction);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handels the Opening of a Cds Declaration with the Fsd flag and the selected items in context
        /// </summary>
        /// <param name="obj">obj</param>
        private void CreateFsdCommandHandler(object obj)
        {
            // The checks run in order and each stops on failure with its own alert: permission
            // first, then input, then whether a calculation has completed.
            if (!IsAuthorisedForFsd())
            {
                return;
            }

            if (!ValidateUserInput())
            {
                return;
            }

            if (!m_Calculated)
            {
                m_MessageBoxService.Alert("Create FSD", "Unable to create FSD", "You must calculate before you can create an FSD");
                return;
            }

            CreateFsd();
        }

        private void CreateFsd()
        {
            // The new declaration is stripped of inherited values and given a single item first.
            // Every later step writes to DeclarationItems[0].
            ICdsDeclaration cdsFsdDeclaration = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclaration>();
            SetCdsDeclarationNullValues(cdsFsdDeclaration);

            var cfspTraderAccount =
                    m_CrmServiceClient.GetAccount(
                        m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Crm.IAccount>(
                            m_ViewObject.AuthorisedTraderAccount.Id));

            // SetParties must run before SetHeaderBasicProperties, because SetRepresentation reads
            // the importer's associated account id from the party set here.
            SetParties(cfspTraderAccount, cdsFsdDeclaration);

            // Only reached after ValidateUserInput, so when branch references exist a branch has
            // been selected.
            string branchReferenceCode = FetchBranchReferenceCode();
            SetHeaderBasicProperties(cdsFsdDeclaration, branchReferenceCode, cfspTraderAccount);
            SetItemProperties(cdsFsdDeclaration);
            SetPreviousDocuments(cdsFsdDeclaration);
            // The importer counts as set when it has an identification number, which
            // MapAccountToCdsParty fills from the trader's EORI.
            SetAdditionalInformationOnItem(cdsFsdDeclaration.DeclarationItems[0], branchReferenceCode, !string.IsNullOrEmpty(cdsFsdDeclaration?.Importer?.IdentificationNumber));

            // The declaration is published unsaved, to be opened already filled in, and this
            // screen is closed afterwards.
            m_EventAggregator.GetEvent<OpenPrePopulatedCdsDeclarationEvent>().Publish(cdsFsdDeclaration);
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void SetAdditionalInformationOnItem(ICdsDeclarationItem cdsFsdDeclarationItem, string branchReferenceCode, bool isImporterSet)
        {
            // The order numbers run on without gaps. With no importer EORI, a branch code and two
            // late entries, the orders are 0 for 00500, 1 for the branch, 2 for FINSY, 3 for
            // FINSZ, then 4 and 5 for the two FINSL entries.
            int order = 0;
            cdsFsdDeclarationItem.AdditionalInformation = new List<ICdsAdditionalInformation>();
            if (!isImporterSet)
            {
                ICdsAdditionalInformation additionalInformation00500 = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>();
                additionalInformation00500.Code = "00500";
                additionalInformation00500.Description = "IMPORTER";
                additionalInformation00500.Order = order;
                cdsFsdDeclarationItem.AdditionalInformation.Add(additionalInformation00500);
                order++;
            }

            // The branch code itself becomes the code of an entry, and that entry has no
            // description.
            if (!string.IsNullOrEmpty(branchReferenceCode))
            {
                ICdsAdditionalInformation additionalInformationBranchReference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>();
                additionalInformationBranchReference.Code = branchReferenceCode;
                additionalInformationBranchReference.Order = order;
                cdsFsdDeclarationItem.AdditionalInformation.Add(additionalInformationBranchReference);
                order++;
            }

            ICdsAdditionalInformation additionalInformationFinsy = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>();
            additionalInformationFinsy.Code = "FINSY";
            // The expected count comes before the reported count. With 5 expected and 3 reported
            // the description is "SDY=5/3".
            additionalInformationFinsy.Description = $"SDY={m_ViewObject.NumberOfImyExpected}/{m_ViewObject.NumberOfImyReported}";
            additionalInformationFinsy.Order = order;
            cdsFsdDeclarationItem.AdditionalInformation.Add(additionalInformationFinsy);
            order++;

            ICdsAdditionalInformation additionalInformationFinsz = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>();
            additionalInformationFinsz.Code = "FINSZ";
            additionalInformationFinsz.Description = $"SDZ={m_ViewObject.NumberOfImzExpected}/{m_ViewObject.NumberOfImzReported}";
            additionalInformationFinsz.Order = order;
            cdsFsdDeclarationItem.AdditionalInformation.Add(additionalInformationFinsz);
            order++;

            // One FINSL entry per late supplementary item the calculator collected, each described
            // by that item's ToString.
            foreach (DeclarationInformation declarationInformation in m_FsdRunningTotalCalculator.LateSupplementaryInformation)
            {
                ICdsAdditionalInformation additionalInformation = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>();
                additionalInformation.Code = "FINSL";
                additionalInformation.Description = declarationInformation.ToString();
                additionalInformation.Order = order;
                cdsFsdDeclarationItem.AdditionalInformation.Add(additionalInformation);
                order++;
            }

            // With no late items a single FINSL entry reading "SDY=0 SDZ=0" is added instead, so
            // the item always ends with at least one FINSL entry.
            if (m_FsdRunningTotalCalculator.LateSupplementaryInformation.Count == 0)
            {
                ICdsAdditionalInformation additionalInformation = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>();
                additionalInformation.Code = "FINSL";
                additionalInformation.Description = "SDY=0 SDZ=0";
                additionalInformation.Order = order;
                cdsFsdDeclarationItem.AdditionalInformation.Add(additionalInformation);
            }
        }

        private void SetPreviousDocuments(ICdsDeclaration cdsFsdDeclaration)
        {
            // The item gets exactly one previous document: category Z, type ZZZ, reference FSD,
            // order 0.
            ICdsPreviousDocument previousDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
            previousDocument.Category = "Z";
            previousDocument.Type = "ZZZ";
            previousDocument.Reference = "FSD";
            previousDocument.Order = 0;

            cdsFsdDeclaration.PreviousDocuments = new List<ICdsPreviousDocument> { previousDocument };
        }

        private void SetItemProperties(ICdsDeclaration cdsFsdDeclaration)
        {
            ICdsProcedureCode procedureCode = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsProcedureCode>();
            procedureCode.Code = "97F";
            procedureCode.Order = 0;
            // The item gets procedure code 0090 and a single additional procedure code, 97F.
            cdsFsdDeclaration.DeclarationItems[0].ProcedureCode = "0090";

            cdsFsdDeclaration.DeclarationItems[0].AdditionalProcedureCodes = new List<ICdsProcedureCode> { procedureCode };
        }

        private void SetHeaderBasicProperties(ICdsDeclaration cdsFsdDeclaration, string branchReferenceCode, IAccount traderAccount)
        {
            // Falls back to DateTime.MinValue if the period cannot be parsed. The acceptance date
            // then becomes the first day of year 1.
            DateTime tempReportingPeriod = DateTime.MinValue;
            DateTime? reportingPeriod = FetchReportingPeriod();
            if (reportingPeriod.HasValue)
            {
                tempReportingPeriod = reportingPeriod.Value;
            }

            cdsFsdDeclaration.AcceptanceDate = new DateTime(tempReportingPeriod.Year, tempReportingPeriod.Month, 1);
            cdsFsdDeclaration.DeclarationType = "IMQ";
            string branchReferenceCodeText = string.IsNullOrEmpty(branchReferenceCode) ? string.Empty : $"-{branchReferenceCode}";
            // The four-digit year and two-digit month of the period follow "CDSFSD-". A branch
            // code such as B1 adds "-B1" at the end, and without a branch nothing more is added.
            cdsFsdDeclaration.TraderReference = $"CDSFSD-{tempReportingPeriod:yyyy}{tempReportingPeriod:MM}{branchReferenceCodeText}";
            // The internal declaration type is looked up by the same fixed GUID that
            // ShouldHandleExistingDeclaration searches on, so a created FSD is found by a later
            // existing-FSD check.
            cdsFsdDeclaration.InternalDeclarationType =
                m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(
                    $"Id = '{new Guid("4E85492A-C613-4333-8135-B040099E3F97")}'");

            var accountIdentifier =
                    m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Crm.IAccount>(
                        traderAccount.Id);

            var warehouseDefaults = m_CdsDeclarationServiceClient.GetCrmCfspWarehouseDefault(accountIdentifier);

            cdsFsdDeclaration.GoodsLocationCountry = "GB";
            cdsFsdDeclaration.GoodsLocationType = "B";
            cdsFsdDeclaration.GoodsLocationQualifier = "Y";
            // The goods location detail is "FSD" followed by the trader's CFSP authorisation
            // number. It is just "FSD" when the trader has no warehouse default.
            cdsFsdDeclaration.GoodsLocationDetail = $"FSD{warehouseDefaults?.CfspAuthorisationNumber}";
            SetRepresentation(cdsFsdDeclaration);

            // Only rows still marked Include contribute their movement references to the new
            // declaration.
            var includedResults = m_ListViewObjects.Where(x => x.Include).ToList();
            cdsFsdDeclaration.AssociatedMovementReferenceNumbers = GetAssociatedDeclarationsMovementReferenceNumbers(includedResults);
        }

        private void SetRepresentation(ICdsDeclaration cdsFsdDeclaration)
        {
            // Without an importer account there are no CRM defaults to read, so the Representation
            // set by SetParties stays.
            if (!cdsFsdDeclaration.Importer.AssociatedAccountId.HasValue)
            {
                return;
            }

            IEntityIdentifier importerIdentifier =
                m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Crm.IAccount>(
                    cdsFsdDeclaration.Importer.AssociatedAccountId.Value);

            try
            {
                Logger.Debug(x => x.Message("Retrieving the CRM Declaration Defaults for FSD declaration importer associated account ID :[{0}] for Representation purpose.", cdsFsdDeclaration.Importer.AssociatedAccountId));

                ICdsCrmDeclarationDefault crmDeclarationDefaults =
                    m_CdsDeclarationServiceClient.GetCrmDeclarationDefault(
                        importerIdentifier);

                // The importer's CRM declaration default, when it has a representation, overrides
                // the value SetParties may have set. Without one the earlier value is kept.
                if (crmDeclarationDefaults?.Representation != null)
                {
                    cdsFsdDeclaration.Representation = crmDeclarationDefaults.Representation.Code;
                }
                else
                {
                    Logger.Debug(x => x.Message("No CRM Declaration Defaults for FSD declaration importer associated account ID :[{0}] configured for Representation purpose.", cdsFsdDeclaration.Importer.AssociatedAccountId));
                }
            }
            catch (Exception ex)
            {
                // A failure reading the defaults is logged and swallowed, so FSD creation carries
                // on with whatever representation is already set.
                Logger.Error(x => x.Message("An unexpected exception occurred when getting the CRM Declaration Defaults for FSD declaration importer.").Exception(ex));
            }
        }

        private static List<string> GetAssociatedDeclarationsMovementReferenceNumbers(IList<FinalSupplementaryDeclarationGridViewObject> includedResults)
        {
            var associatedMovementReferences = new List<string>();
            // Each included row adds its movement reference, followed by its frontier movement
            // reference when it has one. Two rows, one of them with a frontier reference, give
            // three entries.
            foreach (FinalSupplementaryDeclarationGridViewObject wrapper in includedResults)
            {
                associatedMovementReferences.Add(wrapper.MovementReference);
                if (!string.IsNullOrEmpty(wrapper.WrappedEntity.FrontierMovementReferenceNumber))
                {
                    associatedMovementReferences.Add(wrapper.WrappedEntity.FrontierMovementReferenceNumber);
                }
            }
            return associatedMovementReferences;
        }

        private void SetParties(IAccount cfspAuthorisedTraderAccount, ICdsDeclaration cdsFsdDeclaration)
        {
            var primaryDeclarantAccount = m_CrmServiceClient.GetPrimaryCdsDeclarant();

            // With no primary declarant, or when the trader is itself the primary declarant, the
            // trader is importer only and Representation is 2. Otherwise the primary declarant is
            // also set as declarant.
            if (primaryDeclarantAccount == null || primaryDeclarantAccount.Id == cfspAuthorisedTraderAccount.Id)
            {
                cdsFsdDeclaration.Representation = 2;
                cdsFsdDeclaration.Importer = MapAccountToCdsParty(cfspAuthorisedTraderAccount);
            }
            else
            {
                cdsFsdDeclaration.Importer = MapAccountToCdsParty(cfspAuthorisedTraderAccount);
                cdsFsdDeclaration.Declarant = MapAccountToCdsParty(primaryDeclarantAccount);
            }
        }

        private string FetchBranchReferenceCode()
        {
            if (m_ViewObject.BranchReferences == null || !m_ViewObject.BranchReferences.Any())
            {
                return string.Empty;
            }

            var selectedBranchReference = m_ViewObject.SelectedBranchReference;
            // An empty code is returned when the selected branch has no wrapped entity.
            return selectedBranchReference.WrappedEntity != null
                ? selectedBranchReference.WrappedEntity.Code
                : string.Empty;
        }

        private ICdsDeclarationParty MapAccountToCdsParty(IAccount accountToDefaultFrom)
        {
            var declarationParty = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();

            declarationParty.AssociatedAccountId = accountToDefaultFrom.Id;
            declarationParty.IdentificationNumber = accountToDefaultFrom.Eori;
            declarationParty.Name = accountToDefaultFrom.Name;
            // Address fields come from the account's primary address. If there is none, they are
            // left null.
            var firstOrDefault = accountToDefaultFrom.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);
            declarationParty.Street = firstOrDefault?.Street1;
            declarationParty.City = firstOrDefault?.City;
            declarationParty.PostCode = firstOrDefault?.PostCode;
            declarationParty.Country = firstOrDefault?.CountryCode;

            return declarationParty;
        }

        /// <summary>
        /// Sets the Cds Declaration Values to null so that it does not copy the pre-calculated CRM values which should not be copied.
        /// </summary>
        private void SetCdsDeclarationNullValues(ICdsDeclaration cdsDeclaration)
        {
            // Party and value sections missing from the new entity are filled with fresh empty
            // entities, so later steps can set fields on them without null checks.
            cdsDeclaration.ValueBuildUp = SetValueIfNull(cdsDeclaration.ValueBuildUp);
            cdsDeclaration.Exporter = SetValueIfNull(cdsDeclaration.Exporter);
            cdsDeclaration.Importer = SetValueIfNull(cdsDeclaration.Importer);
            cdsDeclaration.Consignee = SetValueIfNull(cdsDeclaration.Consignee);
            cdsDeclaration.Buyer = SetValueIfNull(cdsDeclaration.Buyer);
            cdsDeclaration.Seller = SetValueIfNull(cdsDeclaration.Seller);
            cdsDeclaration.Declarant = SetValueIfNull(cdsDeclaration.Declarant);
            cdsDeclaration.Representative = SetValueIfNull(cdsDeclaration.Representative);
            cdsDeclaration.Carrier = SetValueIfNull(cdsDeclaration.Carrier);
            cdsDeclaration.Consignor = SetValueIfNull(cdsDeclaration.Consignor);

            cdsDeclaration.DeclarationItems = new List<ICdsDeclarationItem>();
            ICdsDeclarationItem item = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();
            item.ItemNumber = 1;

            // The item list ends up with exactly one new item, numbered 1.
            cdsDeclaration.DeclarationItems = new List<ICdsDeclarationItem> { item };
            // Identity, status, audit and totals fields are reset, so the opened declaration
            // starts as a new, unsubmitted one.
            cdsDeclaration.Id = Guid.Empty;
            cdsDeclaration.Parent = null;
            cdsDeclaration.LocalReferenceNumber = null;
            cdsDeclaration.BadgeCode = null;
            cdsDeclaration.DeclarationStatus = null;
            cdsDeclaration.StatusDateTime = DateTime.MinValue;
            cdsDeclaration.DeclarationUcr = null;
            cdsDeclaration.MovementReferenceNumber = null;
            cdsDeclaration.RowVersion = 0;
            cdsDeclaration.AssociatedAgentInventory = null;
            cdsDeclaration.EntryDate = null;
            cdsDeclaration.DutyPaid = null;
            cdsDeclaration.TotalDuty = null;
            cdsDeclaration.VatPaid = null;
            cdsDeclaration.TotalVat = null;
            cdsDeclaration.OtherPaid = null;
            cdsDeclaration.TotalOther = null;
            cdsDeclaration.TotalRevenue = null;
            cdsDeclaration.CreatedOn = DateTime.MinValue;
            cdsDeclaration.ModifiedOn = null;
            cdsDeclaration.CreatedBy = Guid.Empty;
            cdsDeclaration.ModifiedBy = null;
        }

        private TType SetValueIfNull<TType>(TType typeToSetIfNull) where TType : ISequoiaEntity
        {
            if (typeToSetIfNull == null)
            {
                return m_DomainEntitiesProvider.CreateSequoiaEntity<TType>();
            }

            return typeToSetIfNull;
        }

        /// <summary>
        /// Checks if User Is Authorised To Create Fsd
        /// </summary>
        /// <returns>Returns a bool</returns>
        private bool IsAuthorisedForFsd()
        {
            // Only roles whose role type key is "CF" are considered. Having none produces a
            // different alert from having the role without the privilege.
            var validRoles = m_UserInfoService.Roles.Where(x => new[] { "CF" }.Contains(x.RoleTypeDefinition.RoleTypeKey)).ToList();
            if (validRoles.Count == 0)
            {
                this.m_MessageBoxService.Alert(Resources.IsAuthorisedToCreateCdsFsdDeclarationsNotAuthorisedCaption,
                        Resources.IsAuthorisedToCreateCdsFsdDeclarationsNoAssociatedRoleMessage,
                        Resources.IsAuthorisedToCreateCdsFsdDeclarationsNoAssociatedRoleDetail);

                return false;
            }

            foreach (var role in validRoles)
            {
                // Access is granted when any of the user's access rights has this command's
                // privilege key and lists one of those CF role types.
                if (m_UserInfoService.UserAccessRights.Any(x => x.PrivilegeKey.Equals(CreateFsdCommandName) && x.AssociatedRoleTypes.Any(y => y.RoleTypeKey.Equals(role.RoleTypeDefinition.RoleTypeKey))))
                {
                    return true;
                }
            }

            this.m_MessageBoxService.Alert(Resources.IsAuthorisedToCreateCdsFsdDeclarationsNotAuthorisedCaption,
                Resources.PermissionDeniedMainInstruction,
                Resources.IsAuthorisedToCreateCdsFsdDeclarationsrNoPermissionDetail);

            return false;
        }

        /// <summary>
        /// Leaves cancel untouched, so this presenter never blocks its host from closing.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }

        public void HostClosed()
        {
            // The handler is detached and the calculator is told to close and then released. The
            // presenter is not meant to be used after this.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            if (m_FsdRunningTotalCalculator != null)
            {
                m_FsdRunningTotalCalculator.HostClosed();
                m_FsdRunningTotalCalculator = null;
            }
        }

        /// <summary>
        /// The logger is created once per type. Called from this static initializer,
        /// GetCurrentMethod().DeclaringType is this presenter class.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private void HandleCfspDeclarationsRetrieveCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            try
            {
                if (args.Error == null)
                {
                    // Counting is stopped before the rows are replaced, so the calculator does not
                    // count a half-rebuilt list.
                    m_FsdRunningTotalCalculator.StopCountingTotals();
                    m_ListViewBindingList.CurrencyManager.SuspendBinding();
                    // Clearing the binding source empties the underlying m_ListViewObjects, so
                    // rows from a previous calculation are dropped.
                    m_ListViewBindingList.Clear();

                    var result = (IList<CalculatedCfspDeclarationInformation>)args.Result;

                    // No declarations still counts as a completed calculation. The counts are
                    // zeroed, so a later FSD carries zero counts and the single "SDY=0 SDZ=0"
                    // FINSL entry.
                    if (result == null || !result.Any())
                    {
                        ResetDeclarationsCount();
                        View.ShowNoDataToDisplayPanel();
                        View.IsBusy = false;
                        m_Calculated = true;
                        return;
                    }

                    foreach (var query in result)
                    {
                        // Every fetched declaration starts included. The user can then untick rows
                        // or use Clear All before creating the FSD.
                        var wrapper =
                            new FinalSupplementaryDeclarationGridViewObject(query)
                            {
                                Include = true
                            };

                        m_ListViewObjects.Add(wrapper);
                    }

                    m_ListViewBindingList.CurrencyManager.ResumeBinding();
                    // Counting restarts only after all rows are in place and binding has resumed.
                    // The calculator then fills the view object's counts from the new list.
                    m_FsdRunningTotalCalculator.StartCountingTotals(m_ViewObject, m_ListViewObjects);
                    m_ListViewBindingList.ResetBindings(false);
                    View.SetListControl(m_ListPresenter.View as Control);

                    View.IsBusy = false;
                    m_Calculated = true;
                }
                else
                {
                    // A failed fetch shows the error view with Retry. View.IsBusy and m_Calculated
                    // are not changed on this path.
                    ShowErrorView(args.Error);
                    Logger.Error(x => x.Message("An unexpected error occured when attempting to Populate AiStatements on CDS Declaration related to CPC detail").Exception(args.Error));
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised while handling a successful result also end on the error view
                // rather than escaping the completion handler.
                ShowErrorView(ex);
            }
        }
    }
}
