/*
 * Runs the job costing editor for one parent record, such as a job, shipment or consolidation. It
 * loads the costing header, its charge lines and the invoices those lines reference on a
 * background worker, wraps them in a JobCostingViewObject bound to the view, and recalculates
 * cost, sale and profit totals whenever lines change. After loading it asks the server for an edit
 * lock and renews it from a one-minute timer; if another user holds the lock, the view turns
 * read-only. Grid commands handle lookups, clearing, deleting, exporting and saving, and hand work
 * to the sales, purchase and consolidated invoice editors through the event aggregator. Events
 * from those editors trigger a reload or a merge of the charge lines. The editor state field and
 * the prompt-open flag decide whether closing, saving or deleting may go ahead, and HostClosing
 * then HostClosed release the lock and the subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.JobCosting.DataModel;
using CYRETIX.Sequoia.Client.JobCosting.Enums;
using CYRETIX.Sequoia.Client.JobCosting.Events;
using CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.PanelOrganisers;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
    /// <summary>
    /// The presenter for the JobCosting Editor.
    /// </summary>
    public class JobCostingEditorPresenter : IJobCostingEditorPresenter, IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Carries what the background load gathers (the header, the linked sales and purchase
        /// invoices and the accrual-defaulting setting) back to the completion handler, which
        /// copies it into fields. Both invoice lists start empty rather than null.
        /// </summary>
        private class JobCostingInformation
        {
            public IJobCostingHeader JobCostingHeader { get; set; }
            public IList<IPurchaseInvoice> PurchaseInvoices { get; set; }
            public IList<ISalesInvoice> SalesInvoices { get; set; }
            public bool DefaultSalesValuesToAccrual { get; set; }

            public JobCostingInformation()
            {
                PurchaseInvoices = new List<IPurchaseInvoice>();
                SalesInvoices = new List<ISalesInvoice>();
            }
        }

        #region Fields

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IJobCostingServiceClient m_JobCostingServiceClient;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IPanelOrganiserFactory m_PanelOrganiserFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ILookupDialogService m_LookupDialogService;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IUserInfoService m_UserInfoService;
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly ITimerFactory m_TimerFactory;
        private readonly IPublisherServiceClient m_PublisherServiceClient;
        private readonly IJobCostingChargeSummaryPresenter m_SummaryPresenter;
        private readonly IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private readonly IJobServiceClient m_JobServiceClient;
        /// <summary>
        /// View model that wraps m_JobCostingHeader. It stays null until the first load completes,
        /// which is why HostClosing checks it and HostClosed uses null-conditional calls on it.
        /// </summary>
        private JobCostingViewObject m_ViewObject;
        private IJobCostingHeader m_JobCostingHeader;
        /// <summary>
        /// Set once the server grants the edit lock, meaning the record is unlocked or locked by
        /// this user. It decides editability on refresh, whether a failed renewal restarts the
        /// timer, and whether the lock is expired when the host closes; nothing in this class sets
        /// it back to false.
        /// </summary>
        private bool m_JobCostingCacheClaimed;
        private IEntityIdentifier m_ParentIdentifier;
        /// <summary>
        /// Renewal timer for the edit lock. StartTimer creates it on first use and HostClosed
        /// discards it.
        /// </summary>
        private IWrappedTimer m_Timer;
        private readonly IUserServiceClient m_UserServiceClient;
        private SubscriptionToken m_SalesInvoiceSavedEventSubscriptionToken;
        private SubscriptionToken m_SalesInvoiceCancelledEventSubscriptionToken;
        private SubscriptionToken m_PurchaseInvoiceSavedEventSubscriptionToken;
        private SubscriptionToken m_ChargeLinesSavedEventSubsciptionToken;
        /// <summary>
        /// False while RefreshChargeLines reloads the grid, true once SetUpPresenter or a reload
        /// has finished; other code reads it through IsGridBound.
        /// </summary>
        private bool m_GridBound;
        /// <summary>
        /// Display text for the lock holder, built in HandleJobCostingRecordLocked and reused each
        /// time the read-only prompt explains the lock.
        /// </summary>
        private string m_LockedByUsername;
        /// <summary>
        /// Default, RecordDeleting (closing skips the save prompt) or SalesInvoiceOpened (closing
        /// is refused until a refresh from a sales invoice event restores Default).
        /// </summary>
        private JobCostingEditorState m_CurrentEditorState = JobCostingEditorState.Default;
        /// <summary>
        /// Set after any successful save; HostClosed uses it to decide whether to broadcast a
        /// link-update message for a job parent.
        /// </summary>
        private bool m_JobCostingHeaderSaved;
        /// <summary>
        /// Invoices referenced by the current charge lines, fetched in one bulk call so
        /// AssociateInvoicesWithChargeLines does not need a call per line. Each load and each
        /// refresh replaces both lists.
        /// </summary>
        private IList<ISalesInvoice> m_AssociatedSalesInvoices;
        private IList<IPurchaseInvoice> m_AssociatedPurchaseInvoices;
        /// <summary>
        /// Created in SetUpPresenter. DoSave and ChargeLinesSavedEventHandler unbind it while they
        /// replace charge lines and bind it again afterwards.
        /// </summary>
        private JobCostingViewObjectPropertyChangedBehaviour m_ViewObjectPropertyChangedBehaviour;
        private readonly JobCostingApportionCostBehaviour m_ApportionCostBehaviour;
        private readonly StatusDescriptionBehaviour m_StatusDescriptionBehaviour;
        /// <summary>
        /// True only while a modal prompt opened through one of the SafePrompt helpers is showing.
        /// DoSave, both delete handlers and HostClosing refuse to act while it is set, so a second
        /// action cannot start underneath the dialog.
        /// </summary>
        private bool m_PromptOpen;
        /// <summary>
        /// Enterprise setting read during the load. When true, a changed accrual exchange rate
        /// copies the looked-up selling rate into a sale that is still unsaved or Created.
        /// </summary>
        private bool m_DefaultSalesValuesToAccrual;
        #endregion

        #region Constructor
        /// <summary>
        /// Service clients come from the factory rather than from injection. The apportion-cost
        /// behaviour is resolved and set up before CreateCommands because ApportionCostCommand
        /// binds directly to its handler method. The view receives the presenter only after the
        /// commands and event subscriptions exist.
        /// </summary>
        public JobCostingEditorPresenter(IDelegateCommandFactory commandFactory, IUnityContainer unityContainer, IJobCostingEditorView view,
            IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator, IMessageBoxService messageBoxService, 
            IServiceClientFactory serviceClientFactory, IPanelOrganiserFactory panelOrganiserFactory, 
            ISequoiaEntityLookupService lookupService, ILookupDialogService lookupDialogService,
            IValidationDialogService validationDialogService, IUserInfoService userInfoService, 
            IStaticDataPrivilegeProvider privilegeProvider, IAuthorisationService authorisationService,
            ITimerFactory timerFactory, IPublisherServiceClient publisherServiceClient, IJobCostingChargeSummaryPresenter summaryPresenter)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;

            m_JobCostingServiceClient = serviceClientFactory.GetServiceClient<IJobCostingServiceClient>();
            m_UserServiceClient = serviceClientFactory.GetServiceClient<IUserServiceClient>();
            m_JobServiceClient = serviceClientFactory.GetServiceClient<IJobServiceClient>();
            m_EntityLinkingServiceClient = serviceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
            
            m_AuthorisationService = authorisationService;
            m_TimerFactory = timerFactory;
            m_PublisherServiceClient = publisherServiceClient;
            m_SummaryPresenter = summaryPresenter;
            m_UnityContainer = unityContainer;
            m_MessageBoxService = messageBoxService;
            View = view;
            m_PanelOrganiserFactory = panelOrganiserFactory;
            m_LookupService = lookupService;
            m_ValidationDialogService = validationDialogService;
            m_UserInfoService = userInfoService;
            m_LookupDialogService = lookupDialogService;

            m_StatusDescriptionBehaviour = unityContainer.Resolve<StatusDescriptionBehaviour>();

            m_ApportionCostBehaviour = unityContainer.Resolve<JobCostingApportionCostBehaviour>();
            m_ApportionCostBehaviour.Setup(this);

            CreateCommands(commandFactory, privilegeProvider);

            BindEvents();
            
            // Both lists start empty so they are never null before the first load assigns the
            // fetched ones.
            m_AssociatedPurchaseInvoices = new List<IPurchaseInvoice>();
            m_AssociatedSalesInvoices = new List<ISalesInvoice>();

            // The view is given the presenter first and then hosts the summary presenter's view
            // inside itself.
            view.SetPresenter(this);
            view.HostSummaryControl(m_SummaryPresenter.View);
        }
        #endregion

        #region Service Gateway Methods
        /// <summary>
        /// Status identifiers used by the summary and profit calculations. Each getter parses its
        /// literal on every access, so the values act as constants; several methods below spell the
        /// same values out inline.
        /// </summary>
        private Guid m_SalesStatusInvoiceGenerated
        {
            get { return Guid.Parse("8862EC83-4A1E-43E7-92F3-88B98E59DA9E"); }
        }

        private Guid m_SalesStatusCreated
        {
            get { return Guid.Parse("BE7CE5B5-D425-4639-BF4D-A57874BA8187"); }
        }

        private Guid m_SalesStatusAwaitingAuthorisation
        {
            get { return Guid.Parse("DCFDB6DE-5953-4A9C-9FB7-F798C8135A78"); }
        }

        private Guid m_SalesStatusAllocated
        {
            get { return Guid.Parse("67B30278-927A-4E64-B771-03194D8FAC67"); }
        }

        private Guid m_TransferredToAccountingSystem
        {
            get { return Guid.Parse("D963EEC6-3BA2-4584-AAB9-93B63A4D78C1"); }
        }

        private Guid m_AccrualStatusCreated
        {
            get { return Guid.Parse("816D0C04-DC89-4BA8-9116-FC44201050CA"); }
        }

        private Guid m_ApportionedAccrual
        {
            get { return Guid.Parse("4B1F265E-A1F1-4594-A8AC-A7B94E2E540D"); }
        }

        /// <summary>
        /// Runs on the background worker during the load; a missing enterprise configuration counts
        /// as false.
        /// </summary>
        private bool IsDefaultSalesValuesToAccruals()
        {
            var jobCostingEnterpriseConfiguration = m_JobCostingServiceClient.GetEnterpriseConfiguration(); 

            if (jobCostingEnterpriseConfiguration == null)
            {
                return false;
            }

            return jobCostingEnterpriseConfiguration.DefaultSalesValuesToAccruals;
        }
        #endregion

        #region IJobCostingEditorPresenter Members
        public ICommand Save { get; private set; }
        public ICommand AddChargeLine { get; private set; }
        public ICommand DeleteChargeLine { get; private set; }
        public ICommand LookupSalesCurrency { get; private set; }
        public ICommand LookupAccrualCurrency { get; private set; }
        public ICommand LookupVatRateAccrual { get; private set; }
        public ICommand LookupVatRateSale { get; private set; }
        public ICommand LookupSupplier { get; private set; }
        public ICommand LookupChargeCode { get; private set; }
        public ICommand CreateNewSalesInvoice { get; private set; }
        public ICommand OpenSalesInvoiceCommand { get; private set; }
        public ICommand PromptReadOnlyCommand { get; private set; }
        public ICommand ClearSaleCommand { get; private set; }
        public ICommand ClearAccrualCommand { get; private set; }
        public ICommand ExportChargeLinesToFileCommand { get; private set; }
        public ICommand DeleteJobCostingCommand { get; private set; }
        public ICommand NewConsolidatedInvoiceCommand { get; private set; }
        public ICommand AmendSalesInvoice { get; private set; }
        public ICommand OpenPurchaseInvoiceCommand { get; private set; }
        public ICommand ChargeLineSelectedCommand { get; private set; }
        public ICommand ApportionCostCommand { get; private set; }
        public ICommand LookupAccrualExchangeRateCommand { get; private set; }
        public ICommand LookupSalesExchangeRateCommand { get; private set; }
        public ICommand RetryCommand { get; set; }

        public IJobCostingEditorView View { get; set; }

        internal IMessageBoxService MessageBoxService
        {
            get { return m_MessageBoxService; }
        }

        internal IAuthorisationService AuthorisationService
        {
            get { return m_AuthorisationService; }
        }

        internal IEventAggregator EventAggregator
        {
            get { return m_EventAggregator; }
        }

        internal bool IsGridBound
        {
            get { return m_GridBound; }
        }

        internal IJobCostingServiceClient JobCostingServiceClient
        {
            get { return m_JobCostingServiceClient; }
        }

        internal ISequoiaEntityLookupService LookupService
        {
            get { return m_LookupService; }
        }

        internal IDomainEntitiesProvider DomainEntitiesProvider
        {
            get { return m_DomainEntitiesProvider; }
        }

        internal JobCostingViewObject ViewObject
        {
            get { return m_ViewObject; }
        }

        /// <summary>
        /// DoSave clears this flag when model validation fails and again in its finally block after
        /// every save attempt; nothing in this class sets it to true.
        /// </summary>
        internal bool IgnoreIsFinalisedChanges { get; set; }

        internal IJobCostingHeader JobCostingHeader
        {
            get { return m_JobCostingHeader; }
        }

        internal IEntityIdentifier ParentIdentifier
        {
            get { return m_ParentIdentifier; }
        }

        /// <summary>
        /// Entry point for the editor. It remembers the parent, clears any editor state left from a
        /// previous open, and starts the same background load that RetryCommand runs.
        /// </summary>
        public void Open(IEntityIdentifier parent)
        {
            m_ParentIdentifier = parent;
            m_CurrentEditorState = JobCostingEditorState.Default;
            RetryCommandHandler(null);
        }

        /// <summary>
        /// Exposes the prompt guard. Setting it from outside blocks saves, deletes and closing in
        /// the same way an open prompt does.
        /// </summary>
        public bool PromptOpen
        {
            get { return m_PromptOpen; }
            set { m_PromptOpen = value; }
        }

        #endregion

        #region IJobCostingChargeLineManager Members
        /// <summary>
        /// Both tooltips come from the status description behaviour, which is set up with the
        /// parent identifier at the end of SetUpPresenter.
        /// </summary>
        public string GetAccrualStatusTooltip(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            return m_StatusDescriptionBehaviour.GetAccrualStatusDescriptiveText(chargeLineViewObject);
        }

        public string GetSaleStatusTooltip(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            return m_StatusDescriptionBehaviour.GetSaleStatusDescriptiveText(chargeLineViewObject);
        }
        #endregion

        /// <summary>
        /// Shared by Open and RetryCommand; every call reloads the whole record from the server.
        /// </summary>
        private void RetryCommandHandler(object args)
        {
            FetchData();
        }

        /// <summary>
        /// Puts the view into its error state with a fixed activity name and error code, clears the
        /// busy flag, and logs the exception.
        /// </summary>
        private void ShowErrorView(Exception error)
        {
            View.ActivityName = "Fetching Job Costing Editor";
            View.ErrorMessage = "Failed to retreive Job Costing Editor data";
            View.ErrorCode = "800009";
            View.IsBusy = false;
            View.IsError = true;

            Logger.Error(x => x.Message("Failed to retrieve job costing header").Exception(error));
        }

        /// <summary>
        /// The lock request is a server call, so it runs on a background worker. Its result arrives
        /// in HandleAllocateJobCostingCacheKeyCompleted, both on the first request and on every
        /// renewal.
        /// </summary>
        private void AllocateJobCostingCacheKey()
        {
            new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                    {
                        e.Result = m_JobCostingServiceClient.AllocateJobCostingCacheKey(m_ParentIdentifier);
                    }, HandleAllocateJobCostingCacheKeyCompleted).RunWorkerAsync();
        }

        private void HandleAllocateJobCostingCacheKeyCompleted(object obj, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Reading Result rethrows any exception raised inside the worker, wrapped in
                // TargetInvocationException, so a failed request ends in the catch below.
                var result = (IJobCostingCacheAllocation)e.Result;

                // The lock counts as held when nobody holds it or when the current user does.
                // Renewals see the second case, so they keep the claim and reschedule.
                if (!result.IsLocked || (result.LockingUser == m_UserInfoService.UserId))
                {
                    m_JobCostingCacheClaimed = true;
                    // Each grant schedules the next renewal one minute later.
                    StartTimer();
                    return;
                }
                // Another user holds the lock, so the editor becomes read-only. The timer is not
                // restarted: Elapsed already stopped it during a renewal, and on the first request
                // it does not exist yet.
                HandleJobCostingRecordLocked(((IJobCostingCacheAllocation) e.Result).LockingUser);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("failed to retrieve AllocateJobCostingCacheKey for parent ID [{0}]", m_ParentIdentifier.Id).Exception(ex));
                // A failed renewal keeps the cycle running when the lock was already held, so
                // later ticks retry. A failed first request leaves the editor without the lock and
                // without a timer.
                if (m_JobCostingCacheClaimed && m_Timer != null)
                {
                    StartTimer();
                }
            }
        }

        /// <summary>
        /// lockingUser may be null and the user service may return no user; both cases show
        /// 'Unknown User'. Otherwise the text is 'FullName [UserName]'.
        /// </summary>
        private void HandleJobCostingRecordLocked(Guid? lockingUser)
        {
            View.ToggleReadOnly(ReadOnlyState.ReadOnly);

            IUserInformation userinformation = null;

            if(lockingUser != null)
            {
                userinformation = m_UserServiceClient.GetUserInformationById(lockingUser.Value);
            }
            
            m_LockedByUsername = userinformation == null ? "Unknown User" : string.Format("{0} [{1}]", userinformation.FullName, userinformation.UserName);

            PromptRecordLockedByThirdParty();
        }

        private void PromptRecordLockedByThirdParty()
        {
            m_MessageBoxService.Alert(Resources.JobCostingEditorPresenterRecordLockedCaption, Resources.JobCostingEditorPresenterRecordLockedInstruction, string.Format("This record is currently being edited by {0}", m_LockedByUsername));
        }

        /// <summary>
        /// Stops any running timer before restarting it so only one schedule exists. The first tick
        /// comes one minute after the start and then one every minute, although Elapsed stops the
        /// timer on each tick.
        /// </summary>
        private void StartTimer()
        {
            if(m_Timer != null)
            {
                m_Timer.Stop();
            }
            if (m_Timer == null)
            {
                m_Timer = m_TimerFactory.GetTimer();
            }

            m_Timer.Start(Elapsed, new object(), TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(1));
        }

        /// <summary>
        /// Stopping first means each tick starts at most one renewal. The timer runs again only
        /// when the renewal result is handled.
        /// </summary>
        private void Elapsed(object state)
        {
            m_Timer.Stop();
            AllocateJobCostingCacheKey();
        }

        /// <summary>
        /// Builds the view model from the loaded header and wires it to the view. The order
        /// matters: invoices and lookups need the view object's charge lines, the totals and icons
        /// need the lookups and the blank row, and the view receives its binding source only after
        /// the panels are arranged.
        /// </summary>
        private void SetUpPresenter()
        {
            m_ViewObject = new JobCostingViewObject(m_DomainEntitiesProvider, m_JobCostingHeader, m_LookupDialogService, m_LookupService, m_DefaultSalesValuesToAccrual);

            // Attaches the invoices fetched during the load to the lines that reference them, so
            // the grid can show invoice details without extra server calls.
            AssociateInvoicesWithChargeLines(m_ViewObject.ChargeList);

            m_ViewObjectPropertyChangedBehaviour =  new JobCostingViewObjectPropertyChangedBehaviour(); 
            m_ViewObjectPropertyChangedBehaviour.Setup(this, m_DefaultSalesValuesToAccrual);
            m_ViewObjectPropertyChangedBehaviour.BindToPropertyChanged();

            BindExistingLookups();

            // An unfinalised record always gets a trailing blank row for entering a new charge.
            // That row needs its own lookup managers because it is created after
            // BindExistingLookups has run.
            if (!m_ViewObject.IsFinalised)
                BindLookupManagers(m_ViewObject.AddChargeLine());

            // The summary panel shows the first line until ChargeLineSelectedCommand switches it.
            // With no lines, FirstOrDefault passes null.
            m_SummaryPresenter.SetBindingSource(m_ViewObject.ChargeList.FirstOrDefault());

            RecalculateChargesSummary();
            
            foreach (var chargeLine in m_ViewObject.ChargeList)
            {
                SetAccrualIcon(chargeLine);
                SetSaleIcon(chargeLine);
            }

            // The organiser arranges the view's panels for this header; the grid counts as bound
            // only after that step.
            var panelOrganiser = m_PanelOrganiserFactory.GetOrganiser(m_UnityContainer, m_JobCostingHeader, View);
            panelOrganiser.SetPanels();
            m_GridBound = true;

            // A finalised record stays read-only, but its linked sales and purchase invoices can
            // still be opened.
            if (m_ViewObject.IsFinalised)
            {
                View.ToggleReadOnly(ReadOnlyState.ReadOnly);
                View.BindOpenSalesInvoice(OpenSalesInvoiceCommand);
                View.BindOpenPurchaseInvoice(OpenPurchaseInvoiceCommand);
            }

            View.SetBindingSource(m_ViewObject);
            // Apportioning costs is offered only when the parent is a consolidation.
            if (m_ParentIdentifier.EntityType.Equals(typeof(IConsolidation).Name))
                View.ShowApportionCostOption();
            
            m_StatusDescriptionBehaviour.Setup(m_ParentIdentifier);

            // Removing the handler before adding it keeps exactly one subscription when
            // SetUpPresenter runs again after a retry.
            View.ColumnChanged -= OnViewColumnChanged;
            View.ColumnChanged += OnViewColumnChanged;
        }

        /// <summary>
        /// Matches each charge line to the already-fetched invoice it references by id. A
        /// referenced invoice missing from the list sets the property to null. When the matching
        /// list is empty, or the line references no invoice, the property is left untouched.
        /// </summary>
        private void AssociateInvoicesWithChargeLines(IEnumerable<JobCostingChargeLineViewObject> chargeLineViewObjects)
        {
            foreach (var chargeLineViewObject in chargeLineViewObjects)
            {
                var chargeLine = chargeLineViewObject.WrappedEntity as IChargeLine;
                if (m_AssociatedPurchaseInvoices.Any())
                {
                    var purchaseInvoiceId = chargeLine?.Accrual?.ActualCost?.PurchaseInvoiceId?.Id;
                    if (purchaseInvoiceId != null)
                    {
                        chargeLineViewObject.AssociatedPurchaseInvoice =
                            m_AssociatedPurchaseInvoices.FirstOrDefault(x => x.Id.Equals(purchaseInvoiceId.Value));
                    }
                }

                if (m_AssociatedSalesInvoices.Any())
                {
                    var salesInvoiceId = chargeLine?.Sale?.SalesInvoiceIdentifier?.Id;
                    if (salesInvoiceId != null)
                    {
                        chargeLineViewObject.AssociatedSalesInvoice =
                            m_AssociatedSalesInvoices.FirstOrDefault(x => x.Id.Equals(salesInvoiceId.Value));
                    }
                }
            }
        }

        #region ViewObject Events
        /// <summary>
        /// Recomputes which accrual and sale columns are editable for the line the user moved
        /// within. A line with no charge code locks both sides, but only if the line is completely
        /// empty. With a charge code, both sides open for a consolidation parent or an
        /// unapportioned line. An apportioned line on any other parent locks the accrual side and
        /// leaves the sale side as it was.
        /// </summary>
        private void OnViewColumnChanged(object sender, JobCostingEditorColumnChangedEventArgs columnChangedEventArgs)
        {
            if (columnChangedEventArgs.JobCostingChargeLineViewObject.ChargeCode == null)
            {
                if (columnChangedEventArgs.JobCostingChargeLineViewObject.IsEmptyObject)
                {
                    SetAccrualColumnsEditability(false);
                    SetSaleColumnsEditability(false);
                }
            }
            else if (m_ParentIdentifier.EntityType.Equals(typeof(IConsolidation).Name) || (columnChangedEventArgs.JobCostingChargeLineViewObject.ModeOfApportionment == ApportionmentMode.NotSet) )
            {
                SetAccrualColumnsEditability(true);
                SetSaleColumnsEditability(true);
            }
            else
            {
                SetAccrualColumnsEditability(false);
            }

            // Moving from Supplier to AccrualCurrency while supplier editing is enabled is treated
            // as the supplier cell losing focus.
            if (columnChangedEventArgs.PreviousColumn == GridColumnsNames.Supplier)
            {
                if (m_ViewObject.ChargeLineColumnLock.SupplierEnabled && columnChangedEventArgs.CurrentColumn == GridColumnsNames.AccrualCurrency)
                {
                    HandleSupplierLostFocus(columnChangedEventArgs); 
                }
            }
        }

        /// <summary>
        /// When the supplier is left empty, the line is sale-only. The sales VAT defaults from the
        /// charge code's VAT code if none is set, and focus jumps straight to SalesCurrency,
        /// skipping the accrual columns.
        /// </summary>
        private void HandleSupplierLostFocus(JobCostingEditorColumnChangedEventArgs columnChangedEventArgs)
        {
            if (columnChangedEventArgs.JobCostingChargeLineViewObject == null)
            {
                return;
            }

            var chargeCode = columnChangedEventArgs.JobCostingChargeLineViewObject.ChargeCode;

            if (chargeCode != null && chargeCode.VatCodeId != null && columnChangedEventArgs.JobCostingChargeLineViewObject.Supplier == null && columnChangedEventArgs.JobCostingChargeLineViewObject.SalesVat == null)
            {
                // The lookup filter is an Id equality expression built from the charge code's
                // VatCodeId.
                columnChangedEventArgs.JobCostingChargeLineViewObject.SalesVat = m_LookupService.GetSingleLookup<IJobCostingVatCodeLookup>(
                    string.Format("Id = '{0}'", columnChangedEventArgs.JobCostingChargeLineViewObject.ChargeCode.VatCodeId.Value));
            }

            if (columnChangedEventArgs.JobCostingChargeLineViewObject.Supplier == null)
            {
                View.SetFocusedColumn(GridColumnsNames.SalesCurrency);
            }       
        }

        /// <summary>
        /// The charge code is locked once the sale is invoiced, or once the accrual has the status
        /// that SetAccrualIcon shows with the reconciled icons. Otherwise it is editable on
        /// unapportioned lines, and on any line of a consolidation.
        /// </summary>
        public bool IsChargeCodeEditable(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            if (chargeLineViewObject.IsSaleInvoiced)
            {
                return false;
            }

            if (chargeLineViewObject.AccrualStatus != null)
            {
                if (chargeLineViewObject.AccrualStatus.Id.Equals(Guid.Parse("6A2ED2E7-93C3-4DEA-8473-D843733009BC")))
                {
                    return false;
                }
            }
            return chargeLineViewObject.ModeOfApportionment == ApportionmentMode.NotSet || m_ParentIdentifier.EntityType.Equals(typeof (IConsolidation).Name);
        }

        /// <summary>
        /// Writes the column-lock flags the grid reads for the accrual side. One
        /// ChargeLineColumnLock on the view model serves every row, which is why the flags are
        /// recomputed on each column change.
        /// </summary>
        private void SetAccrualColumnsEditability(bool isEditable)
        {
            m_ViewObject.ChargeLineColumnLock.SupplierEnabled = isEditable;
            m_ViewObject.ChargeLineColumnLock.AccrualAmountEnabled = isEditable;
            m_ViewObject.ChargeLineColumnLock.AccrualCurrencyEnabled = isEditable;
            m_ViewObject.ChargeLineColumnLock.AccrualExchangeRateEnabled = isEditable;
            m_ViewObject.ChargeLineColumnLock.AccrualVatEnabled = isEditable;
        }

        private void SetSaleColumnsEditability(bool isEditable)
        {
            m_ViewObject.ChargeLineColumnLock.SalesAmountEnabled = isEditable;
            m_ViewObject.ChargeLineColumnLock.SalesCurrencyEnabled = isEditable;
            m_ViewObject.ChargeLineColumnLock.SalesExchangeRateEnabled = isEditable;
            m_ViewObject.ChargeLineColumnLock.SalesVatEnabled = isEditable;
        }
        #endregion

        #region Lookup Managers
        /// <summary>
        /// Runs Setup again on the lookup managers already attached to each line, after lines have
        /// been reloaded. Property names come from expressions through GetMemberName, so renaming a
        /// property keeps the binding in step. Unlike BindLookupManagers it creates no managers, so
        /// each line must already carry all of them.
        /// </summary>
        private void BindExistingLookups()
        {
            var chargeLines = m_ViewObject.ChargeList;

            // A null ChargeList is treated as having no lines.
            foreach (var chargeLine in chargeLines ?? Enumerable.Empty<JobCostingChargeLineViewObject>())
            {
                chargeLine.SalesCurrencyManager.Setup(chargeLine, ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.SalesCurrency)).GetMemberName(), 
                    ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.SalesCurrencyCode)).GetMemberName(), ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.SalesCurrencyId)).GetMemberName());

                chargeLine.AccrualCurrencyManager.Setup(chargeLine, ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.AccrualCurrency)).GetMemberName(),
                    ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.AccrualCurrencyCode)).GetMemberName(), ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.AccrualCurrencyId)).GetMemberName());

                chargeLine.AccrualVatRateCodeLookupManager.Setup(chargeLine, ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.AccrualVat)).GetMemberName(),
                    ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.AccrualVatCode)).GetMemberName(), ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.AccrualVatCodeId)).GetMemberName());

                chargeLine.SalesVatRateCodeLookupManager.Setup(chargeLine, ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.SalesVat)).GetMemberName(),
                    ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.SalesVatCode)).GetMemberName(), ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.SalesVatCodeId)).GetMemberName());
                
                chargeLine.SupplierLookupManager.Setup(chargeLine, ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.Supplier)).GetMemberName(),
                    ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.SupplierCode)).GetMemberName(), ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.SupplierId)).GetMemberName());

                chargeLine.ChargeCodeLookupManager.Setup(chargeLine, ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.ChargeCode)).GetMemberName(),
                    ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.ChargeCodeText)).GetMemberName(), ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.ChargeCodeId)).GetMemberName());

                // The accrual manager is also given AccrualExchangeRateLookup, the property that
                // LookupAccrualExchangeRateCommandHandler later reads the selling rate from; the
                // sales manager gets an empty name in that place.
                chargeLine.AccrualExchangeRateLookupManager.Setup(chargeLine, ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.AccrualExchangeRate)).GetMemberName(),
                    ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.AccrualExchangeRateLookup)).GetMemberName());

                chargeLine.SalesExchangeRateLookupManager.Setup(chargeLine, ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.SalesExchangeRate)).GetMemberName(), string.Empty);
            }
        }

        /// <summary>
        /// Creates fresh lookup managers for one line, each set up with the property it fills, its
        /// display text property and its id property. It is used for new blank rows and for lines
        /// added or modified from outside. A null line is ignored.
        /// </summary>
        internal void BindLookupManagers(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            if (chargeLineViewObject == null)
            {
                return;
            }

            AddCurrencyLookupManager(chargeLineViewObject, ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.SalesCurrency)).GetMemberName(), 
                ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.SalesCurrencyCode)).GetMemberName(), ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.SalesCurrencyId)).GetMemberName());

            AddCurrencyLookupManager(chargeLineViewObject, ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.AccrualCurrency)).GetMemberName(),
                ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.AccrualCurrencyCode)).GetMemberName(), ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.AccrualCurrencyId)).GetMemberName());

            AddVatRateLookupManager(chargeLineViewObject, ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.AccrualVat)).GetMemberName(),
                ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.AccrualVatCode)).GetMemberName(), ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.AccrualVatCodeId)).GetMemberName());

            AddVatRateLookupManager(chargeLineViewObject, ((Expression<Func<JobCostingChargeLineViewObject, object>>) (x => x.SalesVat)).GetMemberName(),
                ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.SalesVatCode)).GetMemberName(), ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.SalesVatCodeId)).GetMemberName());

            AddVatSupplierLookupManager(chargeLineViewObject, ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.Supplier)).GetMemberName(), 
                ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.SupplierCode)).GetMemberName(), ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.SupplierId)).GetMemberName());

            AddChargeCodeLookupManager(chargeLineViewObject, ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.ChargeCode)).GetMemberName(),
                ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.ChargeCodeText)).GetMemberName(), ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.ChargeCodeId)).GetMemberName());

            AddAccrualExchangeRateLookupManager(chargeLineViewObject, ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.AccrualExchangeRate)).GetMemberName(),
                ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.AccrualExchangeRateLookup)).GetMemberName());

            AddSalesExchangeRateLookupManager(chargeLineViewObject, ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.SalesExchangeRate)).GetMemberName());
        }

        /// <summary>
        /// Each Add helper builds a manager over the shared lookup dialog and lookup services, sets
        /// it up with the given property names, and stores it on the line.
        /// </summary>
        private void AddSalesExchangeRateLookupManager(JobCostingChargeLineViewObject chargeLineViewObject, string salesExchangeRatePropertyName)
        {
            var exchangeRateLookupManager = new SequoiaEntityJobCostingExchangeRateLookupManager(m_LookupDialogService, m_LookupService);
            exchangeRateLookupManager.Setup(chargeLineViewObject, salesExchangeRatePropertyName, string.Empty);

            chargeLineViewObject.SalesExchangeRateLookupManager = exchangeRateLookupManager;
        }

        private void AddAccrualExchangeRateLookupManager(JobCostingChargeLineViewObject chargeLineViewObject, string accrualExchangeRatePropertyName, 
            string accrualExchangeRateLookupPropertyName)
        {
            var exchangeRateLookupManager = new SequoiaEntityJobCostingExchangeRateLookupManager(m_LookupDialogService, m_LookupService);
            exchangeRateLookupManager.Setup(chargeLineViewObject, accrualExchangeRatePropertyName, accrualExchangeRateLookupPropertyName);

            chargeLineViewObject.AccrualExchangeRateLookupManager = exchangeRateLookupManager;
        }

        private void AddChargeCodeLookupManager(JobCostingChargeLineViewObject chargeLineViewObject, string chargeCodePropertyName, 
            string chargeCodeDisplayPropertyName, string chargeCodeIdentifierPropertyName)
        {
            var chargeCodeLookupManager = new SequoiaEntityChargeCodeLookupManager(m_LookupDialogService, m_LookupService);
            chargeCodeLookupManager.Setup(chargeLineViewObject, chargeCodePropertyName, chargeCodeDisplayPropertyName, chargeCodeIdentifierPropertyName);

            chargeLineViewObject.ChargeCodeLookupManager = chargeCodeLookupManager;
        }

        private void AddVatSupplierLookupManager(JobCostingChargeLineViewObject chargeLineViewObject, string supplierCodePropertyName, 
            string supplierDisplayPropertyName, string supplierIdentifierPropertyName)
        {
            var accountLookupManager = new SequoiaEntityAccountLookupManager(m_LookupDialogService, m_LookupService);
            accountLookupManager.Setup(chargeLineViewObject, supplierCodePropertyName, supplierDisplayPropertyName, supplierIdentifierPropertyName);

            chargeLineViewObject.SupplierLookupManager = accountLookupManager;
        }

        /// <summary>
        /// One method serves both VAT columns. The display property name decides which slot on the
        /// line receives the manager; a name matching neither leaves the manager unassigned.
        /// </summary>
        private void AddVatRateLookupManager(JobCostingChargeLineViewObject chargeLineViewObject, string vatCodePropertyName, 
            string vateCodeDisplayPropertyName, string vatCodeIdentifierPropertyName)
        {
            var chargeCodeLookupManager = new SequoiaEntityJobCostingVatCodeLookupManager(m_LookupDialogService, m_LookupService);
            chargeCodeLookupManager.Setup(chargeLineViewObject, vatCodePropertyName, vateCodeDisplayPropertyName, vatCodeIdentifierPropertyName);

            if (vateCodeDisplayPropertyName == ((Expression<Func<JobCostingChargeLineViewObject, object>>) (x => x.AccrualVatCode)).GetMemberName())
            {
                chargeLineViewObject.AccrualVatRateCodeLookupManager = chargeCodeLookupManager;
            }
            if (vateCodeDisplayPropertyName == ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.SalesVatCode)).GetMemberName())
            {
                chargeLineViewObject.SalesVatRateCodeLookupManager = chargeCodeLookupManager;
            }
        }

        /// <summary>
        /// Works like the VAT helper, but is keyed on the currency property name rather than the
        /// display name.
        /// </summary>
        private void AddCurrencyLookupManager(JobCostingChargeLineViewObject chargeLineViewObject, string currencyPropertyName, 
            string currencyDisplayPropertyName, string currencyIdentifierPropertyName)
        {
            var currencyLookupManager = new SequoiaEntityCurrencyLookupManager(m_LookupDialogService, m_LookupService);
            currencyLookupManager.Setup(chargeLineViewObject, currencyPropertyName, currencyDisplayPropertyName, currencyIdentifierPropertyName);

            if (currencyPropertyName == ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.SalesCurrency)).GetMemberName())
            {
                chargeLineViewObject.SalesCurrencyManager = currencyLookupManager;
            }
            if (currencyPropertyName == ((Expression<Func<JobCostingChargeLineViewObject, object>>)(x => x.AccrualCurrency)).GetMemberName())
            {
                chargeLineViewObject.AccrualCurrencyManager = currencyLookupManager;
            }
        }
        #endregion

        #region Calculations
        /// <summary>
        /// Refreshes the totals shown on the view. The totals are plain sums of the actual and
        /// outstanding parts. ProfitOrLoss uses its own filters: it drops charge codes marked
        /// IsExcludedFromProfitLoss and, for a consolidation, the costs of apportioned lines. For
        /// example, outstanding costs of 40 and actual costs of 25 give TotalCosts of 65.
        /// </summary>
        internal void RecalculateChargesSummary()
        {
            SetOutstandingCosts();
            SetOutstandingSales();
            SetActualCosts();
            SetActualSales();

            m_ViewObject.TotalCosts = m_ViewObject.ActualCosts + m_ViewObject.OutstandingCosts;
            m_ViewObject.TotalSales = m_ViewObject.ActualSales + m_ViewObject.OutstandingSales;
            // Example: a Created sale of 100 and an InvoiceGenerated sale of 50 give sales of 150,
            // while a sale of 30 on an excluded charge code is ignored. A Created accrual of 40
            // plus an actual cost of 25 give costs of 65, so ProfitOrLoss is 85.
            m_ViewObject.ProfitOrLoss = CalculateApplicableSalesForProfitAndLoss() - CalculateApplicableCostsForProfitAndLoss();
        }

        /// <summary>
        /// Counts a line's GBP sale when its charge code is not excluded and its status is Created,
        /// Allocated, AwaitingAuthorisation or TransferredToAccountingSystem; the second pass below
        /// adds InvoiceGenerated. A line without a status counts as Created, so a newly typed sale
        /// counts at once, and a missing amount counts as zero.
        /// </summary>
        private decimal CalculateApplicableSalesForProfitAndLoss()
        {
            var actualSale = m_ViewObject.ChargeList.Select(usableChargeLine =>
            {
                bool salesChargecodeIsExcludedFromProfitLoss = usableChargeLine.ChargeCode?.IsExcludedFromProfitLoss ?? false;
                var salesAmountGbp = usableChargeLine.SalesAmountGbp ?? decimal.Zero;
                var saleStatus = usableChargeLine.SaleStatus?.Id ?? m_SalesStatusCreated;

                return new
                {
                    Excluded = salesChargecodeIsExcludedFromProfitLoss,
                    SaleAmount = salesAmountGbp,
                    Status = saleStatus
                };
            })
                .Where(e => !e.Excluded &&
                            (e.Status == m_SalesStatusCreated || e.Status == m_SalesStatusAllocated ||
                             e.Status == m_SalesStatusAwaitingAuthorisation || e.Status == m_TransferredToAccountingSystem))
                .Sum(s => s.SaleAmount);

            // Here a missing status stays null and never matches InvoiceGenerated, so this pass
            // adds only generated-invoice sales.
            var generatedSale = m_ViewObject.ChargeList.Select(usableChargeLine =>
            {
                bool salesChargecodeIsExcludedFromProfitLoss = usableChargeLine.ChargeCode?.IsExcludedFromProfitLoss ?? false;
                var salesAmountGbp = usableChargeLine.SalesAmountGbp ?? decimal.Zero;
                var saleStatus = usableChargeLine.SaleStatus?.Id;

                return new
                {
                    Excluded = salesChargecodeIsExcludedFromProfitLoss,
                    SaleAmount = salesAmountGbp,
                    Status = saleStatus
                };
            })
                .Where(e => !e.Excluded && e.Status == m_SalesStatusInvoiceGenerated)
                .Sum(s => s.SaleAmount);

            return actualSale + generatedSale;
        }

        /// <summary>
        /// For a consolidation, apportioned lines are left out entirely, so only unapportioned
        /// lines add to costs. Blank rows never count.
        /// </summary>
        private decimal CalculateApplicableCostsForProfitAndLoss()
        {
            var validCharges = new List<JobCostingChargeLineViewObject>();

            if (m_ParentIdentifier.EntityType.Equals(typeof(IConsolidation).Name))
            {
                validCharges.AddRange(m_ViewObject.ChargeList.Where(chargeLine => !chargeLine.IsEmptyObject && chargeLine.ModeOfApportionment == ApportionmentMode.NotSet));
            }
            else
            {
                validCharges.AddRange(m_ViewObject.ChargeList.Where(chargeLine => !chargeLine.IsEmptyObject));
            }

            // Outstanding part: accruals still Created, or apportioned accruals with no actual
            // cost yet. A missing status becomes Guid.Empty and matches neither.
            var costActuals = validCharges.Select(usableChargeLine =>
            {
                bool chargecodeIsExcludedFromProfitLoss = usableChargeLine.ChargeCode?.IsExcludedFromProfitLoss ?? false;
                var accrualAmountGbp = usableChargeLine.AccrualAmountGbp ?? decimal.Zero;
                var accrualStatus = usableChargeLine.AccrualStatus?.Id ?? Guid.Empty;

                return
                    new
                        {
                            Excluded = chargecodeIsExcludedFromProfitLoss,
                            AccrualAmount = accrualAmountGbp,
                            Status = accrualStatus,
                            HasActualCost =
                                (usableChargeLine.WrappedEntity as IChargeLine)?.Accrual?.ActualCost != null
                        };
            })
                .Where(e => !e.Excluded &&
                            (e.Status == m_AccrualStatusCreated || (e.Status == m_ApportionedAccrual && !e.HasActualCost))).Sum(
                                s => s.AccrualAmount);

            // Actual part: every line whose charge code is not excluded adds its actual cost in
            // GBP, whatever the accrual status. An apportioned accrual therefore adds either its
            // accrual amount or its actual cost, never both.
            var actualCosts = validCharges.Select(usableChargeLine =>
            {
                bool excludedCharge = usableChargeLine.ChargeCode?.IsExcludedFromProfitLoss ?? false;
                var actualAmount =
                    (usableChargeLine.WrappedEntity as IChargeLine)?.Accrual?.ActualCost?.GbpAmount ?? decimal.Zero;
                var status = (usableChargeLine.WrappedEntity as IChargeLine)?.Accrual?.AccrualStatus?.Id;

                return new
                           {
                               Excluded = excludedCharge,
                               ActualAmount = actualAmount,
                               Status = status
                           };
            })
                .Where(e => !e.Excluded).Sum(s => s.ActualAmount);

            return costActuals + actualCosts;
        }

        /// <summary>
        /// Uses the same outstanding-accrual rule as the profit calculation, but without the
        /// excluded-charge-code and consolidation filters, so the total covers every non-empty
        /// line.
        /// </summary>
        private void SetOutstandingCosts()
        {
            m_ViewObject.OutstandingCosts =
                m_ViewObject.ChargeList.Where(chargeLineViewObject => !chargeLineViewObject.IsEmptyObject)
                                  .Select(x =>
                                          {
                                            var accrualAmountGbp = x.AccrualAmountGbp ?? decimal.Zero;
                                            var accrualStatus = x.AccrualStatus?.Id ?? Guid.Empty;

                                              return
                                                  new
                                                      {
                                                          AccrualAmount = accrualAmountGbp, 
                                                          Status = accrualStatus,
                                                          HasActualCost = (x.WrappedEntity as IChargeLine)?.Accrual?.ActualCost != null
                                                      };
                                          })
                                  .Where(
                                      e =>
                                      e.Status == m_AccrualStatusCreated ||
                                      (e.Status == m_ApportionedAccrual && !e.HasActualCost))
                                  .Sum(s => s.AccrualAmount);

        }

        /// <summary>
        /// Sales not yet invoiced: Created, Allocated or AwaitingAuthorisation, with a missing
        /// status treated as Created. Blank rows are not filtered out here, and a missing amount
        /// adds zero.
        /// </summary>
        private void SetOutstandingSales()
        {
            m_ViewObject.OutstandingSales =
                m_ViewObject.ChargeList.Select(x =>
                    {
                        var salesAmountGbp = x.SalesAmountGbp ?? decimal.Zero;
                        var saleStatus = x.SaleStatus?.Id ?? m_SalesStatusCreated;

                        return
                            new
                                {
                                    SaleAmount = salesAmountGbp, 
                                    Status = saleStatus
                                };
                    })
                                .Where(
                                    e =>
                                    e.Status == m_SalesStatusCreated ||
                                    e.Status == m_SalesStatusAllocated ||
                                    e.Status == m_SalesStatusAwaitingAuthorisation).Sum(s => s.SaleAmount);
        }

        /// <summary>
        /// Sums every line's actual cost in GBP regardless of status; lines without an accrual or
        /// an actual cost add zero.
        /// </summary>
        private void SetActualCosts()
        {
            m_ViewObject.ActualCosts =
                m_ViewObject.ChargeList.Select(x =>
                {
                    var accrualAmountGbp = (x.WrappedEntity as IChargeLine)?.Accrual?.ActualCost?.GbpAmount ?? decimal.Zero;
                    var accrualStatus = (x.WrappedEntity as IChargeLine)?.Accrual?.AccrualStatus?.Id;

                    return
                        new
                        {
                            ActualAmount = accrualAmountGbp,
                            Status = accrualStatus
                        };
                })
                                .Sum(s => s.ActualAmount);

        }

        /// <summary>
        /// Invoiced sales: InvoiceGenerated or TransferredToAccountingSystem. Unlike
        /// SetOutstandingSales, a line without a status is not counted.
        /// </summary>
        private void SetActualSales()
        {
            m_ViewObject.ActualSales =
                m_ViewObject.ChargeList.Select(x =>
                {
                    var salesAmountGbp = x.SalesAmountGbp ?? decimal.Zero;
                    var saleStatus = x.SaleStatus?.Id;

                    return
                        new
                        {
                            SaleAmount = salesAmountGbp,
                            Status = saleStatus
                        };
                })
                                .Where(
                                    e =>
                                    e.Status == m_SalesStatusInvoiceGenerated ||
                                    e.Status == m_TransferredToAccountingSystem
                                              ).Sum(s => s.SaleAmount);
        }
        #endregion

        #region Set Icons
        /// <summary>
        /// Chooses the accrual status icon. No status, or the same id as m_AccrualStatusCreated,
        /// shows nothing. Two listed statuses show the allocated icon, or the
        /// awaiting-authorisation variant when the line is apportioned. A third status shows the
        /// reconciled icon in the same two variants. m_ApportionedAccrual's id shows the
        /// apportioned icon, and any other status clears the icon.
        /// </summary>
        internal void SetAccrualIcon(JobCostingChargeLineViewObject viewObject)
        {
            if (viewObject.AccrualStatus == null || viewObject.AccrualStatus.Id == Guid.Parse("816D0C04-DC89-4BA8-9116-FC44201050CA"))
            {
                viewObject.AccrualStatusIcon = null;
                return;
            }

            if (new[]
                    {
                        Guid.Parse("D19194FC-FBDC-45BE-BA06-DC4BD3DC538A"), Guid.Parse("C7F411D0-CC2A-4B15-AF3F-CE3CEED357E1")
                    }.Contains(viewObject.AccrualStatus.Id))
            {
                viewObject.AccrualStatusIcon = viewObject.ModeOfApportionment == ApportionmentMode.NotSet ? Resources.AllocatedToPurchaseInvoice : Resources.AccrualApportionedAndAwaitingAuthorisation;
                return;
            }

            if (viewObject.AccrualStatus.Id.Equals(Guid.Parse("6A2ED2E7-93C3-4DEA-8473-D843733009BC")))
            {
                viewObject.AccrualStatusIcon = viewObject.ModeOfApportionment == ApportionmentMode.NotSet ? Resources.PurchaseInvoiceReconciled : Resources.AccrualApportionedAndReconciled;
                return;
            }

            if (viewObject.AccrualStatus.Id.Equals(Guid.Parse("4B1F265E-A1F1-4594-A8AC-A7B94E2E540D")))
            {
                viewObject.AccrualStatusIcon = Resources.AccrualApportioned;
                return;
            }

            viewObject.AccrualStatusIcon = null;
        }

        /// <summary>
        /// Sale status icons: no status or m_SalesStatusCreated's id shows none; Allocated or
        /// AwaitingAuthorisation show the allocated-to-sales-invoice icon; InvoiceGenerated or
        /// TransferredToAccountingSystem show the generated icon; any other status shows none.
        /// </summary>
        internal void SetSaleIcon(JobCostingChargeLineViewObject viewObject)
        {
            if (viewObject.SaleStatus == null || viewObject.SaleStatus.Id == Guid.Parse("BE7CE5B5-D425-4639-BF4D-A57874BA8187"))
            {
                viewObject.SaleStatusIcon = null;
                return;
            }

            if (new[]
                    {
                        Guid.Parse("67B30278-927A-4E64-B771-03194D8FAC67"), Guid.Parse("DCFDB6DE-5953-4A9C-9FB7-F798C8135A78")
                    }.Contains(viewObject.SaleStatus.Id))
            {
                viewObject.SaleStatusIcon = Resources.AllocatedToSalesInvoice;
                return;
            }

            if (new[]
                    {
                        Guid.Parse("8862EC83-4A1E-43E7-92F3-88B98E59DA9E"), Guid.Parse("D963EEC6-3BA2-4584-AAB9-93B63A4D78C1")
                    }.Contains(viewObject.SaleStatus.Id))
            {
                viewObject.SaleStatusIcon = Resources.SalesInvoiceGenerated;
                return;
            }

            viewObject.SaleStatusIcon = null;
        }
        #endregion

        #region Command Handlers
        /// <summary>
        /// Checked before the finalise question and when deciding whether the job-complete control
        /// becomes editable after a refresh.
        /// </summary>
        public bool CheckFinalisePermissions()
        {
            return m_AuthorisationService.IsAuthorised("action://jobCosting/allowJobCostingComplete", null, true);
        }

        /// <summary>
        /// Wires each command to its handler. CreateNewSalesInvoice and OpenPurchaseInvoiceCommand
        /// also carry privilege keys, and ApportionCostCommand goes straight to the behaviour
        /// resolved in the constructor.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory commandFactory, IStaticDataPrivilegeProvider privilegeProvider)
        {
            Save = commandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            AddChargeLine = commandFactory.CreateDelegateCommand<object>(AddChargeCommandHandler);
            DeleteChargeLine = commandFactory.CreateDelegateCommand<JobCostingChargeLineViewObject>(DeleteChargeLineHandler);
            LookupSalesCurrency = commandFactory.CreateDelegateCommand<object>(LookupSalesCurrencyHandler);
            LookupAccrualCurrency = commandFactory.CreateDelegateCommand<object>(LookupAccrualCurrencyCommandHandler);
            LookupVatRateAccrual = commandFactory.CreateDelegateCommand<object>(LookupVatAccrualCommandHandler);
            LookupVatRateSale = commandFactory.CreateDelegateCommand<object>(LookupVatSalesCommandHandler);
            LookupSupplier = commandFactory.CreateDelegateCommand<object>(LookupSupplierCommandHandler);
            LookupChargeCode = commandFactory.CreateDelegateCommand<object>(LookupChargeCodeCommandHandler);
            CreateNewSalesInvoice = commandFactory.CreateDelegateCommand<object>(CreateNewSalesInvoiceCommandHandler,
                privilegeProvider.GetPrivilegeActionKey<IJobCostingHeader>(StaticDataCommandActionNames.New));
            OpenSalesInvoiceCommand = commandFactory.CreateDelegateCommand<JobCostingChargeLineViewObject>(OpenSalesInvoiceCommandHandler);
            PromptReadOnlyCommand = commandFactory.CreateDelegateCommand<object>(PromptReadOnlyCommandHandler);

            ExportChargeLinesToFileCommand = commandFactory.CreateDelegateCommand<string>(ExportChargeLinesToFileCommandHandler);

            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            ClearSaleCommand = commandFactory.CreateDelegateCommand<JobCostingChargeLineViewObject>(ClearSaleCommandHandler);
            ClearAccrualCommand = commandFactory.CreateDelegateCommand<JobCostingChargeLineViewObject>(ClearAccrualCommandHandler);
            AmendSalesInvoice = commandFactory.CreateDelegateCommand<JobCostingChargeLineViewObject>(AmendSalesInvoiceCommandHandler);
            OpenPurchaseInvoiceCommand = commandFactory.CreateDelegateCommand<JobCostingChargeLineViewObject>(OpenPurchaseInvoiceCommandHandler, "action://jobCosting/maintainSupplierPurchaseInvoice");
            DeleteJobCostingCommand = commandFactory.CreateDelegateCommand<object>(DeleteJobCostingCommandHandler);
            ChargeLineSelectedCommand = commandFactory.CreateDelegateCommand<object>(ChargeLineSelectedCommandHandler);
            ApportionCostCommand = commandFactory.CreateDelegateCommand<JobCostingChargeLineViewObject>(m_ApportionCostBehaviour.ApportionCostCommandHandler);
            LookupAccrualExchangeRateCommand = commandFactory.CreateDelegateCommand<object>(LookupAccrualExchangeRateCommandHandler);
            LookupSalesExchangeRateCommand = commandFactory.CreateDelegateCommand<object>(LookupSalesExchangeRateCommandHandler);
            NewConsolidatedInvoiceCommand = commandFactory.CreateDelegateCommand<object>(NewConsolidatedInvoiceCommandHandler);
        }

        /// <summary>
        /// The header is saved first; a failed or refused save stops here, before any event is
        /// published. The invoicee comes from the job's customer and stays null when the header has
        /// no job.
        /// </summary>
        private void NewConsolidatedInvoiceCommandHandler(object obj)
        {
            if (!DoSave())
            {
                return;
            }
            var headerViewObjectHost = (IJobCostingHeader)m_ViewObject.WrappedEntity;
            IAccountLookup invoicee = null;
            if (headerViewObjectHost?.JobHeader != null)
            {
                invoicee = GetAccountToUse(headerViewObjectHost.JobHeader);
            }

            m_EventAggregator.GetEvent<CreateConsolidatedInvoiceEvent>().Publish(invoicee);
        }

        /// <summary>
        /// Points the summary panel at the selected line; any other kind of argument is ignored.
        /// </summary>
        private void ChargeLineSelectedCommandHandler(object args)
        {
            var chargeLineViewObject = args as JobCostingChargeLineViewObject;
            if (chargeLineViewObject == null)
            {
                return;
            }

            m_SummaryPresenter.SetBindingSource(chargeLineViewObject);
        }

        /// <summary>
        /// Two separate alerts distinguish a line with no accrual from an accrual not yet linked to
        /// a purchase invoice. An empty id counts as no link.
        /// </summary>
        private void OpenPurchaseInvoiceCommandHandler(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            var chargeLine = chargeLineViewObject?.WrappedEntity as IChargeLine;

            if (chargeLine?.Accrual == null)
            {
                m_MessageBoxService.Alert(Resources.JobCostingEditorPresenterUnableToOpenPurchaseInvoiceCaption, Resources.JobCostingEditorPresenterUnableToOpenPurchaseInvoiceInstruction, Resources.JobCostingEditorPresenterUnableToOpenPurchaseInvoiceNoAccrualMessage);
                return;
            }
            
            var purchaseInvoiceId = chargeLine.Accrual.ActualCost?.PurchaseInvoiceId;
            
            if (purchaseInvoiceId == null || purchaseInvoiceId.Id == Guid.Empty)
            {
                m_MessageBoxService.Alert(Resources.JobCostingEditorPresenterUnableToOpenPurchaseInvoiceCaption, Resources.JobCostingEditorPresenterUnableToOpenPurchaseInvoiceInstruction, Resources.JobCostingEditorPresenterUnableToOpenPurchaseInvoiceNoPurchaseInvoiceMessage);
                return;
            }

            m_EventAggregator.GetEvent<OpenPurchaseInvoiceEvent>().Publish(purchaseInvoiceId);
        }

        /// <summary>
        /// Checks run in order. The sale must exist and be on an invoice, and no line sharing that
        /// invoice may be transferred; the selected line itself is among those checked. Users
        /// without the amend privilege cannot touch generated or transferred sales. A sale whose
        /// status is not InvoiceGenerated just opens its invoice. A generated one needs
        /// confirmation, plus a save of pending edits, before the editor locks itself and hands the
        /// invoice off.
        /// </summary>
        private void AmendSalesInvoiceCommandHandler(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            var sale = chargeLineViewObject?.DomainObject?.Sale;

            if (sale == null)
            {
                m_MessageBoxService.Alert(Resources.AmendSalesInvoiceWindowCaption, Resources.AmendSalesInvoiceMainInstruction, Resources.AmendSalesInvoiceNoSelectedMessage);
                return;
            }

            if (sale.SalesInvoiceIdentifier == null)
            {
                m_MessageBoxService.Alert(Resources.AmendSalesInvoiceWindowCaption, Resources.AmendSalesInvoiceMainInstruction, Resources.AmendSalesInvoiceNoSalesInvoiceMessage);
                return;
            }

            // If there are any that have an association to the selected charge lines shared sales invoice id and have a status of transferred then show message and go no further.
            if (m_ViewObject.ChargeList.Select(saleDomainObject => saleDomainObject.DomainObject?.Sale).Where(associatedSale => associatedSale?.SalesInvoiceIdentifier != null && associatedSale.SalesInvoiceIdentifier.Id.Equals(sale.SalesInvoiceIdentifier.Id)).ToList().Any(x => x.SaleStatus.Id.Equals(Guid.Parse("D963EEC6-3BA2-4584-AAB9-93B63A4D78C1"))))
            {
                m_MessageBoxService.Alert(Resources.AmendSalesInvoiceWindowCaption, Resources.AmendSalesInvoiceMainInstruction, Resources.AmendSalesInvoiceAlreadyTransferredMessage);
                return;
            }

            if (!m_AuthorisationService.IsAuthorised("action://jobCosting/amendSalesInvoices", null, true))
            {
                // These two ids equal m_SalesStatusInvoiceGenerated and
                // m_TransferredToAccountingSystem. The transferred case has already been rejected,
                // so in practice this blocks amending a generated invoice.
                var competedStatus = new List<Guid> { Guid.Parse("8862EC83-4A1E-43E7-92F3-88B98E59DA9E"), Guid.Parse("D963EEC6-3BA2-4584-AAB9-93B63A4D78C1") };
                if (competedStatus.Contains(sale.SaleStatus.Id))
                {
                    m_MessageBoxService.Alert(Resources.AmendSalesInvoicePermissionCaption, Resources.AmendSalesInvoicePermissionInstruction, Resources.AmendSalesInvoicePermissionText);
                    return;
                }
            }

            // Any status other than InvoiceGenerated is opened through the normal open command,
            // without the amend confirmation.
            if (!sale.SaleStatus.Id.Equals(Guid.Parse("8862EC83-4A1E-43E7-92F3-88B98E59DA9E")))
            {
                OpenSalesInvoiceCommand.Execute(chargeLineViewObject);
                return;
            }

            if (!ConfirmAmendSalesInvoice())
            {
                return;
            }

            if (m_ViewObject.IsDirty)
            {
                if (!DoSave())
                {
                    return;
                }
            }

            // From here the editor is read-only with state SalesInvoiceOpened. That state blocks
            // closing until a sales invoice saved or cancelled event refreshes the record and
            // restores Default.
            View.ToggleReadOnly(ReadOnlyState.ReadOnly);
            m_CurrentEditorState = JobCostingEditorState.SalesInvoiceOpened;
            m_EventAggregator.GetEvent<AmendSalesInvoiceEvent>().Publish(sale.SalesInvoiceIdentifier);
        }

        /// <summary>
        /// Amend is button 0 and is the expected choice, so this returns true only when Amend is
        /// pressed.
        /// </summary>
        private bool ConfirmAmendSalesInvoice()
        {
            return
                SafePromptCustom(Resources.AmendSalesInvoiceWindowCaption, DialogIcon.Warning,
                                 Resources.AmendSalesInvoicePromptConfirmInstruction,
                                 Resources.AmendSalesInvoicePromptConfirmMessageText,
                                 new[]
                                     {
                                         new CustomDialogButton(0, Resources.AmendSalesInvoiceAmendButton),
                                         new CustomDialogButton(1, Resources.AmendSalesInvoiceCancelButton)
                                     }, 0);
        }

        /// <summary>
        /// Clears every sale field on the line, lets the line drop its now-empty sale data, and
        /// recalculates the totals. An invoiced sale is refused with an alert.
        /// </summary>
        private void ClearSaleCommandHandler(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            if (chargeLineViewObject == null)
            {
                return;
            }

            if (chargeLineViewObject.IsSaleInvoiced)
            {
                m_MessageBoxService.Alert(Resources.JobCostingEditorClearSaleCaption, Resources.JobCostingEditorClearSaleInstruction,
                    Resources.JobCostingEditorClearSaleMessage);
                return;
            }

            chargeLineViewObject.SalesCurrency = null;
            chargeLineViewObject.SalesCurrencyAmount = null;
            chargeLineViewObject.SalesExchangeRate = null;
            chargeLineViewObject.SalesAmountGbp = null;
            chargeLineViewObject.SalesVat = null;

            chargeLineViewObject.RemoveEmptyAccrualAndSaleData();

            RecalculateChargesSummary();
        }

        /// <summary>
        /// The accrual must first pass CheckAccrualCanBeRemoved. An apportioned accrual on a
        /// consolidation then asks a question, and any answer other than No goes ahead.
        /// </summary>
        private void ClearAccrualCommandHandler(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            if (chargeLineViewObject == null)
            {
                return;
            }

            if (!CheckAccrualCanBeRemoved(chargeLineViewObject))
            {
                return;
            }

            if ((chargeLineViewObject.ModeOfApportionment != ApportionmentMode.NotSet) && m_ParentIdentifier.EntityType.Equals(typeof(IConsolidation).Name))
            {
                var promptResult = SafePromptQuestion(Resources.ClearApportionedAccrualCaption, Resources.DeleteApportionedAccrualQuestion,
                    Resources.DeleteApportionedAccrualDetailedQuestion);

                if (promptResult == PromptQuestionResult.No)
                {
                    return;
                }
            }

            ClearAccrual(chargeLineViewObject);
        }

        /// <summary>
        /// An accrual allocated to a purchase invoice is never cleared. An apportioned accrual may
        /// be cleared only when the parent is a consolidation.
        /// </summary>
        private bool CheckAccrualCanBeRemoved(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            if (chargeLineViewObject.IsAccrualAllocatedToPurchaseInvoice)
            {
                m_MessageBoxService.Alert(Resources.JobCostingEditorClearAccrualCaption, Resources.JobCostingEditorClearAccrualInstruction,
                    Resources.JobCostingEditorClearAccrualMessage);
                return false;
            }

            if ((chargeLineViewObject.ModeOfApportionment != ApportionmentMode.NotSet) && !m_ParentIdentifier.EntityType.Equals(typeof(IConsolidation).Name))
            {
                m_MessageBoxService.Alert(Resources.JobCostingEditorClearAccrualCaption, Resources.JobCostingEditorClearAccrualInstruction,
                    Resources.UnableToRemoveApportionedAccrualErrorMessage);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Follows the same pattern as clearing a sale: nulls the accrual fields including the
        /// supplier, drops the empty accrual data, and recalculates the totals.
        /// </summary>
        private void ClearAccrual(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            chargeLineViewObject.Supplier = null;
            chargeLineViewObject.AccrualCurrency = null;
            chargeLineViewObject.AccrualCurrencyAmount = null;
            chargeLineViewObject.AccrualExchangeRate = null;
            chargeLineViewObject.AccrualAmountGbp = null;
            chargeLineViewObject.AccrualVat = null;

            chargeLineViewObject.RemoveEmptyAccrualAndSaleData();

            RecalculateChargesSummary();
        }

        /// <summary>
        /// Hands control to the sales invoice editor. Unsaved edits are saved first, and a failed
        /// save cancels the open. Then the editor and its job-complete control go read-only, and
        /// state SalesInvoiceOpened blocks closing until a sales invoice event brings the record
        /// back. The identifier is published with ShouldHandleCache set to false.
        /// </summary>
        private void OpenSalesInvoiceCommandHandler(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            var sale = chargeLineViewObject?.DomainObject?.Sale;

            if (sale == null)
            {
                m_MessageBoxService.Alert(Resources.JobCostingEditorOpenSalesInvoiceCaption, Resources.JobCostingEditorOpenSalesInvoiceInstruction,
                    Resources.JobCostingEditorOpenSalesInvoiceNotSelectedMessage);
                return;
            }

            if (sale.SalesInvoiceIdentifier == null)
            {
                m_MessageBoxService.Alert(Resources.JobCostingEditorOpenSalesInvoiceCaption, Resources.JobCostingEditorOpenSalesInvoiceInstruction,
                    Resources.JobCostingEditorOpenSalesInvoiceNoSalesInvoiceMessage);
                return;
            }

            if (m_ViewObject.IsDirty)
            {
                if (!DoSave())
                {
                    return;
                }
            }

            View.ToggleReadOnly(ReadOnlyState.ReadOnly);
            m_CurrentEditorState = JobCostingEditorState.SalesInvoiceOpened;
            View.ToggleJobCompleteReadOnly(ReadOnlyState.ReadOnly);
            m_EventAggregator.GetEvent<OpenSalesInvoiceEvent>().Publish
                (new OpenSalesInvoiceEventPayload
                     {
                         SalesInvoiceIdentifier = sale.SalesInvoiceIdentifier,
                         ShouldHandleCache = false
                     });
        }

        /// <summary>
        /// The command argument must have the form 'extension,caption', for example 'csv,CSV File'.
        /// </summary>
        private void ExportChargeLinesToFileCommandHandler(string obj)
        {
            var data = obj.Split(',');
            ShowSaveDialog(data[0], data[1]);
        }

        private void ShowSaveDialog(string fileExtension, string caption)
        {
            // The default name is 'ChargeLinesList_' plus the day of the month padded to two
            // digits plus the month abbreviation in the current culture. Day 7, for example, gives
            // 'ChargeLinesList_07' followed by that abbreviation.
            var fileName = string.Format("ChargeLinesList_{0}{1}", DateTime.Now.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'), DateTime.Now.ToString("MMM"));

            // With extension 'csv' and caption 'CSV File', the filter becomes 'CSV File |*.csv'
            // and the title 'Export To CSV File'.
            var sfd = new SaveFileDialog
            {
                Title = string.Format("Export To {0}", caption),
                AddExtension = true,
                DefaultExt = fileExtension,
                FileName = fileName,
                Filter = caption + " |*." + fileExtension,
            };

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                PerformExport(fileExtension, sfd.FileName);
            }
        }

        /// <summary>
        /// Export failures, including a failure to open the exported file, are only logged; the
        /// user sees no message.
        /// </summary>
        private void PerformExport(string fileExtension, string fileName)
        {
            try
            {
                View.PerformExport(fileExtension, fileName);
                OpenFile(fileName);
            }
            catch (Exception ex)
            {
                Logger.Error("Error: " + ex);
            }
        }

        /// <summary>
        /// Process.Start with a file path opens the file in the program associated with its
        /// extension.
        /// </summary>
        private void OpenFile(string fileName)
        {
            Process.Start(fileName);
        }

        #region Prompt Readonly
        /// <summary>
        /// Explains why the editor is read-only, checking the reasons in order: the lock is held by
        /// someone else, the record is finalised, or otherwise a sales invoice was opened from
        /// here.
        /// </summary>
        private void PromptReadOnlyCommandHandler(object obj)
        {
            if(!m_JobCostingCacheClaimed)
            {
                PromptRecordLockedByThirdParty(); 
                return;
            }

            if (m_ViewObject.IsFinalised)
            {
                PromptJobCostingComplete();
            }
            else
            {
                PromptRecordLockedBySalesInvoice();
            }
        }

        private void PromptJobCostingComplete()
        {
            m_MessageBoxService.Alert(Resources.JobCostingEditorPresenterJobCostingCompleteCaption, Resources.JobCostingEditorReadonlyMessage,
                Resources.JobCostingEditorPresenterJobCostingCompleteMessage);
        }

        private void PromptRecordLockedBySalesInvoice()
        {
            m_MessageBoxService.Alert(Resources.JobCostingEditorPresenterRecordLockedCaption, Resources.JobCostingEditorReadonlyMessage,
                Resources.JobCostingEditorReadonlyExplanation);
        }
        #endregion

        /// <summary>
        /// Deleting is blocked while a prompt is open or when any rule in
        /// IsChargeLineAbleToBeDeleted fails, and blank rows skip the confirmation. Removing the
        /// last line adds a new blank row, so the grid always keeps an entry row.
        /// </summary>
        private void DeleteChargeLineHandler(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            if (m_PromptOpen)
            {
                return;
            }

            if (chargeLineViewObject == null)
            {
                return;
            }

            if (!IsChargeLineAbleToBeDeleted(chargeLineViewObject))
            {
                return;
            }

            if (!chargeLineViewObject.IsEmptyObject && !ConfirmChargeDeletion(chargeLineViewObject))
            {
                return;
            }

            RemoveChargeLine(chargeLineViewObject);

            if (m_ViewObject.ChargeList.Count == 0)
            {
                BindLookupManagers(m_ViewObject.AddChargeLine());
            }
        }

        /// <summary>
        /// Collects every reason at once, so the alert lists them all, one per line. For example,
        /// an invoiced sale on an apportioned line under a job shows two reasons. The all-blank
        /// check also refuses to delete the blank entry row when it is the only row.
        /// </summary>
        private bool IsChargeLineAbleToBeDeleted(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            IList<string> errorMessages = new List<string>();

            if (chargeLineViewObject.IsAccrualAllocatedToPurchaseInvoice)
            {
                errorMessages.Add(Resources.AccrualAssociatedToPurchaseInvoiceErrorMessage);
            }

            if (chargeLineViewObject.IsSaleInvoiced)
            {
                errorMessages.Add(Resources.SaleAssociatedToSalesInvoiceErrorMessage);
            }

            if ((chargeLineViewObject.ModeOfApportionment != ApportionmentMode.NotSet) && !m_ParentIdentifier.EntityType.Equals(typeof(IConsolidation).Name))
            {
                errorMessages.Add(Resources.UnableToRemoveApportionedAccrualErrorMessage);
            }

            if (m_ViewObject.ChargeList.All(x => x.IsEmptyObject))
            {
                errorMessages.Add("There are no Charge Lines to delete.");
            }

            if (!errorMessages.Any())
            {
                return true;
            }

            m_MessageBoxService.Alert(Resources.CannotDeleteChargeLineCaption, Resources.CannotDeleteChargeLineInstruction,
                string.Format("You cannot delete this charge line because:{0}{1}", Environment.NewLine, string.Join(string.Format("{0}", Environment.NewLine), errorMessages)), DialogIcon.Error);

            return false;
        }

        /// <summary>
        /// Apportioned lines get a custom dialog whose Delete button (id 1) is the expected result;
        /// ordinary lines use the standard delete prompt.
        /// </summary>
        private bool ConfirmChargeDeletion(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            if (chargeLineViewObject.ModeOfApportionment == ApportionmentMode.NotSet)
            {
                return SafePromptDelete("charge line") == PromptDeleteResult.Yes;
            }

            var customResult = SafePromptCustom(Resources.DeleteChargeCaption, DialogIcon.Warning, Resources.DeleteChargeWithApportionedAccrualQuestion,
                    Resources.DeleteApportionedAccrualDetailedQuestion, new[]
                        {
                            new CustomDialogButton(1, "Delete"), new CustomDialogButton(0, "Don't Delete"),
                        }, 1);

            return customResult;
        }

        /// <summary>
        /// The line is removed from both the header's entity collection and the view list, so the
        /// next save sends the header without it. The view is then revalidated and the record
        /// marked dirty.
        /// </summary>
        private void RemoveChargeLine(JobCostingChargeLineViewObject chargeLineViewObject)
        {
            ((IJobCostingHeader)m_ViewObject.WrappedEntity).ChargeLines.Remove((IChargeLine)chargeLineViewObject.WrappedEntity);
            chargeLineViewObject.TearDown();
            m_ViewObject.ChargeList.Remove(chargeLineViewObject);
            View.Validate();
            m_ViewObject.IsDirty = true;
        }
        #endregion

        /// <summary>
        /// The subscription tokens are kept so UnsubscribeFromEvents can remove them when the host
        /// closes.
        /// </summary>
        private void BindEvents()
        {
            m_SalesInvoiceSavedEventSubscriptionToken = m_EventAggregator.GetEvent<SalesInvoiceSavedCompositeEvent>().Subscribe(SalesInvoiceSavedEventHandler);
            m_SalesInvoiceCancelledEventSubscriptionToken = m_EventAggregator.GetEvent<SalesInvoiceCancelledEvent>().Subscribe(SalesInvoiceCancelledEventHandler);
            m_PurchaseInvoiceSavedEventSubscriptionToken = m_EventAggregator.GetEvent<SupplierPurchaseInvoiceSavedEvent>().Subscribe(PurchaseInvoiceSavedEventHandler);
            m_ChargeLinesSavedEventSubsciptionToken = m_EventAggregator.GetEvent<ChargeLinesSavedEvent>().Subscribe(ChargeLinesSavedEventHandler);
        }

        #region Event Handlers
        /// <summary>
        /// Merges charge lines saved by another editor into this header without a full reload; only
        /// saved lines, with a non-empty id, take part. Example: the view shows A, B, C, the
        /// payload lists B, C, D, and the service now returns A, C, D. B is deleted (updated but
        /// gone), D is added (updated, returned, not shown) and C is modified; A stays untouched
        /// because the payload does not list it.
        /// </summary>
        private void ChargeLinesSavedEventHandler(ChargeLinesSavedEventPayload payload)
        {
            // Ignores events for other headers, events that arrive before the view model exists,
            // and events that name no lines.
            if (m_ViewObject?.WrappedEntity == null || m_ViewObject.WrappedEntity.Id != payload.JobCostingHeaderIdentifier.Id ||
                payload.UpdateChargeLinesIdentifiers == null || !payload.UpdateChargeLinesIdentifiers.Any())
                return;

            // The dirty flag is saved here and restored after the merge, so merged changes do not
            // count as user edits.
            var isDirty = m_ViewObject.IsDirty;

            var chargeLinesReturnedByService = m_JobCostingServiceClient.GetChargeLines(payload.JobCostingHeaderIdentifier);
            var viewObjectChargeLines = m_ViewObject.ChargeList.Select(x => (IChargeLine)x.WrappedEntity).Where(y => y.Id != Guid.Empty).ToList();

            var chargeLineIdsReturnedByService = chargeLinesReturnedByService.Select(y => y.Id).ToList();
            var viewObjectChargeLineIds = viewObjectChargeLines.Select(y => y.Id).ToList();
            var updateChargeLinesIdentifiers = payload.UpdateChargeLinesIdentifiers.Select(y => y.Id).ToList();

            var chargeLineIdsToDelete = viewObjectChargeLineIds.Intersect(updateChargeLinesIdentifiers).Where(x => !chargeLineIdsReturnedByService.Contains(x));
            var chargeLineIdsToAdd = updateChargeLinesIdentifiers.Intersect(chargeLineIdsReturnedByService).Where(x => !viewObjectChargeLineIds.Contains(x)).ToList();
            var chargeLineIdsToModify =
                updateChargeLinesIdentifiers.Intersect(chargeLineIdsReturnedByService).Intersect(viewObjectChargeLineIds).ToList();

            // Unbinding the property-changed behaviour stops its handlers from running while lines
            // are removed, added and replaced.
            m_ViewObjectPropertyChangedBehaviour.UnbindFromPropertyChanged();

            // Blank rows are removed first; a fresh blank row is appended once the merge is done.
            m_ViewObject.RemoveChargeLines(m_ViewObject.ChargeList.Where(x => x.IsEmptyObject).ToList());

            DeleteChargeLines(chargeLineIdsToDelete.ToList());
            AddChargeLines(chargeLinesReturnedByService, chargeLineIdsToAdd);
            ModifyChargeLines(chargeLinesReturnedByService, viewObjectChargeLines, chargeLineIdsToModify);

            // An incoming change reopens a finalised record and makes the view editable again.
            if (m_ViewObject.IsFinalised)
            {
                m_ViewObject.IsFinalised = false;
                View.ToggleReadOnly(ReadOnlyState.Editable);
            }

            m_ViewObjectPropertyChangedBehaviour.BindToPropertyChanged();

            m_ViewObject.IsDirty = isDirty;
            BindLookupManagers(m_ViewObject.AddChargeLine());

            // Icons are reset only on added and modified lines, each found by its charge line
            // identifier.
            foreach (var chargeLineId in chargeLineIdsToAdd.Union(chargeLineIdsToModify ))
            {
                var viewObject = m_ViewObject.ChargeList.FirstOrDefault(x => x.GetChargeLineIdentifier().Id == chargeLineId);
                if (viewObject != null)
                {
                    SetSaleIcon(viewObject);
                    SetAccrualIcon(viewObject);
                }
            }
        }

        /// <summary>
        /// An empty id list makes no call to RemoveChargeLines.
        /// </summary>
        private void DeleteChargeLines(IList<Guid> chargeLineIdsToDelete)
        {
            if (!chargeLineIdsToDelete.Any())
            {
                return;
            }

            // Delete
            m_ViewObject.RemoveChargeLines(m_ViewObject.ChargeList.Select(x => x).Where(x => chargeLineIdsToDelete.Contains(((IUniqueIdentifier)x.WrappedEntity).Id)).ToList());
        }

        /// <summary>
        /// New lines go after the current ones. DisplayOrder starts at the highest existing value
        /// plus one, or 0 for an empty grid, so with a highest order of 4 two added lines get 5 and
        /// 6. Ids the service did not return are skipped without using up an order number.
        /// </summary>
        private void AddChargeLines(IList<IChargeLine> chargeLinesReturnedByService, IList<Guid> chargeLineIdsToAdd)
        {
            // Add
            IList<IChargeLine> chargeLinesToAdd = new List<IChargeLine>();
            var viewResult = m_ViewObject.ChargeList == null || !m_ViewObject.ChargeList.Any() ? 0 : m_ViewObject.ChargeList.Max(x => x.DisplayOrder) + 1;
            foreach (var chargeLineId in chargeLineIdsToAdd)
            {
                var chargeLine = chargeLinesReturnedByService.FirstOrDefault(x => x.Id.Equals(chargeLineId));
                if (chargeLine != null)
                {
                    chargeLine.DisplayOrder = viewResult;
                    chargeLinesToAdd.Add(chargeLine);
                    viewResult++;
                }
            }
            if (chargeLinesToAdd.Any())
            {
                m_ViewObject.AddChargeLines(chargeLinesToAdd);
                foreach (var viewObject in m_ViewObject.ChargeList.Where(x => chargeLineIdsToAdd.Contains(((IUniqueIdentifier)x.WrappedEntity).Id)))
                {
                    BindLookupManagers(viewObject);
                }
            }
        }

        /// <summary>
        /// Copies from the service replace the shown lines but keep each shown line's DisplayOrder,
        /// so modified lines stay where they were; their lookup managers are then created again.
        /// </summary>
        private void ModifyChargeLines(IList<IChargeLine> chargeLinesReturnedByService, IList<IChargeLine> viewObjectChargeLines, IList<Guid> chargeLineIdsToModify)
        {
            // Modify
            IList<IChargeLine> modifiedChargeLines = new List<IChargeLine>();
            foreach (var chargeLineId in chargeLineIdsToModify)
            {
                var chargeLine = chargeLinesReturnedByService.FirstOrDefault(x => x.Id.Equals(chargeLineId));
                var viewChargeLine = viewObjectChargeLines.FirstOrDefault(x => x.Id.Equals(chargeLineId));
                if (chargeLine != null && viewChargeLine != null)
                {
                    chargeLine.DisplayOrder = viewChargeLine.DisplayOrder;
                    modifiedChargeLines.Add(chargeLine);
                }
            }
            if (modifiedChargeLines.Any())
            {
                m_ViewObject.ModifyChargeLines(modifiedChargeLines);
                foreach (var viewObject in m_ViewObject.ChargeList.Where(x => chargeLineIdsToModify.Contains(((IUniqueIdentifier)x.WrappedEntity).Id)))
                {
                    BindLookupManagers(viewObject);
                }
            }
        }

        /// <summary>
        /// If any accrual shown here is among the saved purchase invoice's associated costs, the
        /// whole record is reloaded from the server. After that, any accrual that still points at
        /// that invoice but is not in the payload has its actual cost removed, since the saved
        /// invoice no longer lists it.
        /// </summary>
        private void PurchaseInvoiceSavedEventHandler(SupplierPurchaseInvoiceSavedPayload eventPayload)
        {
            var accrualIdsThatNeedToBeSynced =
                m_ViewObject.ChargeList.Where(x => x.DomainObject?.Accrual != null).Select(x => x.DomainObject.Accrual.Id).ToList().Where(
                    x =>
                    eventPayload.AssociatedCosts.Any(
                        y => y.AssociatedAccrualIdentifier.Id == x)).ToList();

            if (accrualIdsThatNeedToBeSynced.Any())
            {
                var jobCostingHeaderId = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_JobCostingHeader);
                RefreshJobCostingRecord(jobCostingHeaderId);
            }

            RemoveRelatedPurchaseInvoiceDataFromExistingAccruals(eventPayload.PurchaseInvoiceIdentifier.Id, accrualIdsThatNeedToBeSynced);
        }

        /// <summary>
        /// accrualsToIgnore holds the accruals the invoice still lists; only the other accruals
        /// linked to it lose their ActualCost.
        /// </summary>
        private void RemoveRelatedPurchaseInvoiceDataFromExistingAccruals(Guid purchaseInvoiceId, IList<Guid> accrualsToIgnore)
        {
            foreach (
                    var accrual in
                        m_ViewObject.ChargeList.Select(x => ((IChargeLine)x.WrappedEntity).Accrual).Where(
                            y => y != null &&
                                 y.ActualCost?.PurchaseInvoiceId?.Id == purchaseInvoiceId).ToList())
            {
                if (!accrualsToIgnore.Contains(accrual.Id))
                {
                    accrual.ActualCost = null;
                }
            }
        }

        /// <summary>
        /// View validation, at least one invoiceable sale and a successful save must all pass. The
        /// editor then goes read-only with state SalesInvoiceOpened and publishes the header
        /// identifier for the new sales invoice.
        /// </summary>
        private void CreateNewSalesInvoiceCommandHandler(object obj)
        {
            if (!View.Validate())
            {
                return;
            }

            if (!CheckSalesAvailableToBeInvoiced())
            {
                m_MessageBoxService.Alert(Resources.NewSalesInvoiceCaption, Resources.NoSalesToInvoiceMessage,
                                          Resources.NoSalesToInvoiceExplanation);
                return;
            }

            if (!DoSave())
            {
                return;
            }

            View.ToggleReadOnly(ReadOnlyState.ReadOnly);

            m_CurrentEditorState = JobCostingEditorState.SalesInvoiceOpened;

            var jobCostingHeaderId = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_JobCostingHeader);

            m_EventAggregator.GetEvent<CreateNewSalesInvoiceEvent>().Publish(jobCostingHeaderId);
        }

        /// <summary>
        /// Returns false when every line's sale is empty. If some non-empty sale has no status yet,
        /// the header is invoiceable. Otherwise a line whose status description is 'Created'
        /// (ignoring case) is required, so a header whose sales are all already allocated gives
        /// false.
        /// </summary>
        private bool CheckSalesAvailableToBeInvoiced()
        {
            if(m_ViewObject.ChargeList.All(x => x.IsSaleEmpty))
            {
                return false;
            }

            if(!m_ViewObject.ChargeList.Any(x => (!x.IsSaleEmpty && x.SaleStatus == null)))
            {
                return m_ViewObject.ChargeList.Any(x => x.SaleStatus != null && x.SaleStatus.Description.Equals("Created", StringComparison.InvariantCultureIgnoreCase)); // Any sales that can be added to an sales invoice record
            }

            return true;
        }

        /// <summary>
        /// Each lookup handler receives the grid row and the typed text and forwards the text to
        /// that row's manager; the argument must be a GridRowData.
        /// </summary>
        private void LookupChargeCodeCommandHandler(object obj)
        {
            var rowData = (GridRowData) obj;
            rowData.GridRow.ChargeCodeLookupManager.LookupChargeCodeCommandHandler(rowData.ChangedText);
        }

        private void LookupSupplierCommandHandler(object obj)
        {
            var rowData = (GridRowData) obj;
            rowData.GridRow.SupplierLookupManager.LookupAccountCommandHandler(rowData.ChangedText);
        }

        private void LookupVatSalesCommandHandler(object obj)
        {
            var rowData = (GridRowData) obj;
            rowData.GridRow.SalesVatRateCodeLookupManager.LookupJobCostingVatCodeCommandHandler(rowData.ChangedText);
        }

        private void LookupVatAccrualCommandHandler(object obj)
        {
            var rowData = (GridRowData) obj;
            rowData.GridRow.AccrualVatRateCodeLookupManager.LookupJobCostingVatCodeCommandHandler(rowData.ChangedText);
        }

        private void LookupSalesCurrencyHandler(object obj)
        {
            var rowData = (GridRowData) obj;
            rowData.GridRow.SalesCurrencyManager.LookupCurrencyCommandHandler(rowData.ChangedText);
        }

        private void LookupAccrualCurrencyCommandHandler(object obj)
        {
            var rowData = (GridRowData) obj;
            rowData.GridRow.AccrualCurrencyManager.LookupCurrencyCommandHandler(rowData.ChangedText);
        }

        /// <summary>
        /// The exchange-rate lookup runs only while the accrual has no status or is still Created
        /// (the same id as m_AccrualStatusCreated), and only after the view validates.
        /// </summary>
        private void LookupAccrualExchangeRateCommandHandler(object obj)
        {
            var rowData = (GridRowData)obj;

            if (rowData.GridRow.AccrualStatus != null &&
                rowData.GridRow.AccrualStatus.Id != Guid.Parse("816D0C04-DC89-4BA8-9116-FC44201050CA"))
            {
                return;
            }

            if (!View.Validate())
            {
                return;
            }

            var existingAccrualExchangeRate = rowData.GridRow.AccrualExchangeRate;

            rowData.GridRow.AccrualExchangeRateLookupManager.LookupExchangeRateCommandHandler(rowData.ChangedText);

            if(!rowData.GridRow.AccrualExchangeRate.HasValue)
            {
                return;
            }

            // When sales default to accrual values, a changed accrual rate copies the looked-up
            // selling rate into a sale that has no status or is still Created. For example, going
            // from no rate to a lookup with a selling rate of 1.25 sets SalesExchangeRate to 1.25.
            // An unchanged rate leaves the sale alone.
            if (m_DefaultSalesValuesToAccrual)
            {
                if (!existingAccrualExchangeRate.HasValue || existingAccrualExchangeRate.Value != rowData.GridRow.AccrualExchangeRate.Value)
                {
                    if (rowData.GridRow.SaleStatus == null ||
                            rowData.GridRow.SaleStatus.Id == Guid.Parse("BE7CE5B5-D425-4639-BF4D-A57874BA8187"))
                    {
                        if (rowData.GridRow.AccrualExchangeRateLookup?.SellingRate != null)
                        {
                            rowData.GridRow.SalesExchangeRate = rowData.GridRow.AccrualExchangeRateLookup.SellingRate.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same status and validation gate as the accrual lookup, with the Created sale
        /// status instead; nothing is copied back to the accrual.
        /// </summary>
        private void LookupSalesExchangeRateCommandHandler(object obj)
        {
            var rowData = (GridRowData)obj;

            if (rowData.GridRow.SaleStatus != null &&
                rowData.GridRow.SaleStatus.Id != Guid.Parse("BE7CE5B5-D425-4639-BF4D-A57874BA8187"))
            {
                return;
            }

            if(!View.Validate())
            {
                return;
            }

            rowData.GridRow.SalesExchangeRateLookupManager.LookupExchangeRateCommandHandler(rowData.ChangedText);
        }

        /// <summary>
        /// Saves with the finalise prompt and closes the view only when the save succeeds.
        /// </summary>
        private void SaveCommandHandler(object obj)
        {
            if (DoSave(true))
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
        }

        /// <summary>
        /// A finalised record accepts no new rows.
        /// </summary>
        private void AddChargeCommandHandler(object obj)
        {
            if (!m_ViewObject.IsFinalised)
            {
                BindLookupManagers(m_ViewObject.AddChargeLine());
            }
        }

        private void SalesInvoiceSavedEventHandler(SalesInvoiceSavedCompositeEventPayload eventPayload)
        {
            ResetPresenterFollowingAssociatedEditorUpdated(eventPayload.JobCostingHeaderIdentifiers);
        }

        private void SalesInvoiceCancelledEventHandler(IEntityIdentifier jobCostingHeaderIdentifiers)
        {
            ResetPresenterFollowingAssociatedEditorUpdated(new List<IEntityIdentifier> { jobCostingHeaderIdentifiers });
        }

        /// <summary>
        /// Acts only when the displayed header is in the list. The refresh runs synchronously
        /// through the view's invoke helper, after which the record counts as clean.
        /// </summary>
        private void ResetPresenterFollowingAssociatedEditorUpdated(IList<IEntityIdentifier> jobCostingHeaderIdentifiers)
        {
            if (!CheckJobCostingHeaderDisplayed(jobCostingHeaderIdentifiers))
            {
                return;
            }

            View.SafeInvokeSync(
                () => RefreshJobCostingRecord(jobCostingHeaderIdentifiers.First(x => x.Id == m_ViewObject.WrappedEntity.Id))); // We can only have/display one of each.
            m_ViewObject.IsDirty = false;
        }

        /// <summary>
        /// Reloads the lines and returns to the Default state, ending any SalesInvoiceOpened lock.
        /// Editing resumes only when this user holds the lock and the record is not finalised;
        /// otherwise the editor stays read-only with the invoice-opening commands bound.
        /// </summary>
        private void RefreshJobCostingRecord(IEntityIdentifier jobCostingHeaderIdentifier)
        {
            RefreshChargeLines(jobCostingHeaderIdentifier);

            m_CurrentEditorState = JobCostingEditorState.Default;

            if (m_JobCostingCacheClaimed && !m_ViewObject.IsFinalised)
            {
                View.ToggleReadOnly(ReadOnlyState.Editable);
            }
            else
            {
                View.ToggleReadOnly(ReadOnlyState.ReadOnly);
                View.BindOpenSalesInvoice(OpenSalesInvoiceCommand);
                View.BindOpenPurchaseInvoice(OpenPurchaseInvoiceCommand);
            }

            // The job-complete control is only ever made editable here; without the lock or the
            // permission it keeps whatever state it had.
            if (m_JobCostingCacheClaimed && CheckFinalisePermissions())
            {
                View.ToggleJobCompleteReadOnly(ReadOnlyState.Editable);
            }
        }

        /// <summary>
        /// Fetches the lines and their invoices, then reloads the view model with m_GridBound false
        /// for the duration. An unfinalised record gets a blank row when every line has a charge
        /// code. Lookup managers and icons are set only on lines whose id the service returned.
        /// </summary>
        private void RefreshChargeLines(IEntityIdentifier jobCostingHeaderIdentifier)
        {
            var chargeLines = m_JobCostingServiceClient.GetChargeLines(jobCostingHeaderIdentifier);
            m_AssociatedSalesInvoices = GetSalesInvoicesAssociatedToChargeLines(chargeLines);
            m_AssociatedPurchaseInvoices = GetPurchaseInvoicesAssociatedToChargeLines(chargeLines);

            m_GridBound = false;

            m_ViewObject.ReloadChargeLines(chargeLines);

            AssociateInvoicesWithChargeLines(m_ViewObject.ChargeList);

            if (!m_ViewObject.IsFinalised)
            {
                if (m_ViewObject.ChargeList.All(x => x.ChargeCode != null))
                {
                    m_ViewObject.AddChargeLine();
                }
            }

            foreach (var chargeLineViewObject in m_ViewObject.ChargeList.Where(x => chargeLines.Any(y => y.Id == x.WrappedEntity.Id)))
            {
                BindLookupManagers(chargeLineViewObject);
                SetAccrualIcon(chargeLineViewObject);
                SetSaleIcon(chargeLineViewObject);
            }

            RecalculateChargesSummary();

            m_GridBound = true;
        }

        /// <summary>
        /// A null list means there is nothing to refresh.
        /// </summary>
        private bool CheckJobCostingHeaderDisplayed(IList<IEntityIdentifier> jobCostingHeaderIdentifiers)
        {
            if (jobCostingHeaderIdentifiers == null)
            {
                return false;
            }

            return jobCostingHeaderIdentifiers.Any(x => x.Id == m_ViewObject.WrappedEntity.Id);
        }
        #endregion

        /// <summary>
        /// Drops every blank row from the view model before a save.
        /// </summary>
        private void RemoveEmptyRows()
        {
            var chargeLinesToRemove = m_ViewObject.ChargeList.Where(x => x.IsEmptyObject).ToList();
            m_ViewObject.RemoveChargeLines(chargeLinesToRemove);
        }
        
        /// <summary>
        /// Saves the header and reports whether it succeeded. The order is: refuse while a prompt
        /// is open, validate the view, drop blank rows and empty accrual or sale data, validate the
        /// model, optionally offer to finalise, then call the service. On success the returned
        /// lines replace the shown ones, with property-changed handling unbound while the lookups
        /// are set up again. A vanished parent deletes this header and closes the view; other
        /// failures log and alert; both return false.
        /// </summary>
        internal bool DoSave(bool promptFinalised = false)
        {
            if (m_PromptOpen)
            {
                return false;
            }

            if (!View.Validate())
            {
                return false;
            }

            RemoveEmptyRows();

            foreach (var chargeLine in m_ViewObject.ChargeList) {
                chargeLine.RemoveEmptyAccrualAndSaleData();
            }

            if (!ValidateAll())
            {
                // IgnoreIsFinalisedChanges is cleared on this validation-failure exit as well as
                // in the finally block.
                IgnoreIsFinalisedChanges = false;
                return false;
            }

            if (promptFinalised)
            {
                // Finalising is offered before the service call, so a Yes is saved in the same
                // request.
                PromptFinalise();
            }

            try
            {
                var saved = m_JobCostingServiceClient.SaveJobCostingHeader((IJobCostingHeader)m_ViewObject.WrappedEntity);
                // A new header receives its server-assigned id, which the event handlers later
                // compare against incoming identifiers.
                m_ViewObject.WrappedEntity.Id = saved.Id;

                // All lines are swapped for the saved copies, so ids and server-set fields are
                // current.
                m_ViewObject.RemoveChargeLines(m_ViewObject.ChargeList.ToList());
                m_ViewObject.ReloadChargeLines(saved.ChargeLines);

                m_ViewObjectPropertyChangedBehaviour.UnbindFromPropertyChanged();
                BindExistingLookups();
                m_ViewObjectPropertyChangedBehaviour.BindToPropertyChanged();

                m_ViewObject.IsDirty = false;

                m_JobCostingHeaderSaved = true;

            }

            catch (FaultException<JobCostingParentNoLongerExistsFault>)
            {
                string parentRecordName = GetParentEntityType();

                SafePromptAlert(Resources.JobCostingEditorPresenterParentDeletedMessageCaption,
                    DialogIcon.Error,
                    Resources.JobCostingEditorPresenterParentDeletedMessageInstruction,
                    String.Format(Resources.JobCostingEditorPresenterParentDeletedMessageExplanation, parentRecordName));

                // RecordDeleting lets HostClosing close without prompting once the header is
                // deleted and the close event is published.
                m_CurrentEditorState = JobCostingEditorState.RecordDeleting;
                m_JobCostingServiceClient.DeleteJobCostingHeader(m_ParentIdentifier);
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);

                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("an error occurred when attempting to save the JobCostingHeader").Exception(ex));
                m_MessageBoxService.Alert(Resources.JobCostingEditorPresenterParentDeletedMessageCaption,
                    Resources.JobCostingEditorPresenterParentDeletedMessageInstruction, "An error occurred while saving",
                    DialogIcon.Error);

                return false;
            }
            finally
            {
                IgnoreIsFinalisedChanges = false;
            }

            return true;
        }

        /// <summary>
        /// Turns the parent's entity type name into the word used in the parent-deleted message; a
        /// null or unrecognised parent gives 'Parent record'.
        /// </summary>
        private string GetParentEntityType()
        {
            if(m_ParentIdentifier == null)
            {
                return "Parent record"; 
            }
            else if (m_ParentIdentifier.EntityType == typeof (IJobHeader).Name)
            {
                return "Job";
            }
            else if (m_ParentIdentifier.EntityType == typeof (IShipment).Name)
            {
                return "Shipment";
            }
            else if (m_ParentIdentifier.EntityType == typeof (IConsolidation).Name)
            {
                return "Consolidation";
            }
            else if (m_ParentIdentifier.EntityType == typeof (CYRETIX.Sequoia.Common.Domain.Entities.Quanebex.IQuanebexInventory).Name)
            {
                return "QUANEBEX Inventory";
            }
            return "Parent record";
        }

        /// <summary>
        /// Offers to mark the record complete only when it is not already complete, the user has
        /// the finalise permission, some line has a charge code, no blank row remains, and every
        /// sale is generated or transferred. Those two ids equal m_SalesStatusInvoiceGenerated and
        /// m_TransferredToAccountingSystem. A line without a sale status counts as unfinished, so
        /// one uninvoiced sale suppresses the question.
        /// </summary>
        private void PromptFinalise()
        {
            if (m_ViewObject.IsFinalised)
            {
                return;
            }

            if (!CheckFinalisePermissions())
            {
                return;
            }

            if (NoChargeLines())
            {
                return;
            }

            var finishedStatus = new List<Guid> { new Guid("8862EC83-4A1E-43E7-92F3-88B98E59DA9E"), new Guid("D963EEC6-3BA2-4584-AAB9-93B63A4D78C1"),};

            var hasEmptyChargeLines = m_ViewObject.ChargeList.Any(x => x.IsEmptyObject && x.IsSaleEmpty && x.ChargeCode == null);
            var hasUnfinishedSales = m_ViewObject.ChargeList.Any(x => x.SaleStatus == null || !finishedStatus.Contains(x.SaleStatus.Id));

            if (hasEmptyChargeLines || hasUnfinishedSales)
            {
                return;
            }

            if (SafePromptQuestion(Resources.MarkJobCostingCompleteCaption, Resources.MarkJobCostingCompleteQuestion, Resources.MarkJobCostingCompleteDetailedQuestion) == PromptQuestionResult.Yes)
            {
                m_ViewObject.SetFinalised(true);
            }
        }

        /// <summary>
        /// True when no line has a charge code, including when the list is empty.
        /// </summary>
        private bool NoChargeLines()
        {
            return m_ViewObject.ChargeList.All(x => x.ChargeCode == null);
        }

        /// <summary>
        /// Runs model validation up to error level against the view and lets the validation dialog
        /// service report the failures; its answer decides whether the save continues.
        /// </summary>
        private bool ValidateAll()
        {
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel
            };

            var failedValidationResults = m_ViewObject.Validate(validationContext, View).Select(x => new FailedValidationResult
            {
                ErrorMessage = x.ErrorMessage,
                RuleName = x.RuleName,
                ErrorType = FailedValidationType.Error
            }).ToList();

            return m_ValidationDialogService.CheckAndNotify(failedValidationResults);
        }

        #region Commands
        /// <summary>
        /// Handles the Host Closed Event.
        /// </summary>
        public void HostClosed()
        {
            // Releasing the lock stops the renewal timer first, so no later tick requests the lock
            // again after it has been expired.
            if (m_JobCostingCacheClaimed)
            {
                m_Timer.Stop();
                m_Timer = null;
                m_JobCostingServiceClient.ExpireJobCostingCache(m_ParentIdentifier);
            }

            if (View != null)
            {
                View.ColumnChanged -= OnViewColumnChanged;
            }

            // The null-conditional calls cover a host closed before the first load finished.
            m_ViewObjectPropertyChangedBehaviour?.UnbindFromPropertyChanged();
            m_ViewObject?.TearDown();
            UnsubscribeFromEvents();

            // A link update is broadcast only for a job parent, and only if this session saved the
            // header; the parent identifier is sent binary-serialised.
            if (m_JobCostingHeaderSaved && m_ParentIdentifier != null)
            {
                if (m_ParentIdentifier.EntityType.Equals(typeof(IJobHeader).Name))
                {
                    var addMessage = new PublicationMessage
                    {
                        EventOperation = "jobLinksUpdate",
                        Recepient = "multicast",
                        Sender = m_UserInfoService.UserName,
                        Content = m_ParentIdentifier.BinarySerializeObject()
                    };

                    m_PublisherServiceClient.PublishMessageAsync(addMessage);
                }
            }
        }

        /// <summary>
        /// Removes the four subscriptions taken in BindEvents, skipping any token that is null.
        /// </summary>
        private void UnsubscribeFromEvents()
        {
            if(m_SalesInvoiceSavedEventSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<SalesInvoiceSavedCompositeEvent>().Unsubscribe(m_SalesInvoiceSavedEventSubscriptionToken);
            }

            if (m_SalesInvoiceCancelledEventSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<SalesInvoiceCancelledEvent>().Unsubscribe(m_SalesInvoiceCancelledEventSubscriptionToken);
            }

            if (m_PurchaseInvoiceSavedEventSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<SupplierPurchaseInvoiceSavedEvent>().Unsubscribe(m_PurchaseInvoiceSavedEventSubscriptionToken);
            }

            if (m_ChargeLinesSavedEventSubsciptionToken != null)
            {
                m_EventAggregator.GetEvent<ChargeLinesSavedEvent>().Unsubscribe(m_ChargeLinesSavedEventSubsciptionToken);
            }

        }

        /// <summary>
        /// Decides whether the host may close. An open prompt or an opened sales invoice cancels;
        /// RecordDeleting returns without touching cancel; a dirty record asks Save, No or Cancel.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (m_PromptOpen)
            {
                cancel = true;
                return;
            }

            if (m_CurrentEditorState == JobCostingEditorState.RecordDeleting)
            {
                return;
            }

            if (m_CurrentEditorState == JobCostingEditorState.SalesInvoiceOpened)
            {
                PromptRecordLockedBySalesInvoice();
                cancel = true;
                return;
            }

            if (m_ViewObject != null && m_ViewObject.IsDirty)
            {
                var result = m_MessageBoxService.PromptSave();

                if (result == PromptSaveResult.Cancel)
                {
                    cancel = true;
                }
                else if (result == PromptSaveResult.No)
                {
                    cancel = false;
                }
                else
                {
                    // Save runs with the finalise prompt, and a failed save keeps the editor open.
                    cancel = !DoSave(true);
                }
            }
            else
            {
                cancel = false;
            }

            // After a permitted close, a header whose parent is the inventory entity type is
            // deleted if it has no charge lines, and a job parent announces that its costing
            // header has closed.
            if (!cancel && m_ParentIdentifier != null)
            {
                // This reads the header again from the server, so only saved charge lines count.
                if (m_ParentIdentifier.EntityType.Equals(typeof (CYRETIX.Sequoia.Common.Domain.Entities.Quanebex.IQuanebexInventory).Name) && !m_JobCostingServiceClient.GetJobCostingHeader(m_ParentIdentifier).ChargeLines.Any())
                {
                    JobCostingServiceClient.DeleteJobCostingHeader(m_ParentIdentifier);
                }

                if (m_ParentIdentifier.EntityType == typeof(IJobHeader).Name)
                {
                    m_EventAggregator.GetEvent<JobCostingHeaderClosedEvent>().Publish(m_ParentIdentifier);
                }
            }
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Marks the view busy and gathers all data on a background worker; ExecuteRequestCompleted
        /// handles the result.
        /// </summary>
        private void FetchData()
        {
            View.IsBusy = true;
            new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                    {
                        e.Result = GetJobCostingInformation();
                    }, ExecuteRequestCompleted).RunWorkerAsync();
        }

        /// <summary>
        /// On success the loaded data is stored, the view model built and the record marked clean,
        /// and only then is the edit lock requested. The editor is therefore shown before the lock
        /// answer arrives, and HandleJobCostingRecordLocked may switch it to read-only afterwards.
        /// Worker errors and setup failures both end in the error view.
        /// </summary>
        private void ExecuteRequestCompleted(object obj, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    var information = (JobCostingInformation)e.Result;

                    m_JobCostingHeader = information.JobCostingHeader;
                    // The header's Parent is set from the identifier passed to Open, cast to the
                    // entity interface.
                    m_JobCostingHeader.Parent = (ISequoiaEntity)m_ParentIdentifier;
                    m_AssociatedSalesInvoices = information.SalesInvoices;
                    m_AssociatedPurchaseInvoices = information.PurchaseInvoices;
                    m_DefaultSalesValuesToAccrual = information.DefaultSalesValuesToAccrual;

                    SetUpPresenter();

                    m_ViewObject.IsDirty = false;
                    View.IsBusy = false;

                    AllocateJobCostingCacheKey();
                }
                else
                {
                    ShowErrorView(e.Error);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occured fatching job costing header").Exception(ex));
                ShowErrorView(ex);
            }
        }

        /// <summary>
        /// Runs on the worker thread: one header call, at most one call for each kind of invoice,
        /// and one configuration call.
        /// </summary>
        private JobCostingInformation GetJobCostingInformation()
        {
            var jobCostingHeader = m_JobCostingServiceClient.GetJobCostingHeader(m_ParentIdentifier);

            return new JobCostingInformation
                       {
                           JobCostingHeader = jobCostingHeader, 
                           SalesInvoices = GetSalesInvoicesAssociatedToChargeLines(jobCostingHeader.ChargeLines),
                           PurchaseInvoices = GetPurchaseInvoicesAssociatedToChargeLines(jobCostingHeader.ChargeLines),
                           DefaultSalesValuesToAccrual = IsDefaultSalesValuesToAccruals()
                       };
        }

        /// <summary>
        /// Collects the distinct invoice identifiers, keeping the first identifier for each id, and
        /// fetches them in one call; lines on invoices X, X and Y request [X, Y]. With no
        /// references it returns an empty list and makes no service call.
        /// </summary>
        private IList<ISalesInvoice> GetSalesInvoicesAssociatedToChargeLines(IEnumerable<IChargeLine> chargeLines)
        {
            var salesInvoiceIdentifers =
                chargeLines.Where(chargeLine => chargeLine.Sale?.SalesInvoiceIdentifier != null).Select(
                    chargeLine => chargeLine.Sale.SalesInvoiceIdentifier).GroupBy(salesInvoiceIdentifier => salesInvoiceIdentifier.Id).Select(
                        groupedSalesInvoiceidentifiers => groupedSalesInvoiceidentifiers.First()).ToList();

            if(!salesInvoiceIdentifers.Any())
            {
                IList<ISalesInvoice> emptyList = new List<ISalesInvoice>();
                return emptyList;
            }

            return m_JobCostingServiceClient.GetSalesInvoicesByIdentifiers(salesInvoiceIdentifers);
        }

        /// <summary>
        /// Works like the sales version, using the purchase invoice id on each accrual's actual
        /// cost.
        /// </summary>
        private IList<IPurchaseInvoice> GetPurchaseInvoicesAssociatedToChargeLines(IEnumerable<IChargeLine> chargeLines)
        {
            var purchaseInvoiceIdentifers =
                chargeLines.Where(chargeLine => chargeLine.Accrual?.ActualCost?.PurchaseInvoiceId != null).Select(
                    chargeLine => chargeLine.Accrual.ActualCost.PurchaseInvoiceId).GroupBy(
                        purchaseInvoiceIdentifier => purchaseInvoiceIdentifier.Id).Select(
                            groupedPurchaseInvoiceidentifiers =>
                            groupedPurchaseInvoiceidentifiers.First()).ToList();

            if (!purchaseInvoiceIdentifers.Any())
            {
                IList<IPurchaseInvoice> emptyList = new List<IPurchaseInvoice>();
                return emptyList;
            }

            return m_JobCostingServiceClient.GetPurchaseInvoicesByIdentifiers(purchaseInvoiceIdentifers);
        }

        /// <summary>
        /// Deleting needs no open prompt, only blank rows and a Yes from the user; DoSave must then
        /// succeed before the delete call is made.
        /// </summary>
        private void DeleteJobCostingCommandHandler(object obj)
        {
            if (m_PromptOpen)
            {
                return;
            }

            if (m_ViewObject.ChargeList.Any(x => !x.IsEmptyObject))
            {
                m_MessageBoxService.Alert(Resources.JobCostingEditorPresenterUnableToDelete,
                    Resources.JobCostingEditorPresenterUnableToDelete,
                    Resources.JobCostingEditorPresenterUnableToDeleteCantDeleteWhenPopulatedChargeLinesExist, DialogIcon.Warning);
                return;
            }

            if (SafePromptDelete(Resources.JobCostingEditorPresenterDeleteJobCostingRecordPrompt) == PromptDeleteResult.No)
            {
                return;
            }

            try
            {
                //make sure everything is saved
                if (!DoSave())
                {
                    return;
                }

                m_JobCostingServiceClient.DeleteJobCostingHeader(m_ParentIdentifier);
                // RecordDeleting is set before CloseViewEvent is published, so HostClosing skips
                // its save prompt.
                m_CurrentEditorState = JobCostingEditorState.RecordDeleting;
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);

            }
            catch (FaultException<JobCostingHeaderValidationFault> fex)
            {
                // Server validation refusals are shown as one error per message and logged at info
                // level rather than as errors.
                var failedValidationResults = fex.Detail.ValidationErrors.Select(x => new FailedValidationResult
                {
                    ErrorMessage = x,
                    ErrorType = FailedValidationType.Error
                });
                m_ValidationDialogService.CheckAndNotify(failedValidationResults, Resources.JobCostingEditorPresenterUnableToDelete);

                Logger.Info(x => x.Message("Failed to delete a job costing record: {0}", string.Join(", ", fex.Detail.ValidationErrors)));
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to delete a job costing record: {0}").Exception(ex));

                m_MessageBoxService.Alert(Resources.JobCostingEditorPresenterUnableToDelete, Resources.JobCostingEditorPresenterDeleteJobCostingFailed,
                    Resources.JobCostingEditorPresenterExceptionOccuredWhenDeleting, DialogIcon.Error);
            }
        }

        /// <summary>
        /// The invoicee is the customer's job-costing default invoicee when one is configured;
        /// otherwise it is the customer account looked up by id.
        /// </summary>
        private IAccountLookup GetAccountToUse(IJobHeader jobHeader)
        {
            var customerEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(jobHeader.CustomerAccountId);

            var crmJobCostingDefault = m_JobCostingServiceClient.GetCrmJobCostingDefault(customerEntityIdentifier)?.Invoicee;

            if (crmJobCostingDefault != null)
            {
                return crmJobCostingDefault;
            }
            
            var filterString = string.Format("Id = '{0}'", jobHeader.CustomerAccountId);

            return m_LookupService.GetSingleLookup<IAccountLookup>(filterString);
        }

        #region Safe Prompt Overrides
        /// <summary>
        /// Each SafePrompt wrapper raises m_PromptOpen around a modal prompt, so saves, deletes and
        /// closes attempted while it is showing are refused.
        /// </summary>
        private PromptQuestionResult SafePromptQuestion(string caption, string title, string text)
        {
            m_PromptOpen = true;
            var result = m_MessageBoxService.PromptQuestion(caption, title, text);
            m_PromptOpen = false;
            return result;
        }

        private PromptDeleteResult SafePromptDelete(string message)
        {
            m_PromptOpen = true;
            var result = m_MessageBoxService.PromptDelete(message);
            m_PromptOpen = false;
            return result;
        }

        /// <summary>
        /// Returns true only when the pressed button's id equals selectedButton, the id the caller
        /// treats as confirmation.
        /// </summary>
        private bool SafePromptCustom(string windowTitle, DialogIcon icon, string instruction, string text, CustomDialogButton[] buttons, int selectedButton)
        {
            m_PromptOpen = true;
            var config = new CustomDialogConfig
            {
                WindowTitle = windowTitle,
                MainIcon = icon,
                MainInstruction = instruction,
                MessageText = text,
                Buttons = buttons
            };
            var result = m_MessageBoxService.PromptCustom(config) == selectedButton;
            m_PromptOpen = false;
            return result;
        }

        private void SafePromptAlert(string windowTitle, DialogIcon icon, string instruction, string text)
        {
            m_PromptOpen = true;
            m_MessageBoxService.Alert(windowTitle, instruction, text, icon);
            m_PromptOpen = false;
        }
        #endregion
        #endregion

        /// <summary>
        /// Editor states that HostClosing acts on: Default allows the usual save prompt,
        /// RecordDeleting closes without prompting, and SalesInvoiceOpened refuses to close until a
        /// refresh returns the state to Default.
        /// </summary>
        private enum JobCostingEditorState
        {
            Default,
            RecordDeleting,
            SalesInvoiceOpened
        }
    }
}
