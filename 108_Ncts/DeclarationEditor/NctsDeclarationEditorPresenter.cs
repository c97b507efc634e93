/*
 * Runs the editor screen for one NCTS transit declaration: it loads an existing declaration or
 * builds a new one, binds it to the view, and handles the save, send, delete, print, error-list
 * and lookup commands. An existing declaration goes through OpenEntity, then FetchData, then
 * OnInitialFetchSuccess, then SetupPresenter. A new one is built on a background worker by Create
 * and reaches SetupPresenter from OnRunWorkerCompleted. SetupPresenter attaches the persistence
 * behaviours, builds the three binding sources and the helper managers in SetupView, then starts
 * background validation. All helpers share m_Declaration, the binding sources and one persistence
 * controller, so every edit is saved together through DoSave. Dispose stores the validation panel
 * preferences and releases helpers, binding sources, the controller and the commands, in that
 * order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Data.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.DeleteController;
using CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter;
using CYRETIX.Sequoia.Client.Ncts.DeclarationErrors;
using CYRETIX.Sequoia.Client.Ncts.Printing;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Client.Ncts.RoutingControl;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms.Notification;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Server.Client.NctsService;
using CYRETIX.Sequoia.Server.Client.UserService;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor
{
    /// <summary>
    /// Presenter for the declaration editor view. An instance serves a single editing session: it
    /// is disposed when the host window closes, through HostClosed.
    /// </summary>
    public class NctsDeclarationEditorPresenter : BaseAsynchronousDataViewPresenter,
                                                  INctsDeclarationEditorPresenter
    {
        /// <summary>
        /// Button ids for the custom confirm dialog in PromptUserToConfirmSend. The dialog's result
        /// is compared with SendButtonId, so the two ids must stay distinct.
        /// </summary>
        private const int SendButtonId = 0;
        private const int CancelButtonId = 1;

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUserInfoService m_UserInfoService;
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        protected IUnityContainer Container { get; private set; }
        protected INctsDeclarationEditorView DeclarationView { get; private set; }
        protected IListConverterService ListConverterService { get; private set; }
        protected IValidationDialogService ValidationDialogService { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IAuthorisationService AuthorisationService { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected ISendMessageService SendMessageService { get; private set; }
        protected ISettingsService SettingsService { get; private set; }

        /// <summary>
        /// Marker passed with the main declaration fetch. OnInitialFetchFailure ignores any failure
        /// that carries a different marker, such as the fetches in SetupValidation, which use fresh
        /// Guids.
        /// </summary>
        private readonly Guid m_SyncId = Guid.NewGuid();

        private bool m_Disposed;
        /// <summary>
        /// Set only after a confirmed delete, so that HostClosing does not offer to save a
        /// declaration that has just been deleted.
        /// </summary>
        private bool m_Deleting;
        /// <summary>
        /// The declaration being edited. It is assigned on the background thread in the Create path
        /// or in OnInitialFetchSuccess, read by every command, and set to null in Dispose.
        /// </summary>
        private NctsDeclaration m_Declaration;
        /// <summary>
        /// Three binding sources: main wraps a one-element list of the declaration, header binds
        /// its header, and items binds the header's ordered items. The list and party managers
        /// receive the header and item sources, so they see the same current row as the view.
        /// </summary>
        private BindingSource m_MainBindingSource;
        private BindingSource m_ItemsBindingSource;
        private BindingSource m_HeaderBindingSource;
        /// <summary>
        /// Entity handed to OpenEntity and used by FetchData as the key for the first fetch.
        /// OnInitialFetchSuccess clears it, so any later FetchData refetches using m_Declaration.
        /// </summary>
        private NctsDeclaration m_NctsDeclarationToUseForInitialFetch;
        /// <summary>
        /// Attached to the persistence controller in SetupPresenter. SaveCommandHandler and
        /// DeleteCommandHandler detach it while they run and attach it again afterwards; DoSave
        /// performs its own validation through ValidationDialogService.
        /// </summary>
        private BusinessObjectValidationPersistenceBehaviour<NctsDeclaration> m_ValidationBehaviour;
        private BackgroundEntityValidator m_BackgroundValidator;
        /// <summary>
        /// Worker used only by Create. It is set to null again when the work completes.
        /// </summary>
        private IBackgroundWorker m_BackGroundWorker;
        private readonly IDocumentStoreServiceClient m_DocumentStoreService;
        private readonly INctsServiceClient m_NctsServiceClient;

        /// <summary>
        /// One static logger for the class, used by the send and phase-setting code.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        ///<summary>
        /// Construct a new <see cref="NctsDeclarationEditorPresenter"/>
        ///</summary>
        public NctsDeclarationEditorPresenter(IUnityContainer unityContainer, 
                                              INctsDeclarationEditorView nctsDeclarationEditorView, 
                                              IPersistenceControllerService persistenceControllerService,
                                              IListConverterService listConverterService,
                                              IValidationDialogService validationDialogService,
                                              IMessageBoxService messageBoxService,
                                              IAuthorisationService authorisationService,
                                              IEventAggregator eventAggregator,
                                              ISendMessageService sendMessageService,
                                              ISettingsService settingsService, 
                                              IServiceClientFactory serviceClientFactory,
                                              IDomainEntitiesProvider domainEntitiesProvider,
                                              IUserInfoService userInfoService, 
                                              ISequoiaEntityLookupService sequoiaEntityLookupService) : base(nctsDeclarationEditorView, unityContainer)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
            m_UserInfoService = userInfoService;
            Container = unityContainer;
            DeclarationView = nctsDeclarationEditorView;
            ListConverterService = listConverterService;
            ValidationDialogService = validationDialogService;
            MessageBoxService = messageBoxService;
            AuthorisationService = authorisationService;
            EventAggregator = eventAggregator;
            SendMessageService = sendMessageService;
            SettingsService = settingsService;
            // Each presenter gets its own persistence controller. The list and party managers and
            // all lookup handlers receive this same instance, so SaveChanges in DoSave writes
            // every pending change at once.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            DeclarationView.SetFormCaption(Properties.Resources.NctsDeclarationEditorPresenterDeclarationViewCaption);
            m_DocumentStoreService = serviceClientFactory.GetServiceClient<IDocumentStoreServiceClient>();
            m_NctsServiceClient = serviceClientFactory.GetServiceClient<INctsServiceClient>();
            // CreateCommands resolves the command factory from Container, so it must run after
            // Container is assigned above.
            CreateCommands(); 
        }

        /// <summary>
        /// A finalizer run calls Dispose(false), which only sets the disposed flag. Managed
        /// resources are released only through Dispose().
        /// </summary>
        ~NctsDeclarationEditorPresenter()
        {
            Dispose(false);
        }

        /// <summary>
        /// Entry point for an existing declaration. The view stays busy until SetupView clears
        /// IsBusy; if the fetch fails, OnInitialFetchFailure shows an error panel instead.
        /// </summary>
        public void OpenEntity(NctsDeclaration entityToView)
        {
            m_NctsDeclarationToUseForInitialFetch = entityToView;
            DeclarationView.IsBusy = true;
            FetchData();
        }

        #region IBaseAsynchronousDataViewPresenter Members

        /// <summary>
        /// Shows the error panel in the view. It serves both a failed fetch and a failed background
        /// creation; OnRunWorkerCompleted passes m_SyncId itself, so that path always passes the
        /// marker check.
        /// </summary>
        private void OnInitialFetchFailure(Exception error, Guid marker)
        {
            if (marker != m_SyncId)
                return;

            DeclarationView.ErrorMessage = error.Message;
            // Fixed error code and activity text shown in the error panel for this screen.
            DeclarationView.ErrorCode = "61021";
            DeclarationView.ActivityName = "Fetching Ncts declaration data.";
            DeclarationView.IsError = true;
        }

        /// <summary>
        /// Entry point for a new declaration. The entities are resolved and the declaration is
        /// built on a background worker. The three summaries travel to the worker in a
        /// BackgroundCreationArguments object.
        /// </summary>
        public void Create(BusinessObjectSummary nctsMovementSummary, BusinessObjectSummary nctsProfileSummary, BusinessObjectSummary procedureTypeSummary)
        {
            DeclarationView.IsBusy = true;
            m_BackGroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();
            m_BackGroundWorker.DoWork += OnBackGroundWorkerDoWork;
            m_BackGroundWorker.RunWorkerCompleted += OnRunWorkerCompleted;
            m_BackGroundWorker.RunWorkerAsync(new BackgroundCreationArguments
                                {
                                    NctsMovementSummary = nctsMovementSummary,
                                    NctsProfileSummary = nctsProfileSummary,
                                    ProcedureTypeSummary = procedureTypeSummary
                                });
        }

        /// <summary>
        /// Runs once the worker has finished. An exception thrown in OnBackGroundWorkerDoWork
        /// arrives here as e.Error and goes to the error panel; otherwise the presenter is set up
        /// using whatever m_Declaration the worker left.
        /// </summary>
        private void OnRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            m_BackGroundWorker = null;
            if (e.Error != null)
            {
                OnInitialFetchFailure(e.Error, m_SyncId);
                return;
            }
            SetupPresenter();
        }

        /// <summary>
        /// Worker body. Each summary is turned into an entity of the shared persistence controller
        /// before the declaration is created from them.
        /// </summary>
        private void OnBackGroundWorkerDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var arguments = (BackgroundCreationArguments) e.Argument;

            var nctsMovement = PersistenceController.CreateEntity(
                pm => arguments.NctsMovementSummary.GetBusinessObject(pm) as NctsMovement);

            // The profile is optional: a null summary gives the controller's null entity for
            // NctsProfile instead of a lookup.
            var nctsProfile = arguments.NctsProfileSummary != null
                             ? PersistenceController.CreateEntity(
                                 pm => arguments.NctsProfileSummary.GetBusinessObject(pm) as NctsProfile)
                             : PersistenceController.GetNullEntity<NctsProfile>();

            var procedureType = PersistenceController.CreateEntity(
                pm => arguments.ProcedureTypeSummary.GetBusinessObject(pm) as ProcedureType);

            m_Declaration = NctsDeclaration.CreateDeclaration(nctsMovement, nctsProfile, procedureType);

            // A null declaration object skips adding special mentions. OnRunWorkerCompleted still
            // calls SetupPresenter, and SetupView then skips its consistency messages for it.
            if (m_Declaration.IsBusinessObjectNull())
                return;

            // Special mentions are added from the movement when a declaration is created here, and
            // again when one is loaded in OnInitialFetchSuccess.
            var maintenance = new SpecialMentionMaintenance(m_Declaration, m_ServiceClientFactory, m_DomainEntitiesProvider);
            maintenance.AddSpecialMention(nctsMovement);
        }

        /// <summary>
        /// Takes the first fetched entity as the declaration, so the query must return at least one
        /// row: First() throws on an empty list. Clearing the initial entity makes later FetchData
        /// calls use m_Declaration.
        /// </summary>
        private void OnInitialFetchSuccess(IList entities, Guid marker)
        {
            m_Declaration = entities.Cast<NctsDeclaration>().First();
            m_NctsDeclarationToUseForInitialFetch = null;

            if (m_Declaration.IsBusinessObjectNull())
                return;

            var maintenance = new SpecialMentionMaintenance(m_Declaration, m_ServiceClientFactory, m_DomainEntitiesProvider);
            maintenance.AddSpecialMention(m_Declaration.NctsMovement);

            SetupPresenter();
        }

        /// <summary>
        /// Picks the fetch key. While an initial entity from OpenEntity is pending it is used;
        /// otherwise the current declaration is refetched. With neither set, nothing is fetched.
        /// Results come back through OnInitialFetchSuccess and OnInitialFetchFailure, tagged with
        /// m_SyncId.
        /// </summary>
        public override void FetchData()
        {
            var nctsDeclaration = m_NctsDeclarationToUseForInitialFetch.IsBusinessObjectNull()
                                      ? m_Declaration
                                      : m_NctsDeclarationToUseForInitialFetch;
            if (nctsDeclaration != null)
                PersistenceController.FetchEntitiesAsync<NctsDeclaration>(
                    RdbLibrary.NctsDeclarationQueries.GetFullDeclarationWithSpans(nctsDeclaration), 
                    m_SyncId, 
                    OnInitialFetchSuccess,
                    OnInitialFetchFailure,
                    FensaFen.Persistence.QueryStrategy.DataSourceOnly);
        }

        #endregion

        #region Setup

        /// <summary>
        /// Builds the binding sources first, because the list, party and routing helpers set up
        /// next read them. IsBusy is cleared and the view is told it is ready only after all
        /// helpers exist. The two consistency warnings run only for a real declaration.
        /// </summary>
        private void SetupView()
        {
            // Wrapping the declaration in a one-element list gives the main BindingSource a list
            // with a current item to bind to.
            var mainSource = new List<NctsDeclaration>{ m_Declaration };
            m_MainBindingSource = new BindingSource { DataSource = mainSource };
            m_HeaderBindingSource = new BindingSource{ DataSource = m_Declaration.NctsDeclarationHeader };
            // The items source binds the header's ordered item list directly, with an empty data
            // member.
            m_ItemsBindingSource = new BindingSource(m_Declaration.NctsDeclarationHeader.OrderedDeclarationItems, string.Empty);
            DeclarationView.SetupBindings(m_MainBindingSource, m_HeaderBindingSource, m_ItemsBindingSource);

            SetupLists();
            SetupListConverters();
            SetupParties();
            SetupRoutingList();
            UpdateViewMode();

            DeclarationView.IsBusy = false;
            DeclarationView.OnPresenterReady();
            if (!m_Declaration.IsBusinessObjectNull())
            {
                DisplayInaccurateItemPackageMessage();
                DisplayMismatchedGrossMassMessage();
            }
        }

        /// <summary>
        /// Warns when the header's package total differs from the sum of the item package totals.
        /// No check is made when the header total is empty. Example: a header total of 10 against
        /// items of 4 and 5 sums to 9, so the alert is shown.
        /// </summary>
        private void DisplayInaccurateItemPackageMessage()
        {
            var header = m_Declaration.NctsDeclarationHeader;
            if (header.TotalNumberOfPackages.HasValue)
            {
                var totalNumberOfPackages = header.TotalNumberOfPackages;
                var total = header.NctsDeclarationItems.Sum(x => x.TotalItemPackages);
                if (totalNumberOfPackages != total)
                {
                    MessageBoxService.Alert(Resources.InaccurateItemPackagesCaption, Resources.InaccurateItemPackagesMessage, Resources.InaccurateItemPackagesExplanation);
                }
            }
        }

        /// <summary>
        /// Warns when the item gross masses do not add up to the header gross mass. If the header
        /// total is empty and there is exactly one item, that item's mass stands in as the total,
        /// and an empty mass there ends the check. Any item without a mass raises the alert.
        /// </summary>
        private void DisplayMismatchedGrossMassMessage()
        {
            var header = m_Declaration.NctsDeclarationHeader;
            var total = header.TotalGrossMass;
            if (!total.HasValue && header.NctsDeclarationItems.Count == 1)
            {
                total = header.NctsDeclarationItems.First().GrossMass;
                if (!total.HasValue)
                    return;
            }

            if (header.NctsDeclarationItems.Any(x => !x.GrossMass.HasValue))
            {
                MessageBoxService.Alert(Resources.MismatchedGrossMassCaption, Resources.MismatchedGrossMassMessage, Resources.MismatchedGrossMassExplanation);
                return;
            }

            // Masses are summed as decimal and then compared with a tolerance of 0.0009. Example:
            // a total of 12.5 against items of 5.2 and 7.3 passes; a total of 12.5 against 12.49
            // differs by 0.01 and raises the alert.
            var sum = (double)header.NctsDeclarationItems.Aggregate(decimal.Zero, (current, item) => current + (decimal)(item.GrossMass ?? 0));
            if (Math.Abs((total ?? 0) - sum) > 0.0009)
                MessageBoxService.Alert(Resources.MismatchedGrossMassCaption, Resources.MismatchedGrossMassMessage, Resources.MismatchedGrossMassExplanation);

        }

        /// <summary>
        /// The routing controller is given the header currently in the header binding source, so
        /// m_HeaderBindingSource must be set before this runs. Its view is then placed in the
        /// routing panel.
        /// </summary>
        private void SetupRoutingList()
        {
            RoutingController = Container.Resolve<RoutingController>();
            RoutingController.SetupController((NctsDeclarationHeader)m_HeaderBindingSource.Current);

            DeclarationView.SetRoutingPanelControl(RoutingController.View);
        }

        /// <summary>
        /// The list manager works on the same view, controller and binding sources as the
        /// presenter. Its BeforeSave hook runs during DoSave.
        /// </summary>
        private void SetupLists()
        {
            ListManagement = Container.Resolve<NctsDeclarationListsManager>();
            ListManagement.Setup(DeclarationView, PersistenceController, m_HeaderBindingSource, m_ItemsBindingSource);
        }

        /// <summary>
        /// The party manager is wired the same way as the list manager, sharing the header and item
        /// sources.
        /// </summary>
        private void SetupParties()
        {
            PartyManagement = Container.Resolve<NctsDeclarationPartiesManager>();
            PartyManagement.Setup(DeclarationView, PersistenceController, m_HeaderBindingSource, m_ItemsBindingSource);
        }

        /// <summary>
        /// Attaches named list converters to property paths for the drop-down lists. The
        /// transport-mode converter serves both the border and the inland mode. The
        /// declaration-type converter serves both the declaration and its items. The
        /// method-of-payment converter serves both the items and the security section, which binds
        /// the header's MethodOfPayment.
        /// </summary>
        private void SetupListConverters()
        {
            var declarationDescriptor = EntityPropertyDescriptors.NctsDeclaration;
            var headerDescriptor = EntityPropertyDescriptors.NctsDeclarationHeader;
            var itemDescriptor = EntityPropertyDescriptors.NctsDeclarationItem;
            DeclarationView.ApplyDeclarationListBuilder(ListConverterService.GetBuilder(PersistenceController, declarationDescriptor.NctsDeclarationType.PropertyPath, "listConverterService://ncts/declarationType"));
            DeclarationView.ApplyHeaderListBuilder(ListConverterService.GetBuilder(PersistenceController, headerDescriptor.ProcedureType.PropertyPath, "listConverterService://ncts/procedureType"));
            DeclarationView.ApplyHeaderListBuilder(ListConverterService.GetBuilder(PersistenceController, headerDescriptor.BorderTransportMode.PropertyPath, "listConverterService://ncts/transportMode"));
            DeclarationView.ApplyHeaderListBuilder(ListConverterService.GetBuilder(PersistenceController, headerDescriptor.InlandTransportMode.PropertyPath, "listConverterService://ncts/transportMode"));
            DeclarationView.ApplyItemListBuilder(ListConverterService.GetBuilder(PersistenceController, itemDescriptor.NctsDeclarationType.PropertyPath, "listConverterService://ncts/declarationType"));
            DeclarationView.ApplyItemListBuilder(ListConverterService.GetBuilder(PersistenceController, itemDescriptor.MethodOfPayment.PropertyPath, ListConverterNames.NctsMethodOfPayment));
            DeclarationView.ApplySecurityListBuilder(ListConverterService.GetBuilder(PersistenceController, headerDescriptor.MethodOfPayment.PropertyPath, ListConverterNames.NctsMethodOfPayment));
        }

        #endregion

        #region IModualFormPresenter Members

        /// <summary>
        /// Setting cancel to true keeps the window open. After a delete the save prompt is skipped
        /// and the window closes.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if(!m_Deleting)
                cancel = CheckForChanges(); 
        }

        /// <summary>
        /// Returns true when closing must stop. The user cancels the prompt, or chooses Yes without
        /// save rights, or chooses Yes and the save fails. Choosing No, any other prompt result, or
        /// having no changes lets the window close.
        /// </summary>
        private bool CheckForChanges()
        {
            if (PersistenceController.HasChanges)
            {
                switch (MessageBoxService.PromptSave())
                {
                    case PromptSaveResult.Cancel:
                        return true;

                    case PromptSaveResult.Yes:
                        // Is the user allowed to save?
                        if (!AuthorisationService.IsAuthorised(SaveCommand.ActionUri, m_Declaration)) return true;

                        return !DoSave();

                    case PromptSaveResult.No:
                        return false;
                }
            }

            return false;
        }

        /// <summary>
        /// The host calls this after the window has closed; all cleanup is done in Dispose.
        /// </summary>
        public void HostClosed()
        {
            Dispose();
        }

        #endregion

        #region Event Subscribers

        /// <summary>
        /// The view receives the presenter before any bindings exist. Behaviours are attached
        /// before the view setup. SetupValidation runs last, because its change handler resets
        /// binding sources that SetupView creates.
        /// </summary>
        private void SetupPresenter()
        {
            DeclarationView.SetPresenter(this);
            
            m_ValidationBehaviour = new BusinessObjectValidationPersistenceBehaviour<NctsDeclaration>();

            PersistenceController.Behaviours.Attach(m_ValidationBehaviour);
            PersistenceController.Behaviours.Attach(new CallBeforeSavePersistenceBehaviour());
            SetupView();
            SetupValidation();
        }

        /// <summary>
        /// Binds a background validator for the declaration to the view's notification panel. It
        /// then subscribes to declaration changes and restores the panel's message filter (default
        /// All) and its size from the settings that Dispose saves.
        /// </summary>
        private void SetupValidation()
        {
            m_BackgroundValidator = new BackgroundEntityValidator(m_Declaration);
            new BackgroundEntityValidatorBinder(m_BackgroundValidator, DeclarationView.ValidationNotification);

            m_Declaration.BusinessObjectModified += OnDeclarationChanged;

            DeclarationView.ValidationNotification.IntialiseToolbar(SettingsService.GetValueWithDefault("settings://lastNctsDeclarationMessageFilter", MessageFilter.All));
            DeclarationView.ValidationNotification.Size = SettingsService.GetValue<Size>("settings://lastNctsDeclarationMessageWindowSize");

            // Do dummy fetches because seems DevForce does not call callback when parent object not in local cache
            PersistenceController.FetchEntitiesAsync<CountryGroup>(new RdbQuery(typeof (CountryGroup)), Guid.NewGuid(), DummySuccessCallback, DummyFailCallback);
            // These fetches use fresh Guids and empty callbacks; their results and failures are
            // deliberately ignored.
            PersistenceController.FetchEntitiesAsync<CountryGroupMembership>(new RdbQuery(typeof (CountryGroupMembership)), Guid.NewGuid(), DummySuccessCallback, DummyFailCallback);
        }

        /// <summary>
        /// Empty on purpose: failures of the loading-only fetches in SetupValidation are ignored.
        /// </summary>
        private void DummyFailCallback(Exception error, Guid marker)
        {
            
        }

        /// <summary>
        /// Empty on purpose: the rows are not used here.
        /// </summary>
        private void DummySuccessCallback(IList entities, Guid marker)
        {
            
        }

        /// <summary>
        /// Keeps an item's package rows and its total package count in step, in both directions. It
        /// then resets all three binding sources so the view shows values changed outside the bound
        /// controls.
        /// </summary>
        private void OnDeclarationChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "NumberOfPackages":
                    UpdatePackagesGrid();
                    break;

                case "TotalItemPackages":
                    UpdateItemSummaryGridNumberOfPackages();
                    break;
            }

            m_MainBindingSource.ResetBindings(false);
            m_HeaderBindingSource.ResetBindings(false);
            m_ItemsBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Writes the sum of the current item's non-empty package counts into its
        /// TotalItemPackages. The handler is unsubscribed around the write so the resulting
        /// TotalItemPackages change does not run UpdateItemSummaryGridNumberOfPackages in return.
        /// Example: packages of 3, empty and 4 give a total of 7.
        /// </summary>
        private void UpdatePackagesGrid()
        {
            var item = GetItemFromBindingSource();

            if (item.IsBusinessObjectNull())
                return;

            var x = item.NctsPackages.Where(i => i.NumberOfPackages != null).Sum(y => y.NumberOfPackages);

            m_Declaration.BusinessObjectModified -= OnDeclarationChanged;

            item.TotalItemPackages = x;

            m_Declaration.BusinessObjectModified += OnDeclarationChanged;
        }

        /// <summary>
        /// Pushes a total typed on the item back into its package rows. With no rows, a package
        /// holding the total is added. With several rows the total cannot be split, so the user is
        /// alerted and the total is recalculated from the rows. With one row, its count is
        /// overwritten when it differs.
        /// </summary>
        private void UpdateItemSummaryGridNumberOfPackages()
        {
            var item = GetItemFromBindingSource();

            if (item.IsBusinessObjectNull())
                return;

            var totalItemPackages = item.TotalItemPackages;

            if(!item.NctsPackages.Any())
            {
                // Adding a package changes a package count, not TotalItemPackages, so this write
                // does not lead back into this handler.
                item.AddPackage().NumberOfPackages = totalItemPackages;
            }

            else if(item.NctsPackages.Count > 1)
            {
                MessageBoxService.Alert(
                    Resources.NctsDeclarationEditorPresenterUpdateItemPackagesManuallyCaption,
                    Resources.NctsDeclarationEditorPresenterUpdateItemPackagesManuallyMessage, 
                    string.Format(Resources.NctsDeclarationEditorPresenterUpdateItemPackagesManuallyDetail, item.ItemNumber));

                m_Declaration.BusinessObjectModified -= OnDeclarationChanged;

                // Recalculate based on packages entered
                var x = item.NctsPackages.Where(i => i.NumberOfPackages != null).Sum(y => y.NumberOfPackages);
                // Example: rows of 3 and 4 with a typed total of 10 give the alert, and the total
                // goes back to 7.
                item.TotalItemPackages = x;

                m_Declaration.BusinessObjectModified += OnDeclarationChanged;
            }

            else
            {
                var activePackage = item.NctsPackages.Where(i => i.NumberOfPackages != null).Sum(y => y.NumberOfPackages);

                // Has there been a change?
                if (activePackage == totalItemPackages)
                    return;

                m_Declaration.BusinessObjectModified -= OnDeclarationChanged;

                // Example: a single row of 5 with a typed total of 8 becomes 8. The handler is
                // unsubscribed so that this NumberOfPackages change does not start
                // UpdatePackagesGrid.
                item.NctsPackages[0].NumberOfPackages = totalItemPackages;

                m_Declaration.BusinessObjectModified += OnDeclarationChanged;
            }
        }

        /// <summary>
        /// Returns the item selected in the grid, or null. Current may be an item directly;
        /// otherwise the data source is treated as a nested BindingSource and its current row is
        /// used.
        /// </summary>
        private NctsDeclarationItem GetItemFromBindingSource()
        {
            if (m_ItemsBindingSource.DataSource == null)
                return null;

            if (m_ItemsBindingSource.Current is NctsDeclarationItem)
                return m_ItemsBindingSource.Current as NctsDeclarationItem;

            return ((BindingSource)m_ItemsBindingSource.DataSource).Current == null ? null : ((BindingSource)m_ItemsBindingSource.DataSource).Current as NctsDeclarationItem;
        }

        /// <summary>
        /// Creates the view's commands. Save, send and delete carry action URIs; CheckForChanges
        /// passes SaveCommand's URI to the authorisation check. Most lookup commands take the typed
        /// text wrapped in EventArgs&lt;string&gt;; the authorised consignee lookup takes a plain
        /// string.
        /// </summary>
        private void CreateCommands()
        {
            var delegateCommandFactory = Container.Resolve<IDelegateCommandFactory>();

            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler, "action://ncts/declaration/save");
            SendCommand = delegateCommandFactory.CreateDelegateCommand<object>(SendCommandHandler, "action://ncts/declaration/send");
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, "action://ncts/declaration/delete");
            ErrorsCommand = delegateCommandFactory.CreateDelegateCommand<object>(ErrorsCommandHandler);
            PrintCommand = delegateCommandFactory.CreateDelegateCommand<object>(PrintCommandHandler);
            LookupHeaderDispatchCountryCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupHeaderDispatchCountryCommandHandler);
            LookupHeaderDestinationCountryCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupHeaderDestinationCountryCommandHandler);
            LookupDepartureTransportCountryCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupDepartureTransportCountryCommandHandler);
            LookupBorderTransportCountryCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupBorderTransportCountryCommandHandler);
            LookupDepartureOfficeCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupDepartureOfficeCommandHandler);
            LookupDestinationOfficeCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupDestinationOfficeCommandHandler);
            LookupCommodityCodeCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupCommodityCodeCommandHandler);
            LookupItemDispatchCountryCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupItemDispatchCountryCommandHandler);
            LookupItemDestinationCountryCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupItemDestinationCountryCommandHandler);
            LookupSecurityInfoAuthorisedConsigneeCommand = delegateCommandFactory.CreateDelegateCommand<string>(LookupSecurityInfoAuthorisedConsigneeCommandHandler);
        }

        /// <summary>
        /// Item lookups act on the selected item and do nothing when none is selected. The item
        /// grid is rebound only when the user picks a value.
        /// </summary>
        private void LookupItemDestinationCountryCommandHandler(EventArgs<string> e)
        {
            var item = Container.Resolve<GetRecordFromBindingSource>().GetItem(m_ItemsBindingSource);
            if(item.IsBusinessObjectNull())
                return;

            if (Container.Resolve<DeclarationLookupManager>().LookupItemDestinationCountry(item, e.Data, PersistenceController) == LookupResult.UserChosenValue)
                m_ItemsBindingSource.ResetBindings(false);
        }

        private void LookupItemDispatchCountryCommandHandler(EventArgs<string> e)
        {
            var item = Container.Resolve<GetRecordFromBindingSource>().GetItem(m_ItemsBindingSource);
            if (item.IsBusinessObjectNull())
                return;

            if (Container.Resolve<DeclarationLookupManager>().LookupItemDispatchCountry(item, e.Data, PersistenceController) == LookupResult.UserChosenValue)
                m_ItemsBindingSource.ResetBindings(false);
        }

        private void LookupCommodityCodeCommandHandler(EventArgs<string> e)
        {
            var item = Container.Resolve<GetRecordFromBindingSource>().GetItem(m_ItemsBindingSource);
            if (item.IsBusinessObjectNull())
                return;

            // A null argument is treated as empty text for this lookup. The other handlers read
            // e.Data without this guard.
            var commodityCode = e == null ? String.Empty : e.Data;

            if (Container.Resolve<DeclarationLookupManager>().LookupCommodityCode(item, commodityCode, PersistenceController) == LookupResult.UserChosenValue)
                m_ItemsBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Header lookups act on the declaration header and rebind the header source only when the
        /// user picks a value. The next five handlers follow the same pattern.
        /// </summary>
        private void LookupDestinationOfficeCommandHandler(EventArgs<string> e)
        {
            if (Container.Resolve<DeclarationLookupManager>().LookupDestinationOffice(m_Declaration.NctsDeclarationHeader, e.Data, PersistenceController) == LookupResult.UserChosenValue)
                m_HeaderBindingSource.ResetBindings(false);
        }

        private void LookupDepartureOfficeCommandHandler(EventArgs<string> e)
        {
            if (Container.Resolve<DeclarationLookupManager>().LookupDepartureOffice(m_Declaration.NctsDeclarationHeader, e.Data, PersistenceController) == LookupResult.UserChosenValue)
                m_HeaderBindingSource.ResetBindings(false);
        }

        private void LookupBorderTransportCountryCommandHandler(EventArgs<string> e)
        {
            if (Container.Resolve<DeclarationLookupManager>().LookupBorderTransportCountry(m_Declaration.NctsDeclarationHeader, e.Data, PersistenceController) == LookupResult.UserChosenValue)
                m_HeaderBindingSource.ResetBindings(false);
        }

        private void LookupDepartureTransportCountryCommandHandler(EventArgs<string> e)
        {
            if (Container.Resolve<DeclarationLookupManager>().LookupDepartureTransportCountry(m_Declaration.NctsDeclarationHeader, e.Data, PersistenceController) == LookupResult.UserChosenValue)
                m_HeaderBindingSource.ResetBindings(false);
        }

        private void LookupHeaderDestinationCountryCommandHandler(EventArgs<string> e)
        {
            if (Container.Resolve<DeclarationLookupManager>().LookupHeaderDestinationCountry(m_Declaration.NctsDeclarationHeader, e.Data, PersistenceController) == LookupResult.UserChosenValue)
                m_HeaderBindingSource.ResetBindings(false);
        }

        private void LookupHeaderDispatchCountryCommandHandler(EventArgs<string> e)
        {
            if (Container.Resolve<DeclarationLookupManager>().LookupHeaderDispatchCountry(m_Declaration.NctsDeclarationHeader, e.Data, PersistenceController) == LookupResult.UserChosenValue)
                m_HeaderBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Same pattern as the header lookups, but receives the typed text as a plain string.
        /// </summary>
        private void LookupSecurityInfoAuthorisedConsigneeCommandHandler(string e)
        {
            if (Container.Resolve<DeclarationLookupManager>().LookupSecurityInfoAuthorisedConsignee(m_Declaration.NctsDeclarationHeader, e, PersistenceController) == LookupResult.UserChosenValue)
                m_HeaderBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Printing first saves any valid changes, then CheckReportsExist decides whether the
        /// reprint dialog opens. The dialog is skipped when no reprint presenter is resolved.
        /// </summary>
        private void PrintCommandHandler(object obj)
        {
            if (!SaveDeclaration())
                return;

            if (!CheckReportsExist()) return;

            var reprintPresenter = Container.SafeResolve<IReprintNctsReportPresenter>();
            if (reprintPresenter == null) return;

            reprintPresenter.ShowDialog(m_Declaration);
        }

        /// <summary>
        /// Returns true when the reprint dialog should open. A declaration released for transit or
        /// with its goods released needs stored documents for either the declaration or its
        /// movement. When there are none, a fresh "tad" report is printed and the user is told, and
        /// false skips the reprint dialog.
        /// </summary>
        private bool CheckReportsExist()
        {
            // If declaration is not release, only TAD report can be reprinted
            if (m_Declaration.NctsDeclarationStatus != NctsDeclarationStatusDataRow.DeclarationReleasedForTransit(m_Declaration.PersistenceManager) &&
                m_Declaration.NctsDeclarationStatus != NctsDeclarationStatusDataRow.GoodsReleasedFromTransit(m_Declaration.PersistenceManager))
                return true;

            var declarationEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Ncts.INctsDeclaration>(m_Declaration.NctsDeclarationID);
            var movementEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Ncts.INctsMovement>(m_Declaration.NctsMovementID);

            var documents = m_DocumentStoreService.GetDocumentMetaData(new List<Common.Domain.Events.IEntityIdentifier>
                                                {
                                                    declarationEntityIdentifier, 
                                                    movementEntityIdentifier
                                                });

            if (documents.Any()) return true;

            Container.Resolve<IPrintReportService>().PrintReport(m_Declaration, "tad");
            // Show message if no reports available
            MessageBoxService.Alert(
                Resources.PrintTadReportCaption,
                Resources.PrintNewTadReportMessage,
                Resources.PrintNewTadReportExplanation);

            return false;
        }

        /// <summary>
        /// Returns whether printing may go ahead. When changes are pending but the declaration's
        /// state forbids saving, printing goes ahead unsaved. Otherwise the declaration must
        /// validate, and the recorded errors are deleted before any pending changes are saved.
        /// </summary>
        private bool SaveDeclaration()
        {
            if (PersistenceController.HasChanges && !m_Declaration.CanSaveDeclaration())
                return true;

            if (!ValidateChanges())
                return false;

            m_Declaration.DeleteErrors();
            if (PersistenceController.HasChanges && !DoSave())
                return false;
            return true;
        }

        /// <summary>
        /// The view's own validation always runs. Business validation runs here only when nothing
        /// is pending, because with pending changes the callers go on to DoSave, which runs the
        /// same ValidateThis check.
        /// </summary>
        private bool ValidateChanges()
        {
            if (!DeclarationView.Validate())
                return false;

            if (!PersistenceController.HasChanges)
            {
                var result = m_Declaration.ValidateThis(Common.Validation.FailedValidationType.Error);

                if (!ValidationDialogService.CheckAndNotify(result))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// The errors presenter is resolved on first use and reused for later clicks.
        /// </summary>
        private void ErrorsCommandHandler(object obj)
        {
            if (ErrorsPresenter == null)
            {
                ErrorsPresenter = Container.Resolve<INctsDeclarationErrorsPresenter>();
            }
            ErrorsPresenter.ShowDialog(m_Declaration);
        }

        /// <summary>
        /// Deletion goes through the delete controller, with the validation behaviour detached for
        /// the duration. When the controller reports that the view should close, m_Deleting is set
        /// before CloseViewEvent is published, so HostClosing does not prompt for a save.
        /// </summary>
        private void DeleteCommandHandler(object obj)
        {
            if (!DeclarationView.Validate())
                return;

            var deleteController = Container.Resolve<NctsDeclarationDeleteController>();
            PersistenceController.Behaviours.Detach(m_ValidationBehaviour);
            bool doClose = ((INctsDeclarationDeleteController)deleteController).DeleteNctsDeclaration(m_Declaration, PersistenceController);
            PersistenceController.Behaviours.Attach(m_ValidationBehaviour);
            
            if (!doClose)
                return;

            m_Deleting = true;

            EventAggregator.GetEvent<CloseViewEvent>().Publish(DeclarationView);
        }

        /// <summary>
        /// Sending is refused, with an explanation, while the movement is in fallback or once the
        /// cut-over setting has passed. A successful SaveAndSend closes the editor; a failed one
        /// leaves it open.
        /// </summary>
        private void SendCommandHandler(object obj)
        {
            if(m_Declaration.NctsMovement.IsFallback)
            {
                MessageBoxService.Alert(Resources.UnableToSendNctsDeclarationCaption,
                                        Resources.TransitSystemIsInFallbackMessage,
                                        Resources.NctsDeclarationsCannotBeSubmittedDueToFallbackExplanation);
                return;
            }

            if(IsNctsPhase5Enabled())
            {
                MessageBoxService.Alert(Resources.UnableToSendNctsDeclarationCaption,
                                        Resources.NctsPhase5NowInEffectMessage,
                                        Resources.NctsPhase5NowInEffectExplanation);
                return;
            }

            if (!SaveAndSend())
                return;

            EventAggregator.GetEvent<CloseViewEvent>().Publish(DeclarationView);
        }

        /// <summary>
        /// Reads the cut-over moment from the distributed client settings and returns true only
        /// when the current local time is strictly later. A missing key or a value DateTime.Parse
        /// cannot read is logged and gives false, so sending stays allowed.
        /// </summary>
        private bool IsNctsPhase5Enabled()
        {
            var disableNctsPhase4Date = m_SequoiaEntityLookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'DisableNCTSPhase4Date'");
            if (disableNctsPhase4Date == null)
            {
                Logger.Debug(x => x.Message("Cannot find DisableNCTSPhase4Date key in DistributedClientSetting"));
                return false;
            }

            try
            {
                DateTime? date = System.DateTime.Parse(disableNctsPhase4Date.Value);
                if (DateTime.Compare(DateTime.Now, date.Value) > 0)
                {
                    return true;
                }
            }
            catch(Exception e)
            {
                Logger.Error(x => x.Message("Unable to parse DisableNCTSPhase4Date value.").Exception(e));
                return false;
            }

            return false;
        }

        /// <summary>
        /// Validates, checks the state allows a save, and asks for confirmation when the
        /// declaration is not in a sendable state. It then deletes old errors, saves pending
        /// changes, and asks the message-processing service to send the declaration on behalf of
        /// the current user. Any step returning false stops the chain; exceptions from the send
        /// itself are logged and return false.
        /// </summary>
        private bool SaveAndSend()
        {
            if (!ValidateChanges())
                return false;
            
            if (PersistenceController.HasChanges && !m_Declaration.CanSaveDeclaration())
            {
                MessageBoxService.Alert(Resources.NctsDeclarationMessageBoxTitle,
                                        Resources.DeclarationStatePreventSaveMessage);
                return false;
            }
            
            if (!m_Declaration.CanSendDeclaration() && !PromptUserToConfirmSend())
                return false;

            m_Declaration.DeleteErrors();
            if (PersistenceController.HasChanges && !DoSave())
                return false;
            
            try
            {
                var messageProcesssingServiceClient = m_ServiceClientFactory.GetServiceClient<INctsMessageProcessingServiceClient>();
                var userServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>();

                var entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Ncts.INctsDeclaration>(m_Declaration.NctsDeclarationID);
                var userinformation = userServiceClient.GetUserInformationById(m_UserInfoService.UserId);

                messageProcesssingServiceClient.SendNctsDeclaration(entityIdentifier, userinformation);
                return true;
            }
            catch(Exception ex)
            {
                Logger.Error(l => l.Message("An unexpected exception occured when sending Ncts Declaration").Exception(ex));
                return false;
            }
        }

        /// <summary>
        /// A declaration already transmitted gets a Send/Cancel dialog that defaults to Cancel, and
        /// only the Send button counts as consent. Other states get a yes/no question.
        /// </summary>
        private bool PromptUserToConfirmSend()
        {
            if(m_Declaration.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationTransmitted(m_Declaration.PersistenceManager))
            {
                return MessageBoxService.PromptCustom(new CustomDialogConfig
                {
                    WindowTitle = Resources.NctsDeclarationEditorPresenterConfirmSendWhenDeclarationTransmittedCaption,
                    MainInstruction = Resources.NctsDeclarationEditorPresenterConfirmSendWhenDeclarationTransmittedMessageText,
                    MessageText = Resources.NctsDeclarationEditorPresenterConfirmSendWhenDeclarationTransmittedMainInstruction,
                    Buttons = new []
                    {
                        new CustomDialogButton(SendButtonId, "Send"),
                        new CustomDialogButton(CancelButtonId, "Cancel")
                    },
                    DefaultButtonId = CancelButtonId //Default to Cancel
                }) == SendButtonId;
            }

            return MessageBoxService.PromptQuestion(
                Resources.NctsDeclarationMessageBoxTitle,
                Resources.SendDeclarationQuestion, 
                Resources.SendDeclarationStateText) == PromptQuestionResult.Yes;
        }

        /// <summary>
        /// Saves with the validation behaviour detached, since DoSave validates by itself. The view
        /// state is then refreshed from IsLocked whatever the result of the save.
        /// </summary>
        private void SaveCommandHandler(object obj)
        {
            PersistenceController.Behaviours.Detach(m_ValidationBehaviour);
            DoSave();
            PersistenceController.Behaviours.Attach(m_ValidationBehaviour);
            UpdateViewMode();
        }

        #endregion

        #region Private / Protected Methods

        /// <summary>
        /// Locks or unlocks the view according to the declaration's IsLocked flag.
        /// </summary>
        private void UpdateViewMode()
        {
            DeclarationView.SetViewState(m_Declaration.IsLocked ? NctsDeclarationViewState.Locked : NctsDeclarationViewState.Unlocked);
        }

        /// <summary>
        /// Stops at the first failure: view validation, the BeforeSave hooks, business validation
        /// through the dialog service, then SaveChanges. After a successful save the movement is
        /// published through SendMessageService under the movement-updated process address.
        /// </summary>
        private bool DoSave()
        {
            if(!DeclarationView.Validate())
                return false;

            BeforeSave();

            var result = m_Declaration.ValidateThis(Common.Validation.FailedValidationType.Error);

            if(!ValidationDialogService.CheckAndNotify(result))
                return false;

            if (!PersistenceController.SaveChanges())
                return false;

            SendMessageService.Send(m_Declaration.NctsMovement, "process://process.nctsmovementupdated.nctsmovement");

            return true;
        }

        /// <summary>
        /// Runs the pre-save hooks. The security indicator is set first, then the list manager, the
        /// header and each item update their own state.
        /// </summary>
        private void BeforeSave()
        {
            new SecurityIndicatorManager().SetSecurityIndicator(m_Declaration);
            ListManagement.BeforeSave();
            m_Declaration.NctsDeclarationHeader.BeforeSave();
            foreach (var item in m_Declaration.NctsDeclarationHeader.NctsDeclarationItems)
            {
                item.BeforeSave();
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Standard dispose pattern: full cleanup, then no finalizer run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The m_Disposed flag makes repeated calls do nothing. The order matters: settings are
        /// read from the notification panel before it closes, and the validator is cancelled while
        /// m_Declaration is still set. Binding sources go before the persistence controller, and
        /// commands go last.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    // Save users preference for validation filter
                    if(DeclarationView.ValidationNotification != null)
                    {
                        // These keys are the ones SetupValidation reads, so the next editor
                        // reopens with the same filter and panel size.
                        SettingsService.SetValue("settings://lastNctsDeclarationMessageFilter", DeclarationView.ValidationNotification.Filter);
                        SettingsService.SetValue("settings://lastNctsDeclarationMessageWindowSize", DeclarationView.ValidationNotification.Size);
                        DeclarationView.ValidationNotification.HostClosed();
                    }

                    if (m_BackgroundValidator != null)
                    {
                        // Stop listening for Metadata changes
                        m_BackgroundValidator.UnbindEvents();
                        m_BackgroundValidator.CancelValidationAsync(m_Declaration, m_Declaration);
                        m_BackgroundValidator = null;
                    }
                    if (m_Declaration != null)
                        m_Declaration.UnbindEvents();
                    
                    if (ListManagement != null)
                    {
                        ListManagement.HostClosed();
                        ListManagement = null;
                    }

                    if (PartyManagement != null)
                    {
                        PartyManagement.HostClosed();
                        PartyManagement = null;
                    }

                    if (RoutingController != null)
                    {
                        RoutingController.HostClosed();
                        RoutingController = null;
                    }

                    if (m_ItemsBindingSource != null)
                    {
                        m_ItemsBindingSource.Dispose();
                        m_ItemsBindingSource = null;
                    }

                    if (m_HeaderBindingSource != null)
                    {
                        m_HeaderBindingSource.Dispose();
                        m_HeaderBindingSource = null;
                    }

                    if (m_MainBindingSource != null)
                    {
                        m_MainBindingSource.Dispose();
                        m_MainBindingSource = null;
                    }

                    m_ValidationBehaviour = null;

                    m_Declaration = null;

                    if (PersistenceController != null)
                    {
                        PersistenceController.Dispose();
                        PersistenceController = null;
                    }

                    if (SaveCommand != null)
                    {
                        SaveCommand.Dispose();
                        SaveCommand = null;
                    }

                    if (SendCommand != null)
                    {
                        SendCommand.Dispose();
                        SendCommand = null;
                    }

                    if (DeleteCommand != null)
                    {
                        DeleteCommand.Dispose();
                        DeleteCommand = null;
                    }

                    if (ErrorsCommand != null)
                    {
                        ErrorsCommand.Dispose();
                        ErrorsCommand = null;
                    }

                    if (PrintCommand != null)
                    {
                        PrintCommand.Dispose();
                        PrintCommand = null;
                    }

                    if (LookupHeaderDispatchCountryCommand != null)
                    {
                        LookupHeaderDispatchCountryCommand.Dispose();
                        LookupHeaderDispatchCountryCommand = null;
                    }

                    if (LookupHeaderDestinationCountryCommand != null)
                    {
                        LookupHeaderDestinationCountryCommand.Dispose();
                        LookupHeaderDestinationCountryCommand = null;
                    }

                    if (LookupDepartureTransportCountryCommand != null)
                    {
                        LookupDepartureTransportCountryCommand.Dispose();
                        LookupDepartureTransportCountryCommand = null;
                    }

                    if (LookupBorderTransportCountryCommand != null)
                    {
                        LookupBorderTransportCountryCommand.Dispose();
                        LookupBorderTransportCountryCommand = null;
                    }

                    if (LookupDepartureOfficeCommand != null)
                    {
                        LookupDepartureOfficeCommand.Dispose();
                        LookupDepartureOfficeCommand = null;
                    }

                    if (LookupDestinationOfficeCommand != null)
                    {
                        LookupDestinationOfficeCommand.Dispose();
                        LookupDestinationOfficeCommand = null;
                    }

                    if (LookupCommodityCodeCommand != null)
                    {
                        LookupCommodityCodeCommand.Dispose();
                        LookupCommodityCodeCommand = null;
                    }

                    if (LookupItemDispatchCountryCommand != null)
                    {
                        LookupItemDispatchCountryCommand.Dispose();
                        LookupItemDispatchCountryCommand = null;
                    }

                    if (LookupItemDestinationCountryCommand != null)
                    {
                        LookupItemDestinationCountryCommand.Dispose();
                        LookupItemDestinationCountryCommand = null;
                    }
                }

                m_Disposed = true;
            }
        }

        #endregion

        #region INctsEditorPresenter<NctsDeclaration> Members

        /// <summary>
        /// The same view object, exposed through the editor-view interface.
        /// </summary>
        public INctsEditorPresenterView<NctsDeclaration> EditorView
        {
            get { return DeclarationView; }
        }

        /// <summary>
        /// Casts the view to a WinForms Control; the view implementation must derive from Control
        /// or this cast throws.
        /// </summary>
        public System.Windows.Forms.Control View
        {
            get { return (System.Windows.Forms.Control) DeclarationView; }
        }

        /// <summary>
        /// The command properties are created in CreateCommands and bound by the view. Dispose
        /// releases them and sets them to null.
        /// </summary>
        public Composite.WinForms.Events.ICommand SaveCommand { get; private set; }

        public Composite.WinForms.Events.ICommand SendCommand { get; private set; }

        public Composite.WinForms.Events.ICommand DeleteCommand { get; private set; }

        public Composite.WinForms.Events.ICommand ErrorsCommand { get; private set; }

        public Composite.WinForms.Events.ICommand PrintCommand { get; private set; }

        public Composite.WinForms.Events.ICommand LookupHeaderDispatchCountryCommand { get; private set; }

        public Composite.WinForms.Events.ICommand LookupHeaderDestinationCountryCommand { get; private set; }

        public Composite.WinForms.Events.ICommand LookupDepartureTransportCountryCommand { get; private set; }

        public Composite.WinForms.Events.ICommand LookupBorderTransportCountryCommand { get; private set; }

        public Composite.WinForms.Events.ICommand LookupDepartureOfficeCommand { get; private set; }

        public Composite.WinForms.Events.ICommand LookupDestinationOfficeCommand { get; private set; }

        public Composite.WinForms.Events.ICommand LookupCommodityCodeCommand { get; private set; }

        public Composite.WinForms.Events.ICommand LookupItemDispatchCountryCommand { get; private set; }

        public Composite.WinForms.Events.ICommand LookupItemDestinationCountryCommand { get; private set; }

        public Composite.WinForms.Events.ICommand LookupSecurityInfoAuthorisedConsigneeCommand { get; private set; }

        #region Properties

        /// <summary>
        /// Null until SetupLists runs. DoSave's BeforeSave calls it, so saving requires a completed
        /// setup.
        /// </summary>
        protected INctsDeclarationListsManager ListManagement { get; private set; }

        protected INctsDeclarationPartiesManager PartyManagement { get; private set; }

        /// <summary>
        /// Set on the first ErrorsCommand and kept for the rest of the session.
        /// </summary>
        protected INctsDeclarationErrorsPresenter ErrorsPresenter { get; private set; }

        /// <summary>
        /// Resolved and set up in SetupRoutingList; Dispose closes it and clears it.
        /// </summary>
        public RoutingController RoutingController { get; set; }

        #endregion

        #endregion

        /// <summary>
        /// Carries the three summaries from Create to the worker thread. NctsProfileSummary may be
        /// null, and the worker then uses a null profile entity.
        /// </summary>
        private class BackgroundCreationArguments
        {
            public BusinessObjectSummary NctsMovementSummary { get; set; }
            public BusinessObjectSummary NctsProfileSummary { get; set; }
            public BusinessObjectSummary ProcedureTypeSummary { get; set; }
        }
    }
}
