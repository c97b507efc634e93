/*
 * Loads, creates, copies, edits, saves, sends and deletes a single C21 customs declaration in a
 * WinForms view. The three paths that obtain a declaration are the asynchronous fetch, creation
 * through the builder service and cloning. Each stores the result in m_Declaration, wraps it in
 * two single-item binding sources and calls ConfigureView, which wires the view, the party
 * presenters, list converters, persistence behaviours and background validation. The command
 * handlers all work on BindingSource.Current and the shared PersistenceController, so they assume
 * ConfigureView has run. Saving validates, strips empty sub-rows, writes through the controller
 * and publishes process messages, and sending wraps a save in authorisation, amendment and gateway
 * checks. Dispose stores notification settings, detaches handlers and child presenters, and
 * releases the persistence controller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.DeclarationBehaviour;
using CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationCloning;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationErrors;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts;
using CYRETIX.Sequoia.Client.Customs.UK.EdiMessageViewer;
using CYRETIX.Sequoia.Client.Customs.UK.FecFailures;
using CYRETIX.Sequoia.Client.Customs.UK.ItineraryControl;
using CYRETIX.Sequoia.Client.Customs.UK.LookupCrmAiStatements;
using CYRETIX.Sequoia.Client.Customs.UK.LookupCrmDocuments;
using CYRETIX.Sequoia.Client.Customs.UK.Printing;
using CYRETIX.Sequoia.Client.Customs.UK.PredictiveText;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms.Notification;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.UI;
using FensaFen.Util;
using Container = CYRETIX.Sequoia.BusinessObjectModel.Container;

namespace CYRETIX.Sequoia.Client.Customs.UK.C21Editor
{
    /// <summary>
    /// Gets PersistenceController from BaseAsynchronousDataViewPresenter and assigns it in the
    /// constructor. Implements IDisposable with a finalizer, and the closing host calls HostClosing
    /// and then HostClosed.
    /// </summary>
    public class C21DeclarationPresenter : BaseAsynchronousDataViewPresenter, IC21DeclarationPresenter, IDisposable
    {
        /// <summary>
        /// Button identifiers passed to CustomDialogButton and compared with the value PromptCustom
        /// returns. 300 and 301 answer the port question in CheckGoodsLocationPort, and 501 and 502
        /// answer the job-mismatch question in CheckForImportJobDetailsMismatch. The values only
        /// need to be distinct within each dialog.
        /// </summary>
        private const int SouthamptonButton = 300;
        private const int StansteadButton = 301;
        private const int UpdateDeclarationButton = 501;
        private const int DoNotUpdateDeclarationButton = 502;

        /// <summary>
        /// One logger shared by all instances, named after the declaring type through reflection.
        /// It is used for fetch failures, creation logging and the trace written after each save.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region Fields

        /// <summary>
        /// Set by ConfigureView from the declaration type code. PopulateDropdownLists uses it for
        /// the subdivision list, and it is empty for types other than ICR and ECR.
        /// </summary>
        private string m_SubDivisionListConverterName;
        private Declaration m_Declaration;
        private IEditablePartyPresenter m_DeclarantPartyPresenter;
        private IEditablePartyPresenter m_ConsigneePartyPresenter;
        private IEditablePartyPresenter m_ConsignorPartyPresenter;
        /// <summary>
        /// Guards Dispose(bool) so the cleanup body runs once, even if Dispose is called again or
        /// the finalizer runs afterwards.
        /// </summary>
        private bool m_Disposed;
        /// <summary>
        /// Set only by CreateNewDeclaration and cleared by the first successful DoSave. While it is
        /// true, Delete only closes the view and HostClosing cancels the job task, and the first
        /// save logs the creation.
        /// </summary>
        private bool m_NewDeclaration;
        private BackgroundEntityValidator m_BackgroundValidator;
        private IPremisesSupervisingOfficePresenter m_PremisesPartyPresenter;
        /// <summary>
        /// Map from party type row to account ID, rebuilt by GeneratePartyDictionary before each
        /// CRM document or AI statement lookup and handed to that lookup presenter's SetIdentities.
        /// </summary>
        private Dictionary<PartyType, Guid> m_Parties;
        /// <summary>
        /// A fresh marker is created on every FetchData call. OnFetchFailed ignores failures
        /// carrying an older marker, so a superseded fetch cannot put the view into its error
        /// state.
        /// </summary>
        private Guid m_SyncId;

        /// <summary>
        /// Query built by OpenDeclaration from the requested declaration; FetchData runs it.
        /// </summary>
        private RdbQuery m_Query;
        /// <summary>
        /// Taken from the loaded or created declaration. When it is not a null business object,
        /// deleting the declaration or closing a new one publishes CancelTaskButtonEvent with a
        /// summary of it.
        /// </summary>
        private JobTaskStatus m_JobTaskStatus;
        private readonly IUserInfoService m_UserInfoService;
        private readonly IDeclarationServiceClient m_DeclarationServiceClient;
        /// <summary>
        /// Not readonly because Dispose unbinds it and sets it to null.
        /// </summary>
        private IDeclarationPropertyChangedController m_PropertyChangedController;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// The view this presenter drives; the constructor sets View.Presenter to this, and Dispose
        /// sets View to null.
        /// </summary>
        public IC21DeclarationView View { get; set; }

        /// <summary>
        /// Created on first access from the service client factory and then cached in
        /// m_EntityLinkingServiceClient. Only IsCdsDeclarationLinkedToImportJob uses it.
        /// </summary>
        IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
        }

        #region Presenters

        /// <summary>
        /// Grid presenters for the declaration's sub-collections. The add handlers use them to
        /// focus the new row, and UpdateViewMode enables or disables each one from the lock flag
        /// after a null check.
        /// </summary>
        internal IToolbarGridPresenter<C21AIStatement> AiStatementGridPresenter { get; set; }

        internal IToolbarGridPresenter<C21Document> DocumentGridPresenter { get; set; }

        internal IToolbarGridPresenter<Taxline> TaxLineGridPresenter { get; set; }

        internal IToolbarGridPresenter<PreviousDocument> PreviousDocumentGridPresenter { get; set; }

        internal IToolbarGridPresenter<Package> PackageGridPresenter { get; set; }

        internal IToolbarGridPresenter<Container> ContainerGridPresenter { get; set; }

        internal IToolbarGridPresenter<Seal> SealGridPresenter { get; set; }

        /// <summary>
        /// Enabled or disabled together with the grids in UpdateViewMode; the itinerary add and
        /// delete handlers go straight to C21Declaration instead.
        /// </summary>
        internal ItineraryController ItineraryController { get; set; }

        #endregion Presenters

        #region Protected Properties

        protected IUnityContainer Container { get; private set; }
        protected IListConverterService ListConverterService { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected ILookupDialogService LookupDialogService { get; private set; }
        protected ISendMessageService SendMessageService { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected IRegionManager RegionManager { get; private set; }
        protected IModalDialogService ModalDialogService { get; private set; }
        protected ISettingsService SettingsService { get; private set; }
        protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }
        protected IAuthorisationService AuthorisationService { get; private set; }
        protected IValidationDialogService ValidationDialogService { get; private set; }
        /// <summary>
        /// Resolved and set up in ConfigureView, and released and set to null in Dispose.
        /// </summary>
        protected IC21DeclarationPartyBuildUpManager DeclarationPartyBuildUpManager { get; set; }
        /// <summary>
        /// Resolved on first use of the errors command and then kept, so DoSave and HostClosing can
        /// clear its dialog before a save or close.
        /// </summary>
        protected IDeclarationErrorsPresenter ErrorsPresenter { get; set; }
        /// <summary>
        /// These two lookup presenters are resolved on demand and set back to null after each
        /// dialog, so each use of a lookup gets a freshly resolved presenter.
        /// </summary>
        internal ILookupCrmDocumentsPresenter LookupCrmDocumentsPresenter { get; set; }
        internal ILookupCrmAiStatementPresenter LookupCrmAiStatementPresenter { get; set; }

        /// <summary>
        /// Resolved in SetupView and configured for import or export CPC codes before the view's
        /// predictive text is applied.
        /// </summary>
        protected CpcCodePredictiveTextManager CpcCodePredictiveTextManager { get; private set; }

        /// <summary>
        /// Resolved from the container on every access rather than cached. Each UCR population
        /// therefore works with whatever instance the container returns at that moment.
        /// </summary>
        protected IDeclarationUcrCreationPresenter DeclarationUcrCreationPresenter
        {
            get { return Container.Resolve<IDeclarationUcrCreationPresenter>(); }
        }

        /// <summary>
        /// Commands exposed to the view, all built in CreateCommands. The public ones back toolbar
        /// actions, and the internal ones back the grid add and delete buttons.
        /// </summary>
        public ICommand PrintCommand { get; set; }
        public ICommand FecCommand { get; set; }
        public ICommand ChiefErrorsCommand { get; set; }
        public ICommand UnlockDeclarationCommand { get; set; }
        public ICommand CopyDeclarationCommand { get; set; }
        public ICommand DeleteCommand { get; set; }
        public ICommand SendCommand { get; set; }
        public ICommand SaveCommand { get; set; }
        public ICommand ShowAlertsCommand { get; private set; }
        internal ICommand AddDocumentCommand { get; set; }
        internal ICommand AddDocumentFromClientCommand { get; set; }
        internal ICommand DeleteDocumentCommand { get; set; }
        internal ICommand AddAiStatementCommand { get; set; }
        internal ICommand AddAiStatementFromClientCommand { get; set; }
        internal ICommand DeleteAiStatementCommand { get; set; }
        internal ICommand AddPreviousDocumentCommand { get; set; }
        internal ICommand DeletePreviousDocumentCommand { get; set; }
        internal ICommand AddContainerCommand { get; set; }
        internal ICommand DeleteContainerCommand { get; set; }
        internal ICommand AddTaxLineCommand { get; set; }
        internal ICommand DeleteTaxLineCommand { get; set; }
        internal ICommand AddPackageCommand { get; set; }
        internal ICommand DeletePackageCommand { get; set; }
        internal ICommand AddSealCommand { get; set; }
        internal ICommand DeleteSealCommand { get; set; }
        internal ICommand AddItineraryCommand { get; set; }
        internal ICommand DeleteItineraryCommand { get; set; }
        public ICommand LookupGoodsLocationCommand { get; private set; }
        public ICommand LookupGoodsLocationShedCommand { get; private set; }
        public ICommand OpenDeclarationEdiMessageViewerCommand { get; private set; }

        /// <summary>
        /// BindingSource holds the single C21Declaration wrapper that every handler casts from
        /// Current. DeclarationBindingSource holds the raw Declaration, used for the SAD header
        /// events and the premises presenter. Both wrap the same entity.
        /// </summary>
        internal BindingSource BindingSource { get; private set; }
        internal BindingSource DeclarationBindingSource { get; private set; }

        #endregion Protected Properties

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Dispose(false) only marks the instance disposed. Detaching handlers and releasing the
        /// persistence controller happen only through Dispose or HostClosed.
        /// </summary>
        ~C21DeclarationPresenter()
        {
            Dispose(false);
        }

        /// <summary>
        /// Stores every injected service and creates this presenter's own persistence controller.
        /// Child presenters, lookup dialogs and the delete controller are later given that
        /// controller.
        /// </summary>
        public C21DeclarationPresenter(IUnityContainer container, IC21DeclarationView view,
                                     IMessageBoxService messageBoxService, IListConverterService listConverterService,
                                     ILookupDialogService lookupDialogService, IPersistenceControllerService persistenceControllerService,
                                     ISendMessageService sendMessageService,
                                     IEventAggregator eventAggregator, IRegionManager regionManager,
                                     IModalDialogService modalDialogService, ISettingsService settingsService,
                                     IDelegateCommandFactory delegateCommandFactory, IAuthorisationService authorisationService,
                                     IUserInfoService userInfoService, IDeclarationServiceClient declarationServiceClient,
                                     IDeclarationPropertyChangedController propertyChangedController,
                                     IDomainEntitiesProvider domainEntitiesProvider,
                                     IValidationDialogService validationDialogService,
                                     IServiceClientFactory serviceClientFactory)
            : base(view, container)
        {
            m_DeclarationServiceClient = declarationServiceClient;
            m_PropertyChangedController = propertyChangedController;
            Container = container;
            View = view;
            MessageBoxService = messageBoxService;
            ListConverterService = listConverterService;
            LookupDialogService = lookupDialogService;
            SendMessageService = sendMessageService;
            EventAggregator = eventAggregator;
            RegionManager = regionManager;
            ModalDialogService = modalDialogService;
            SettingsService = settingsService;
            DelegateCommandFactory = delegateCommandFactory;
            AuthorisationService = authorisationService;
            m_UserInfoService = userInfoService;
            ValidationDialogService = validationDialogService;
            // Every fetch, import, clone and save in this class goes through this one controller,
            // so all edits made in the editor are saved or discarded together.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;

            // Commands are created before the view receives the presenter, so they already exist
            // when the view is bound to it.
            CreateCommands();

            // bind this this presenter
            View.Presenter = this;
        }

        #endregion Constructor

        #region Data Retrieval

        /// <summary>
        /// Starts an asynchronous load of m_Query that reads from the data source only. The result
        /// arrives on OnDataRetrieved, or on OnFetchFailed if the load fails. OpenDeclaration sets
        /// m_Query before calling this.
        /// </summary>
        public override void FetchData()
        {
            // The marker travels with the request and comes back to the callbacks, which lets
            // OnFetchFailed tell this fetch from any earlier one.
            m_SyncId = Guid.NewGuid();
            PersistenceController.FetchEntitiesAsync(m_Query,
                                                            m_SyncId,
                                                            OnDataRetrieved,
                                                            OnFetchFailed, QueryStrategy.DataSourceOnly);
        }

        private void OnFetchFailed(Exception error, Guid marker)
        {
            // A failure from a fetch that has since been replaced by a newer FetchData is dropped
            // without touching the view.
            if (marker != m_SyncId) return;

            // Display Error Message
            View.ErrorMessage = error.Message;
            // The view shows the exception message together with a fixed error code and the
            // open-failure activity text, and switches to its error state. The same message is
            // logged.
            View.ErrorCode = "04895";
            View.ActivityName = Properties.Resources.OpenDeclarationActivityFailureMessage;
            View.IsError = true;

            Logger.Error(error.Message);
        }

        /// <summary>
        /// Binds the loaded declaration: it builds the C21Declaration wrapper and both binding
        /// sources, configures the view, clears the busy flag, fills in a UCR for unsaved new
        /// declarations and then runs the alert and job-mismatch checks.
        /// </summary>
        private void OnDataRetrieved(IList declarations, Guid syncId)
        {
            // Anything other than exactly one row leaves the method at once. Nothing is bound,
            // ConfigureView does not run and IsBusy is not cleared here.
            if (declarations.Count != 1) return;

            m_Declaration = declarations.Cast<Declaration>().First();
            m_JobTaskStatus = m_Declaration.JobTaskStatus;
            // The C21Declaration wrapper and the Declaration in the second binding list are the
            // same underlying entity, so edits through either source reach the same rows.
            var object4Binding = new C21Declaration(m_Declaration);
            var bindingList = new BindableList<C21Declaration> { object4Binding };
            BindingSource = new BindingSource(bindingList, string.Empty);

            var declBindingList = new BindableList<Declaration> { m_Declaration };
            DeclarationBindingSource = new BindingSource(declBindingList, string.Empty);

            // ConfigureView reads both BindingSource.Current and DeclarationBindingSource.Current,
            // so both sources must be assigned before this call.
            ConfigureView();

            // Clears the busy state that OpenDeclaration set before the fetch.
            View.IsBusy = false;

            // can't guess the declarant ucr for exports until the declarant is known so do the magic here
            if (m_Declaration.DeclarationStatus == DeclarationStatusDataRow.Created(m_Declaration.PersistenceManager) &&
                m_Declaration.RowState == DataRowState.Added)
            {
                // Runs only when the status is Created and the row is still Added, that is, never
                // written to the database. FormShown and OnPartyChanged call the same UCR
                // population in their own situations.
                DeclarationUcrCreationPresenter.PopulateDeclarationUcr(m_Declaration);
            }

            // The alerts are shown without a message box. The mismatch check may then ask the user
            // and overwrite SadHeader totals after the view is already bound.
            ManageAccountAlerts();
            CheckForImportJobDetailsMismatch();
        }

        /// <summary>
        /// Collects the consignee, consignor and declarant accounts and shows their notes
        /// passively. ShowAlertsCommandHandler builds the same array but passes true for a message
        /// box.
        /// </summary>
        private void ManageAccountAlerts()
        {
            var accounts = new[]
                               {
                                   m_Declaration.SadHeader.ConsigneeParty.Account,
                                   m_Declaration.SadHeader.ConsignorParty.Account,
                                   m_Declaration.SadHeader.DeclarantParty.Account
                               };
            ShowPartyAlerts(accounts, false);
        }
        #endregion Data Retrieval

        #region NewDeclaration

        /// <summary>
        /// Creates a new declaration of the type with the given code. Entity inputs are imported
        /// into this presenter's persistence controller and replaced by the refetched copy, and any
        /// other object is passed through as is. For example, an entity plus a plain settings
        /// object yields a list of the re-fetched entity and the unchanged object. The method
        /// returns null when the code does not match exactly one type, and a summary of the new
        /// declaration otherwise.
        /// </summary>
        public BusinessObjectSummary NewDeclaration(string declarationType, IEnumerable<object> objectsToCreateFrom)
        {
            var declarationTypes = PersistenceController.FetchEntities<DeclarationType>(DeclarationTypeQueries.GetDeclarationTypeByCode(declarationType));
            var items = new List<object>();
            if (objectsToCreateFrom != null)
            {
                foreach (var o in objectsToCreateFrom)
                {
                    // The cast only decides which branch runs; ImportEntity casts again itself.
                    var entity = o as Entity;
                    if (entity == null)
                    {
                        items.Add(o);
                    }
                    else
                    {
                        items.Add(ImportEntity(o));
                    }
                }
            }

            // The type lookup is checked only after the inputs have been imported, so entities are
            // imported even when the method then returns null.
            if (declarationTypes.Count != 1) return null;

            // Calling ToArray gives CreateNewDeclaration a snapshot, to which it adds its own
            // defaults in a new list.
            CreateNewDeclaration(declarationTypes[0], items.ToArray());
            m_JobTaskStatus = m_Declaration.JobTaskStatus;
            return BusinessObjectSummary.Create(m_Declaration);
        }

        /// <summary>
        /// Imports the entity into this presenter's controller and fetches it back by primary key,
        /// so the object handed to the builder belongs to this controller. Index 0 relies on that
        /// fetch returning the imported row.
        /// </summary>
        private object ImportEntity(object baseObject)
        {
            var entity = baseObject as Entity;
            PersistenceController.ImportEntities(new[] { entity });
            return PersistenceController.FetchEntities<Entity>(new PrimaryKeyList { entity.PrimaryKey })[0];
        }

        /// <summary>
        /// Builds the argument list for the builder service, creates the declaration and binds it
        /// exactly as OnDataRetrieved does, then configures the view. Setting m_NewDeclaration
        /// first makes Delete and HostClosing treat this declaration as unsaved until DoSave clears
        /// the flag.
        /// </summary>
        private void CreateNewDeclaration(DeclarationType declarationType, IEnumerable<object> objectsToCreateFrom)
        {
            m_NewDeclaration = true;
            var list = objectsToCreateFrom != null ? new List<object>(objectsToCreateFrom) : new List<object>();

            // Runs before the defaults below, so the primary declarant account and its declaration
            // defaults are in the list the builder receives.
            FindPrimaryDeclarant(list);

            // The logged-in user is added only when the caller passed no User. The check compares
            // exact runtime types, so a subclass of User would not count as one.
            if (!list.Any(x => x.GetType() == typeof(User)))
            {
                list.Add(PersistenceController.LoggedInUser);
            }

            // Each sanitizer is added only when no object of exactly that type is already present.
            // A caller-supplied sanitizer therefore stays and is not added a second time.
            if (list.All(x => x.GetType() != typeof(DeclarationDocumentSanitizer)))
            {
                list.Add(new DeclarationDocumentSanitizer());
            }

            if (list.All(x => x.GetType() != typeof(DeclarationAiStatementSanitizer)))
            {
                list.Add(new DeclarationAiStatementSanitizer());
            }

            // The builder receives the declaration type and the full list; the wrapper and the two
            // binding sources are then built around its result.
            var builderService = Container.Resolve<IDeclarationBuilderService>();
            m_Declaration = builderService.CreateDeclaration(declarationType, list);
            var object4Binding = new C21Declaration(m_Declaration);
            var bindingList = new BindableList<C21Declaration> { object4Binding };
            BindingSource = new BindingSource(bindingList, string.Empty);

            var declBindingList = new BindableList<Declaration> { m_Declaration };
            DeclarationBindingSource = new BindingSource(declBindingList, string.Empty);

            ConfigureView();
        }

        /// <summary>
        /// Fetches the primary declarant account from the data source only. When one exists, it
        /// adds the first account and its DeclarationDefaults to the list; with no account the list
        /// is left unchanged.
        /// </summary>
        private void FindPrimaryDeclarant(List<object> objects)
        {
            var defaultAccounts = PersistenceController.FetchEntities<Account>(AccountQueries.GetPrimaryDeclarantAccount(), QueryStrategy.DataSourceOnly);
            if (!defaultAccounts.Any())
                return;

            objects.Add(defaultAccounts[0]);
            objects.Add(defaultAccounts[0].DeclarationDefaults);
        }

        #endregion NewDeclaration

        #region OpenDeclaration

        /// <summary>
        /// Returns false without fetching when the user may not open this declaration. True only
        /// means a fetch has started: the view is marked busy, the full-declaration query is stored
        /// and the result arrives later on OnDataRetrieved or OnFetchFailed.
        /// </summary>
        public bool OpenDeclaration(Declaration declaration)
        {
            if (!AuthorisationService.IsAuthorised("action://declaration/uk/openDeclaration", declaration))
                return false;
            View.IsBusy = true;
            m_Query = RdbQueryLibrary.GetFullDeclarationQuery(declaration);
            FetchData();
            return true;
        }

        #endregion OpenDeclaration

        #region C21 Decl CheckPackagesOrMasterUcrMatchImportJob
        ///<summary>
        /// searches for job header for this c21 declaration and prompts user to update c21 declaration on package / masterUcr mismatch
        ///</summary>
        void CheckForImportJobDetailsMismatch()
        {
            // Nothing is asked when packages and master UCR already match the import job, or when
            // the job already has CDS declarations linked to it.
            if (m_Declaration.CheckPackagesOrMasterUcrMatchImportJob() || IsCdsDeclarationLinkedToImportJob(m_Declaration.JobHeader)) return;

            // A two-button command-style dialog; the answer comes back as one of the button
            // identifiers defined at the top of the class.
            var messageBoxConfig = new CustomDialogConfig
                                              {
                                                  WindowTitle = Resources.UpdateDeclarationCaption,
                                                  MainInstruction = Resources.UpdateDeclarationFromJobQuestion,
                                                  MessageText = Resources.UpdateDeclarationFromJobDetailedQuestion,
                                                  Buttons = new[]
                                                                {
                                                                    new CustomDialogButton(UpdateDeclarationButton, Resources.UpdateDeclarationButtonCaption),
                                                                    new CustomDialogButton(DoNotUpdateDeclarationButton, Resources.DoNotUpdateDeclarationButtonCaption)
                                                                },
                                                  UseCommandButtons = true
                                              };

            // Any result other than the do-not-update button goes on to overwrite the header
            // values below.
            if (MessageBoxService.PromptCustom(messageBoxConfig) == DoNotUpdateDeclarationButton) return;

            // Copies the job's package count and UCR into TotalPackages and MasterUcr. The change
            // is only in memory until the declaration is saved.
            m_Declaration.SadHeader.TotalPackages = m_Declaration.JobHeader.Packages;
            m_Declaration.SadHeader.MasterUcr = m_Declaration.JobHeader.UniqueConsignmentReference;
        }

        /// <summary>
        /// A null job header counts as not linked. Otherwise it asks the entity linking service for
        /// CDS declarations linked to the job's identifier, and any result counts as linked.
        /// </summary>
        bool IsCdsDeclarationLinkedToImportJob(JobHeader declarationJobHeader)
        {
            if (declarationJobHeader.IsBusinessObjectNull()) return false;

            var cdsDeclarationsLinkedToJob = EntityLinkingServiceClient
                .GetCdsDeclarationsLinkedToJob(m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(declarationJobHeader.JobHeaderID));

            return cdsDeclarationsLinkedToJob.Any();
        }
        #endregion

        #region Parties

        /// <summary>
        /// The alert service is resolved on each call and a null result is tolerated. Imports use
        /// the import-declaration note alert type and exports the export one; showMessageBox
        /// decides whether notes are pushed to the user.
        /// </summary>
        void ShowPartyAlerts(IEnumerable<Account> accounts, bool showMessageBox)
        {
            var alertService = Container.Resolve<IAccountAlertService>();
            if (alertService == null) return;

            alertService.CheckAndDisplayAccountNotes(accounts, m_Declaration.DeclarationType.IsImport ? AccountNoteAlertTypeDataRow.ImportDeclaration(m_Declaration.PersistenceManager) : AccountNoteAlertTypeDataRow.ExportDeclaration(m_Declaration.PersistenceManager), showMessageBox);
        }
        #endregion Parties

        #region Command Construction

        /// <summary>
        /// Each command except ShowAlerts and the EDI viewer is created with an action URI.
        /// CheckForChangesOnSave passes SaveCommand.ActionUri to AuthorisationService, so the URI
        /// is the action that is authorised. Delete commands take the grid's selected rows as a
        /// List&lt;object&gt;, and the other commands take a single object argument.
        /// </summary>
        private void CreateCommands()
        {
            SaveCommand = DelegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler, "action://declaration/uk/c21/save");
            SendCommand = DelegateCommandFactory.CreateDelegateCommand<object>(SendCommandHandler, "action://declaration/uk/c21/send");
            DeleteCommand = DelegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, "action://declaration/uk/c21/delete");
            CopyDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(this.CopyDeclarationCommandHandler, "action://declaration/uk/copyDeclaration");
            UnlockDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(this.UnlockDeclarationCommandHandler, "action://declaration/uk/c21/unlock");
            ChiefErrorsCommand = DelegateCommandFactory.CreateDelegateCommand<object>(this.ChiefErrorsCommandHandler, "action://declaration/uk/c21/viewErrors");
            FecCommand = DelegateCommandFactory.CreateDelegateCommand<object>(this.FecCommandHandler, "action://declaration/uk/c21/amend");
            PrintCommand = DelegateCommandFactory.CreateDelegateCommand<object>(this.PrintCommandHandler, "action://declaration/uk/c21/print");
            LookupGoodsLocationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(LookupGoodsLocationCommandHandler, "action://declaration/uk/c21/amend");
            LookupGoodsLocationShedCommand = DelegateCommandFactory.CreateDelegateCommand<object>(LookupGoodsLocationShedCommandHandler, "action://declaration/uk/c21/amend");
            ShowAlertsCommand = DelegateCommandFactory.CreateDelegateCommand<object>(this.ShowAlertsCommandHandler);

            AddAiStatementCommand = DelegateCommandFactory.CreateDelegateCommand<object>(AddNewAiStatementCommandHandler, "action://declaration/uk/c21/amend");
            DeleteAiStatementCommand = DelegateCommandFactory.CreateDelegateCommand<List<object>>(DeleteAiStatementCommandHandler, "action://declaration/uk/c21/amend");
            AddAiStatementFromClientCommand = DelegateCommandFactory.CreateDelegateCommand<object>(AddAiStatementFromClientCommandHandler, "action://declaration/uk/c21/amend");
            AddDocumentCommand = DelegateCommandFactory.CreateDelegateCommand<object>(AddNewDocumentCommandHandler, "action://declaration/uk/amend");
            DeleteDocumentCommand = DelegateCommandFactory.CreateDelegateCommand<List<object>>(DeleteDocumentCommandHandler, "action://declaration/uk/c21/amend");
            AddDocumentFromClientCommand = DelegateCommandFactory.CreateDelegateCommand<object>(AddDocumentFromClientCommandHandler, "action://declaration/uk/c21/amend");

            AddPreviousDocumentCommand = DelegateCommandFactory.CreateDelegateCommand<object>(this.AddNewPreviousDocumentCommandHandler, "action://declaration/uk/c21/amend");
            DeletePreviousDocumentCommand = DelegateCommandFactory.CreateDelegateCommand<List<object>>(this.DeletePreviousDocumentCommandHandler, "action://declaration/uk/c21/amend");

            AddContainerCommand = DelegateCommandFactory.CreateDelegateCommand<object>(this.AddNewContainerCommandHandler, "action://declaration/uk/c21/amend");
            DeleteContainerCommand = DelegateCommandFactory.CreateDelegateCommand<List<object>>(this.DeleteContainerCommandHandler, "action://declaration/uk/c21/amend");

            AddTaxLineCommand = DelegateCommandFactory.CreateDelegateCommand<object>(this.AddNewTaxlineCommandHandler, "action://declaration/uk/c21/amend");
            DeleteTaxLineCommand = DelegateCommandFactory.CreateDelegateCommand<List<object>>(this.DeleteTaxlineCommandHandler, "action://declaration/uk/c21/amend");

            AddPackageCommand = DelegateCommandFactory.CreateDelegateCommand<object>(this.AddNewPackageCommandHandler, "action://declaration/uk/c21/amend");
            DeletePackageCommand = DelegateCommandFactory.CreateDelegateCommand<List<object>>(this.DeletePackageCommandHandler, "action://declaration/uk/c21/amend");

            AddSealCommand = DelegateCommandFactory.CreateDelegateCommand<object>(this.AddSealCommandHandler, "action://declaration/uk/c21/amend");
            DeleteSealCommand = DelegateCommandFactory.CreateDelegateCommand<List<object>>(this.DeleteSealCommandHandler, "action://declaration/uk/c21/amend");

            AddItineraryCommand = DelegateCommandFactory.CreateDelegateCommand<object>(this.AddItineraryCommandHandler, "action://declaration/uk/c21/amend");
            DeleteItineraryCommand = DelegateCommandFactory.CreateDelegateCommand<List<object>>(this.DeleteItineraryCommandHandler, "action://declaration/uk/c21/amend");

            OpenDeclarationEdiMessageViewerCommand = DelegateCommandFactory.CreateDelegateCommand<object>(OpenDeclarationEdiMessageViewerCommandHandler);
        }

        /// <summary>
        /// Fetches the latest CUSDEC message for this declaration and shows it in a child-form
        /// viewer. When no message exists, it shows an alert and opens nothing.
        /// </summary>
        private void OpenDeclarationEdiMessageViewerCommandHandler(object obj)
        {
            var cusdecFileResponse = m_DeclarationServiceClient.GetLatestCusdecMessage(m_DomainEntitiesProvider.MakeEntityIdentifier<IEntityIdentifier>(m_Declaration.DeclarationID));
            if (string.IsNullOrEmpty(cusdecFileResponse))
            {
                MessageBoxService.Alert(Resources.OpenDeclarationEdiMessageViewerCaption,
                    Resources.OpenDeclarationEdiMessageViewerText, Resources.OpenDeclarationEdiMessageViewerInstruction);
                return;
            }

            // The view key is the prefix followed directly by the declaration ID, so each
            // declaration has its own viewer in the child-forms region and reopening it reuses
            // that viewer.
            var uri = "view://ediMessageViewer" + m_Declaration.DeclarationID;
            var region = RegionManager.Regions["region://childForms"];
            var view = region.GetView(uri) as IEdiMessageView;

            // First opening: a presenter is resolved and loaded, and its view is registered under
            // the key. If resolution yields null, nothing is shown.
            if (view == null)
            {
                var presenter = Container.Resolve<IEdiMessagePresenter>();
                if (presenter == null)
                    return;
                presenter.DisplayMessage(cusdecFileResponse, m_Declaration.DeclarationUcr, m_Declaration.SadHeader.DeclartionUcrPartNumber);
                view = presenter.View;
                region.Add(presenter.View, uri);
            }

            // Both new and reused viewers are loaded again here, so an already-open viewer shows
            // the latest message before it is activated.
            view.Presenter.DisplayMessage(cusdecFileResponse, m_Declaration.DeclarationUcr, m_Declaration.SadHeader.DeclartionUcrPartNumber);
            region.Activate(view);
        }

        /// <summary>
        /// Shows the party account notes with a message box, unlike the passive alerts shown on
        /// load, in FormShown and on party changes.
        /// </summary>
        private void ShowAlertsCommandHandler(object obj)
        {
            var accounts = new[]
                               {
                                   m_Declaration.SadHeader.ConsigneeParty.Account,
                                   m_Declaration.SadHeader.ConsignorParty.Account,
                                   m_Declaration.SadHeader.DeclarantParty.Account
                               };
            ShowPartyAlerts(accounts, true);
        }

        /// <summary>
        /// Acts only when exactly one row is selected and it is an Itinerary. It then checks the
        /// lock and asks for confirmation, and the deletion goes through
        /// C21Declaration.DeleteItinerary, not the item's own Delete.
        /// </summary>
        private void DeleteItineraryCommandHandler(List<object> itineraries)
        {
            if (itineraries.Count != 1) return;

            if (!(itineraries[0] is Itinerary)) return;

            if (IsDeclarationLocked()) return;

            if (MessageBoxService.PromptDelete(Resources.DeleteItineraryMessage) == PromptDeleteResult.No) return;

            try
            {
                ((C21Declaration)BindingSource.Current).DeleteItinerary((Itinerary)itineraries[0]);
            }
            catch (InvalidOperationException x)
            {
                // The exception message from the failed delete is placed into the alert's detail
                // text.
                MessageBoxService.Alert(Resources.UnableToDeleteRecordCaption, Resources.UnableToDeleteRecordMessage, string.Format(Resources.UnableToDeleteRecordText, x.Message));
            }
        }

        /// <summary>
        /// Adds an itinerary through the wrapper. An InvalidOperationException from the add is
        /// reported as the maximum number of records being exceeded, with 99 in the message. No row
        /// is focused because itineraries use ItineraryController, not a grid presenter.
        /// </summary>
        private void AddItineraryCommandHandler(object obj)
        {
            if (IsDeclarationLocked()) return;

            try
            {
                ((C21Declaration)BindingSource.Current).AddNewItinerary();
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(Resources.ItineraryTypeName, string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.ItineraryTypeName),
                                        string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.ItineraryTypeName, 99));
            }
        }

        /// <summary>
        /// Requires exactly one selected Seal, then leaves the null, lock and confirmation checks
        /// and the deletion to DeleteSubItem.
        /// </summary>
        private void DeleteSealCommandHandler(List<object> seals)
        {
            if (seals.Count != 1) return;

            if (!(seals[0] is Seal)) return;

            DeleteSubItem<Seal>((Seal)seals[0], Resources.DeleteSealMessage);
        }

        /// <summary>
        /// Adds a seal and focuses the first column of its row at index Count - 1. For example, if
        /// the seal count is 4 after the add, row 3 is focused. An InvalidOperationException is
        /// reported as the limit being reached, with 99 in the message.
        /// </summary>
        private void AddSealCommandHandler(object obj)
        {
            if (IsDeclarationLocked()) return;

            try
            {
                ((C21Declaration)BindingSource.Current).AddNewSeal();
                SealGridPresenter.SetFocusFirstColumn(((C21Declaration)BindingSource.Current).Seals.Count - 1);
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(Resources.SealsTypeName, string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.SealsTypeName),
                                        string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.SealsTypeName, 99));
            }
        }

        /// <summary>
        /// Opens the CRM documents lookup for the declaration's party accounts. With no party
        /// carrying an account, it alerts and stops before the dialog.
        /// </summary>
        private void AddDocumentFromClientCommandHandler(object obj)
        {
            if (LookupCrmDocumentsPresenter == null)
                LookupCrmDocumentsPresenter = Container.Resolve<ILookupCrmDocumentsPresenter>();

            // Rebuilt on every invocation, so party or account changes made since the last lookup
            // are picked up.
            m_Parties = GeneratePartyDictionary();

            if (m_Parties.Count == 0)
            {
                MessageBoxService.Alert(Resources.DocumentTypeName, string.Format(Resources.NoXAreStoredAgainstAnyDeclarationParty, Resources.DocumentTypeName), null);
                return;
            }

            SetupAndShowDialogForCrmDocuments();
        }

        /// <summary>
        /// Builds the party type to account ID map from the wrapper's consignee, consignor and
        /// declarant. A party that is a null business object, or whose AccountID is null, is
        /// skipped. For example, a consignee with an account and a consignor without one give a
        /// single Consignee entry.
        /// </summary>
        private Dictionary<PartyType, Guid> GeneratePartyDictionary()
        {
            var result = new Dictionary<PartyType, Guid>();

            var c21Declaration = (C21Declaration)BindingSource.Current;

            if (!c21Declaration.ConsigneeParty.IsBusinessObjectNull())
            {
                // The party is cast to its concrete type to read the nullable AccountID, which is
                // what the skip decision rests on.
                var consigneeAccount = ((ConsigneeParty)c21Declaration.ConsigneeParty).AccountID;
                if (consigneeAccount != null)
                    result.Add(PartyTypeDataRow.Consignee(c21Declaration.ConsigneeParty.Account.PersistenceManager), consigneeAccount.Value);
            }

            if (!c21Declaration.ConsignorParty.IsBusinessObjectNull())
            {
                var consignorAccount = ((ConsignorParty)c21Declaration.ConsignorParty).AccountID;
                if (consignorAccount != null)
                    result.Add(PartyTypeDataRow.Consignor(c21Declaration.ConsignorParty.Account.PersistenceManager), consignorAccount.Value);
            }

            if (!c21Declaration.DeclarantParty.IsBusinessObjectNull())
            {
                var declarantAccount = ((DeclarantParty)c21Declaration.DeclarantParty).AccountID;
                if (declarantAccount != null)
                    result.Add(PartyTypeDataRow.Declarant(c21Declaration.DeclarantParty.Account.PersistenceManager), declarantAccount.Value);
            }

            return result;
        }

        /// <summary>
        /// Prepares the documents lookup with this presenter's controller, the import flag, the C21
        /// flag and the party identities. It loads the grid and shows the dialog modally, and only
        /// an Ok result adds the selected documents. Setting the lookup presenter to null
        /// afterwards makes the next use resolve a fresh one.
        /// </summary>
        private void SetupAndShowDialogForCrmDocuments()
        {
            LookupCrmDocumentsPresenter.PersistenceController = base.PersistenceController;
            LookupCrmDocumentsPresenter.IsImport = m_Declaration.DeclarationType.IsImport;
            LookupCrmDocumentsPresenter.IsC21Declaration = true;
            LookupCrmDocumentsPresenter.SetIdentities(m_Parties);
            LookupCrmDocumentsPresenter.LoadGridCommand.Execute(null);

            var result = ModalDialogService.ShowDialog(LookupCrmDocumentsPresenter.View);
            if (result == MessageDialogResult.Ok)
            {
                // The output is taken with an as-cast, so a different output type reaches
                // ProcessResults as null.
                var returnList = LookupCrmDocumentsPresenter.GetDialogOutput() as IList<ILookupCrmDocumentDialogRow>;
                ProcessResults(returnList);
            }

            LookupCrmDocumentsPresenter = null;
        }

        /// <summary>
        /// Adds one document for each row marked Selected, in list order. Each row is cast to the
        /// concrete LookupCrmDocumentDialogRow. AddNewDocument handles the limit exception itself,
        /// so the loop goes on to later rows even after one add fails.
        /// </summary>
        public void ProcessResults(IList<ILookupCrmDocumentDialogRow> selectedRows)
        {
            foreach (var row in selectedRows.Cast<LookupCrmDocumentDialogRow>())
            {
                if (row.Selected)
                    AddNewDocument(row.CrmDocument);
            }
        }

        /// <summary>
        /// Adds a produced document and copies code, status, part, quantity, reference and reason
        /// from the CRM record. Header-level CRM documents become Header level and all others Agent
        /// level. The limit message uses 139.
        /// </summary>
        private void AddNewDocument(CrmDocument crmDocument)
        {
            try
            {
                var newDocument = ((C21Declaration)BindingSource.Current).AddNewDocument();

                newDocument.DocumentCode = crmDocument.DocumentCode;
                newDocument.DocumentStatus = crmDocument.DocumentStatus;
                newDocument.Part = crmDocument.Part;
                newDocument.Quantity = crmDocument.Quantity;
                newDocument.Reference = crmDocument.Reference;
                newDocument.Reason = crmDocument.Reason;
                newDocument.Level = crmDocument.IsHeaderLevel ? C21LevelType.Header : C21LevelType.Agent;
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(Resources.DocumentTypeName, string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.DocumentTypeName), string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.DocumentTypeName, 139));
            }
        }

        /// <summary>
        /// The AI statement lookup counterpart of AddDocumentFromClientCommandHandler, using the
        /// same party map and the same empty-map alert.
        /// </summary>
        private void AddAiStatementFromClientCommandHandler(object obj)
        {
            if (LookupCrmAiStatementPresenter == null)
                LookupCrmAiStatementPresenter = Container.Resolve<ILookupCrmAiStatementPresenter>();

            m_Parties = GeneratePartyDictionary();

            if (m_Parties.Count == 0)
            {
                MessageBoxService.Alert(Resources.AiStatementTypeName, string.Format(Resources.NoXAreStoredAgainstAnyDeclarationParty, Resources.AiStatementTypeName), null);
                return;
            }

            SetupAndShowDialogForCrmAiStatements();
        }

        /// <summary>
        /// Configured and reset to null in the same way as the documents lookup; only an Ok result
        /// processes the rows.
        /// </summary>
        private void SetupAndShowDialogForCrmAiStatements()
        {
            LookupCrmAiStatementPresenter.PersistenceController = base.PersistenceController;
            LookupCrmAiStatementPresenter.IsImport = m_Declaration.DeclarationType.IsImport;
            LookupCrmAiStatementPresenter.IsC21Declaration = true;
            LookupCrmAiStatementPresenter.SetIdentities(m_Parties);
            LookupCrmAiStatementPresenter.LoadGridCommand.Execute(null);

            var result = ModalDialogService.ShowDialog(LookupCrmAiStatementPresenter.View);
            if (result == MessageDialogResult.Ok)
            {
                var returnList = LookupCrmAiStatementPresenter.GetDialogOutput() as IList<ILookupCrmAiStatementDialogRow>;
                ProcessResults(returnList);
            }

            LookupCrmAiStatementPresenter = null;
        }

        /// <summary>
        /// Adds one AI statement for each Selected row, with no cast to a concrete row type. Limit
        /// failures are handled inside AddNewAiStatement, so the loop goes on.
        /// </summary>
        public void ProcessResults(IList<ILookupCrmAiStatementDialogRow> selectedRows)
        {
            foreach (var row in selectedRows)
            {
                if (row.Selected)
                    AddNewAiStatement(row.CrmAiStatement);
            }
        }

        /// <summary>
        /// Copies the statement code and text from the CRM record and sets Header or Agent level
        /// from IsHeaderLevel. The limit message uses 139.
        /// </summary>
        private void AddNewAiStatement(CrmAiStatement crmAiStatement)
        {
            try
            {
                var newStatement = ((C21Declaration)BindingSource.Current).AddNewAiStatement();

                newStatement.AIStatementCode = crmAiStatement.AIStatementCode;
                newStatement.Text = crmAiStatement.AiStatementText;
                newStatement.Level = crmAiStatement.IsHeaderLevel ? C21LevelType.Header : C21LevelType.Agent;
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(Resources.AiStatementTypeName, string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.AiStatementTypeName), string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.AiStatementTypeName, 139));
            }
        }

        /// <summary>
        /// Same add-and-focus pattern as seals, for tax lines, with 10 in the limit message.
        /// </summary>
        private void AddNewTaxlineCommandHandler(object obj)
        {
            if (IsDeclarationLocked()) return;

            try
            {
                ((C21Declaration)BindingSource.Current).AddNewTaxline();
                TaxLineGridPresenter.SetFocusFirstColumn(((C21Declaration)BindingSource.Current).TaxLines.Count - 1);
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(Resources.TaxlineTypeName, string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.TaxlineTypeName),
                                        string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.TaxlineTypeName, 10));
            }
        }

        /// <summary>
        /// Returns on an empty or multiple selection, so only a single Taxline reaches
        /// DeleteSubItem.
        /// </summary>
        private void DeleteTaxlineCommandHandler(List<object> taxlines)
        {
            if (taxlines.Count == 0 || taxlines.Count > 1)
                return;

            if (!(taxlines[0] is Taxline)) return;

            DeleteSubItem<Taxline>((Taxline)taxlines[0], Resources.DeleteTaxlineMessage);
        }

        /// <summary>
        /// Same add-and-focus pattern for packages, with 99 in the limit message.
        /// </summary>
        private void AddNewPackageCommandHandler(object obj)
        {
            if (IsDeclarationLocked()) return;

            try
            {
                ((C21Declaration)BindingSource.Current).AddNewPackage();
                PackageGridPresenter.SetFocusFirstColumn(((C21Declaration)BindingSource.Current).Packages.Count - 1);
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(Resources.PackageTypeName, string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.PackageTypeName),
                                        string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.PackageTypeName, 99));
            }
        }

        /// <summary>
        /// Only a single selected Package is passed on for deletion.
        /// </summary>
        private void DeletePackageCommandHandler(List<object> packages)
        {
            if (packages.Count == 0 || packages.Count > 1)
                return;

            if (!(packages[0] is Package)) return;

            DeleteSubItem<Package>((Package)packages[0], Resources.DeletePackageMessage);
        }

        /// <summary>
        /// Same add-and-focus pattern for containers, with 99 in the limit message. Container here
        /// means the alias for the business object type declared in the using directives, not the
        /// Unity container property.
        /// </summary>
        private void AddNewContainerCommandHandler(object obj)
        {
            if (IsDeclarationLocked()) return;

            try
            {
                ((C21Declaration)BindingSource.Current).AddNewContainer();
                ContainerGridPresenter.SetFocusFirstColumn(((C21Declaration)BindingSource.Current).Containers.Count - 1);
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(Resources.ContainerTypeName, string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.ContainerTypeName),
                                        string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.ContainerTypeName, 99));
            }
        }

        /// <summary>
        /// Only a single selected Container business object is passed on for deletion.
        /// </summary>
        private void DeleteContainerCommandHandler(List<object> containers)
        {
            if (containers.Count == 0 || containers.Count > 1)
                return;

            if (!(containers[0] is Container)) return;

            DeleteSubItem<Container>((Container)containers[0], Resources.DeleteContainerMessage);
        }

        /// <summary>
        /// Same add-and-focus pattern for previous documents, with 9 in the limit message.
        /// </summary>
        private void AddNewPreviousDocumentCommandHandler(object obj)
        {
            if (IsDeclarationLocked()) return;

            try
            {
                ((C21Declaration)BindingSource.Current).AddNewPreviousDocument();
                PreviousDocumentGridPresenter.SetFocusFirstColumn(((C21Declaration)BindingSource.Current).PreviousDocuments.Count - 1);
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(Resources.PreviousDocumentTypeName, string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.PreviousDocumentTypeName),
                                        string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.PreviousDocumentTypeName, 9));
            }
        }

        /// <summary>
        /// Only a single selected PreviousDocument is passed on for deletion.
        /// </summary>
        private void DeletePreviousDocumentCommandHandler(List<object> previousDocuments)
        {
            if (previousDocuments.Count == 0 || previousDocuments.Count > 1)
                return;

            if (!(previousDocuments[0] is PreviousDocument)) return;

            DeleteSubItem<PreviousDocument>((PreviousDocument)previousDocuments[0], Resources.DeletePreviousDocumentMessage);
        }

        /// <summary>
        /// Adds an empty produced document and focuses its row, counted in ProducedDocuments. The
        /// limit message uses 139.
        /// </summary>
        private void AddNewDocumentCommandHandler(object obj)
        {
            if (IsDeclarationLocked()) return;

            try
            {
                ((C21Declaration)BindingSource.Current).AddNewDocument();
                DocumentGridPresenter.SetFocusFirstColumn(((C21Declaration)BindingSource.Current).ProducedDocuments.Count - 1);
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(Resources.DocumentTypeName, string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.DocumentTypeName),
                                        string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.DocumentTypeName, 139));
            }
        }

        /// <summary>
        /// Requires a single C21Document and then checks the lock and asks for confirmation.
        /// Deletion goes through the wrapper's DeleteC21Document, not through DeleteSubItem.
        /// </summary>
        private void DeleteDocumentCommandHandler(List<object> documents)
        {
            if (documents.Count == 0 || documents.Count > 1)
                return;

            if (!(documents[0] is C21Document)) return;

            if (IsDeclarationLocked()) return;

            if (MessageBoxService.PromptDelete(Resources.DeleteDocumentMessage) == PromptDeleteResult.No) return;

            try
            {
                ((C21Declaration)BindingSource.Current).DeleteC21Document(documents[0] as C21Document);
            }
            catch (InvalidOperationException x)
            {
                MessageBoxService.Alert(Resources.UnableToDeleteRecordCaption, Resources.UnableToDeleteRecordMessage, string.Format(Resources.UnableToDeleteRecordText, x.Message));
            }
        }

        /// <summary>
        /// Adds an empty AI statement and focuses its row. The limit message uses 139.
        /// </summary>
        private void AddNewAiStatementCommandHandler(object obj)
        {
            if (IsDeclarationLocked()) return;

            try
            {
                ((C21Declaration)BindingSource.Current).AddNewAiStatement();
                AiStatementGridPresenter.SetFocusFirstColumn(((C21Declaration)BindingSource.Current).AiStatements.Count - 1);
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(Resources.AiStatementTypeName, string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.AiStatementTypeName),
                                        string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.AiStatementTypeName, 139));
            }
        }

        /// <summary>
        /// Mirrors DeleteDocumentCommandHandler for AI statements and removes them through
        /// DeleteC21AiStatement.
        /// </summary>
        private void DeleteAiStatementCommandHandler(List<object> aiStatements)
        {
            if (aiStatements.Count == 0 || aiStatements.Count > 1)
                return;

            if (!(aiStatements[0] is C21AIStatement)) return;

            if (IsDeclarationLocked()) return;

            if (MessageBoxService.PromptDelete(Resources.DeleteAiStatementMessage) == PromptDeleteResult.No) return;

            try
            {
                ((C21Declaration)BindingSource.Current).DeleteC21AiStatement(aiStatements[0] as C21AIStatement);
            }
            catch (InvalidOperationException x)
            {
                MessageBoxService.Alert(Resources.UnableToDeleteRecordCaption, Resources.UnableToDeleteRecordMessage, string.Format(Resources.UnableToDeleteRecordText, x.Message));
            }
        }

        /// <summary>
        /// Reads the lock flag from the wrapper and, when it is set, shows the locked-record alert
        /// itself, so callers only need to return on true.
        /// </summary>
        private bool IsDeclarationLocked()
        {
            if (((C21Declaration)BindingSource.Current).Locked)
            {
                MessageBoxService.Alert(Resources.LockedRecordCaption, Resources.LockedRecordMessage, Resources.LockedRecordText);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shared delete path for sub-items that are removed by their own Delete. A null business
        /// object is ignored. It then checks the lock, asks for confirmation with the given prompt,
        /// and reports an InvalidOperationException with its message.
        /// </summary>
        private void DeleteSubItem<TSubItem>(TSubItem item, string prompt) where TSubItem : CYRETIXBusinessObject
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(item))
                return;

            if (IsDeclarationLocked()) return;

            if (MessageBoxService.PromptDelete(prompt) == PromptDeleteResult.No) return;

            try
            {
                item.Delete();
            }
            catch (InvalidOperationException x)
            {
                MessageBoxService.Alert(Resources.UnableToDeleteRecordCaption, Resources.UnableToDeleteRecordMessage, string.Format(Resources.UnableToDeleteRecordText, x.Message));
            }
        }

        /// <summary>
        /// Opens a shed lookup over all UK sheds, filtered on code and name. The argument becomes
        /// the initial lookup text only when it is a string, otherwise null. With no selection
        /// nothing changes; otherwise the shed is stored and the bindings are refreshed.
        /// </summary>
        private void LookupGoodsLocationShedCommandHandler(object eventArgs)
        {
            var result = LookupDialogService.Lookup<Shed>(null, new Dictionary<string, object>
                                                                                {
                                                                                    { "LookupText", eventArgs as string },
                                                                                    { "Title", Resources.LookupShedTitle },
                                                                                    { "Description", Resources.LookupShedDescription },
                                                                                    { "PersistenceController", PersistenceController },
                                                                                    { "RdbQuery", ShedQueries.GetAllUkSheds() },
                                                                                    { "FilterColumns",  new[] {EntityPropertyDescriptors.Shed.Code.Name, EntityPropertyDescriptors.Shed.Name_.Name} }
                                                                                });
            if (result.IsBusinessObjectNull())
                return;

            ((C21Declaration)BindingSource.Current).GoodsLocationShed = result;
            // Passing false to ResetBindings refreshes the bound values without signalling a
            // schema change, so controls redisplay the new shed.
            BindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Same lookup pattern for goods location ports, with a dedicated grid builder and
        /// filtering on code and location. The chosen location is stored through the wrapper's
        /// GoodsLocaton property.
        /// </summary>
        private void LookupGoodsLocationCommandHandler(object eventArgs)
        {
            var result = LookupDialogService.Lookup<GoodsLocation>(null, new Dictionary<string, object>
                                                                                {
                                                                                    { "LookupText", eventArgs as string },
                                                                                    { "Title", Resources.LookupGoodsLocationTitle },
                                                                                    { "Description", Resources.LookupGoodsLocationDescription },
                                                                                    { "GridBuilderName", "grid://goodsLocationPortLookupGrid" },
                                                                                    { "PersistenceController", PersistenceController },
                                                                                    { "RdbQuery", GoodsLocationQueries.GetLocationOfGoodsPortsLookupQuery() },
                                                                                    { "FilterColumns",  new[] {EntityPropertyDescriptors.GoodsLocation.Code.Name, EntityPropertyDescriptors.GoodsLocation.Location.Name} }
                                                                                });
            if (result.IsBusinessObjectNull())
                return;

            ((C21Declaration)BindingSource.Current).GoodsLocaton = result;
            BindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Unsaved changes are saved first, and printing is abandoned if that save fails. The
        /// reprint presenter is resolved with SafeResolve, and a null result skips printing.
        /// </summary>
        private void PrintCommandHandler(object obj)
        {
            if (PersistenceController.HasChanges && !DoSave()) return;

            var presenter = Container.SafeResolve<IReprintEntryReportPresenter>();
            if (presenter == null)
                return;

            presenter.ShowDialog(m_Declaration);
        }

        /// <summary>
        /// Hands the SAD header to FecFailureController to confirm FEC failures.
        /// </summary>
        private void FecCommandHandler(object obj)
        {
            FecFailureController.ConfirmFecFailures(m_Declaration.SadHeader);
        }

        /// <summary>
        /// Resolves the errors presenter on first use and shows the dialog for this declaration
        /// with the shared persistence controller.
        /// </summary>
        private void ChiefErrorsCommandHandler(object obj)
        {
            if (ErrorsPresenter == null)
                ErrorsPresenter = Container.Resolve<IDeclarationErrorsPresenter>();

            ErrorsPresenter.ShowDialog(m_Declaration, PersistenceController);
        }

        /// <summary>
        /// After the user agrees, clears the lock in memory and calls UpdateViewMode so controls,
        /// grids and party presenters become editable. The cleared lock is saved only by a later
        /// save.
        /// </summary>
        private void UnlockDeclarationCommandHandler(object obj)
        {
            var unlock = MessageBoxService.PromptQuestion(Resources.UnlockCaption, Resources.UnlockMessage, Resources.UnlockMessageText);

            if (unlock == PromptQuestionResult.No)
                return;

            m_Declaration.Locked = false;
            UpdateViewMode();
        }

        /// <summary>
        /// The third argument to IsAuthorised is passed as true for this check. Without permission
        /// the user sees the no-create-permission alert. Otherwise the view is validated and
        /// CloneDeclarationController copies the declaration and opens it for editing.
        /// </summary>
        private void CopyDeclarationCommandHandler(object obj)
        {
            if (!AuthorisationService.IsAuthorised("action://declaration/uk/c21/copy", BindingSource.Current, true))
            {
                MessageBoxService.Alert(Resources.C21DeclarationPresenterCopyDeclarationCommandHandlerNoCreateDeclarationPermissionCaption,
                Resources.C21DeclarationPresenterCopyDeclarationCommandHandlerNoCreateDeclarationPermissionInstruction,
                Resources.C21DeclarationPresenterCopyDeclarationCommandHandlerNoCreateDeclarationPermissionDetail);
                return;
            }
            View.Validate();
            CloneDeclarationController.CopyAndEdit(m_Declaration, MessageBoxService, RegionManager, Container);
        }

        /// <summary>
        /// Clones an existing ICR or ECR declaration into this presenter's persistence controller
        /// and binds and configures it like a loaded one. A null source or any other declaration
        /// type returns null and leaves this presenter unconfigured.
        /// </summary>
        public BusinessObjectSummary CreateFromDeclaration(Declaration declarationToCopy)
        {
            if (declarationToCopy.IsBusinessObjectNull())
                return null;

            if (!DoesPresenterDealWithDeclaration(declarationToCopy.DeclarationType))
            {
                return null;
            }

            // The clone is built inside CreateEntity with the controller's persistence manager, so
            // the new rows belong to this presenter's controller.
            m_Declaration = PersistenceController.CreateEntity(pm => BusinessObjectCloner.CloneDeclaration(declarationToCopy, pm));
            var object4Binding = new C21Declaration(m_Declaration);
            var bindingList = new BindableList<C21Declaration> { object4Binding };
            BindingSource = new BindingSource(bindingList, string.Empty);

            var declBindingList = new BindableList<Declaration> { m_Declaration };
            DeclarationBindingSource = new BindingSource(declBindingList, string.Empty);

            ConfigureView();

            return BusinessObjectSummary.Create(m_Declaration);
        }

        /// <summary>
        /// Compares the type with the ICR and ECR rows from the type's own persistence manager, so
        /// the comparison uses rows from the same manager.
        /// </summary>
        static bool DoesPresenterDealWithDeclaration(DeclarationType type)
        {
            return type == DeclarationTypeDataRow.ICR(type.PersistenceManager) || type == DeclarationTypeDataRow.ECR(type.PersistenceManager);
        }

        /// <summary>
        /// Deletes the declaration and closes the view, cancelling the job task first when one
        /// exists.
        /// </summary>
        private void DeleteCommandHandler(object obj)
        {
            // New ones can just be deleted from memory, so take care of that first
            if (m_NewDeclaration)
            {
                // For a never-saved declaration, confirming the delete only cancels the task and
                // closes the view; nothing is written to the database.
                if (MessageBoxService.PromptDelete(Resources.PromptDeleteDeclarationMessage) == PromptDeleteResult.No) return;

                if (!m_JobTaskStatus.IsBusinessObjectNull())
                {
                    EventAggregator.GetEvent<CancelTaskButtonEvent>().Publish(BusinessObjectSummary.Create(m_JobTaskStatus));
                }

                EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
                return;
            }

            // OK it's been saved to db, so get the delete declaration presenter to deal with db deletion
            var deleteDeclarationController = Container.Resolve<IDeleteDeclarationController>();
            // The delete controller is given the shared controller, so the deletion is made on the
            // entities this editor loaded.
            deleteDeclarationController.PersistenceController = base.PersistenceController;
            // When deletion does not complete, the view stays open and the job task is left alone.
            if (!deleteDeclarationController.DeleteDeclaration(m_Declaration)) return;

            if (!m_JobTaskStatus.IsBusinessObjectNull())
            {
                EventAggregator.GetEvent<CancelTaskButtonEvent>().Publish(BusinessObjectSummary.Create(m_JobTaskStatus));
            }

            EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// Closes the view only when SaveAndSend reports success; any failed step leaves the editor
        /// open.
        /// </summary>
        private void SendCommandHandler(object obj)
        {
            if (!SaveAndSend()) return;
            EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// Closes at once when there are no changes. A declaration that needs a reason for
        /// amendment is sent after a Yes, and any other answer leaves it open and unsaved.
        /// Otherwise a plain save closes the view on success.
        /// </summary>
        private void SaveCommandHandler(object obj)
        {
            if (PersistenceController.HasChanges)
            {
                if (m_Declaration.IsReasonForAmendmentRequired())
                {
                    if (MessageBoxService.PromptQuestion(Resources.ClearedDeclaration, Resources.ClearedDeclarationAmendmentTitleSave,
                                                         Resources.ClearedDeclarationAmendmentQuestionSave) == PromptQuestionResult.Yes)
                        if (SaveAndSend())
                            EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
                }
                else if (DoSave())
                {
                    EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
                }
            }
            else
                EventAggregator.GetEvent<CloseViewEvent>().Publish(View);

        }

        /// <summary>
        /// Runs view validation and fatal rule validation, removes empty sub-entities and saves. On
        /// success it logs creation once, notifies the declaration service and publishes
        /// modified-declaration and job-links messages. Returns false at the first failing step,
        /// before anything is written.
        /// </summary>
        private bool DoSave()
        {
            if (ErrorsPresenter != null)
                ErrorsPresenter.ClearDialog();

            // When the view's own validation fails, the save stops before any rule validation.
            if (!View.Validate()) return false;

            // Only fatal errors are collected. The warehouse-site rule is added as one more fatal
            // result so that it goes through the same dialog.
            var validate = m_Declaration.ValidateThis(FailedValidationType.FatalError).ToList();
            if (!ValidWarehouseSite())
            {
                validate.Add(new FailedValidationResult
                {
                    RuleName = Resources.DeclarationHeaderWarehouseSiteValidationRuleName,
                    ErrorType = FailedValidationType.FatalError,
                    ErrorMessage = Resources.DeclarationHeaderWarehouseSiteValidationRuleErrorMessage
                });
            }

            // When the validation dialog service rejects the collected results, the save is
            // abandoned.
            if (!ValidationDialogService.CheckAndNotify(validate))
            {
                return false;
            }

            ((C21Declaration)BindingSource.Current).RemoveEmptySubEntities();
            // Empty sub-rows are removed from the wrapper just before SaveChanges, so only rows
            // that were filled in are saved. A failed save stops here, with no messages and the
            // new-declaration flag unchanged.
            if (!PersistenceController.SaveChanges()) return false;

            // The creation is logged on the first successful save of a new declaration only,
            // because the flag is cleared right after.
            if (m_NewDeclaration)
            {
                LogNewDeclarationCreation(m_Declaration.DeclarationType.Code);
                m_NewDeclaration = false;
            }

            // The declaration service is told about the save by ID, and the modified-declaration
            // process message is then sent with the entity.
            m_DeclarationServiceClient.AfterDeclarationSaved(m_Declaration.DeclarationID);

            SendMessageService.Send(m_Declaration, "process://process.modified.declaration");

            // Written after every successful save, not only when sending, with the UCR, part
            // number, type code and item count.
            LogDeclarationSend(m_Declaration.SadHeader.DeclarationUcr, m_Declaration.SadHeader.DeclartionUcrPartNumber,
                m_Declaration.DeclarationType.Code, m_Declaration.SadHeader.DeclarationItems.Count);

            // When the declaration belongs to a job, the job header gets its own process message.
            if (!m_Declaration.JobHeader.IsBusinessObjectNull())
            {
                SendMessageService.Send(m_Declaration.JobHeader, "process://process.joblinksupdated.job");
            }

            return true;
        }

        /// <summary>
        /// Blocks a save only for an ICR declaration whose premises trader has a current warehouse
        /// authorisation while the warehouse site name is null or empty. For example, an ECR
        /// returns true at once, and an ICR with an authorisation and an empty site name returns
        /// false.
        /// </summary>
        private bool ValidWarehouseSite()
        {
            if (!DetermineDeclarationTypeSupportsCustomsWarehousing())
            {
                return true;
            }

            if (!DetermineValidWarehouseAuthorisation())
            {
                return true;
            }

            return !string.IsNullOrEmpty(m_Declaration.SadHeader.CustomsWarehouseSite.Name);
        }

        /// <summary>
        /// Only ICR counts as supporting customs warehousing here, compared against the row from
        /// the type's own persistence manager.
        /// </summary>
        private bool DetermineDeclarationTypeSupportsCustomsWarehousing()
        {
            return m_Declaration.DeclarationType == DeclarationTypeDataRow.ICR(m_Declaration.DeclarationType.PersistenceManager);
        }
        /// <summary>
        /// Looks up warehouse authorisations for the premises party's trader identity number, with
        /// clauses on ActiveToDate (null, or today or later) and ActiveFromDate (today or earlier)
        /// joined by an Or operator. Any result counts as a valid authorisation.
        /// </summary>
        private bool DetermineValidWarehouseAuthorisation()
        {
            var warehouseAuthorisationQuery = new RdbQuery(typeof(CustomsWarehouseAuthorisation), CustomsWarehouseAuthorisationDataRow.WarehouseAuthorisationEntityColumn, EntityQueryOp.EQ,
                 m_Declaration.SadHeader.PremisesParty.TradersIdentityNumber);
            warehouseAuthorisationQuery.AddClause(CustomsWarehouseAuthorisationDataRow.ActiveToDateEntityColumn, EntityQueryOp.IsNull);
            warehouseAuthorisationQuery.AddClause(CustomsWarehouseAuthorisationDataRow.ActiveToDateEntityColumn, EntityQueryOp.GE, DateTime.Now.Date);
            warehouseAuthorisationQuery.AddOperator(EntityBooleanOp.Or);
            warehouseAuthorisationQuery.AddClause(CustomsWarehouseAuthorisationDataRow.ActiveFromDateEntityColumn, EntityQueryOp.LE, DateTime.Now.Date);

            var authorisationsFound = PersistenceController.FetchEntities<CustomsWarehouseAuthorisation>(warehouseAuthorisationQuery);

            // A null or empty result counts as no authorisation, which makes ValidWarehouseSite
            // accept the declaration.
            if (authorisationsFound == null || authorisationsFound.Count == 0)
            {
                return false;
            }
            return true;
        }

        private void LogNewDeclarationCreation(string declarationType)
        {
            Logger.Info(string.Format("Creating new C21 Declaration of type - {0}", declarationType));
        }

        private void LogDeclarationSend(string ducr, string ducrPartNumber, string declarationType, int noOfItems)
        {
            Logger.Trace(x => x.Message(string.Format("Sending C21 Declaration of Ducr {0}, DucrPartNumber {1}, Type {2} and Number Of Items {3}",
                    ducr, ducrPartNumber, declarationType, noOfItems)));
        }

        /// <summary>
        /// Send path. It returns false on a locked declaration or when authorisation, the amendment
        /// reason or the send checker stops it. It also returns false when DoSave fails or no
        /// gateway is found, and otherwise returns whatever sending reports.
        /// </summary>
        private bool SaveAndSend()
        {
            // A locked declaration only offers to unlock, and the method returns false even if the
            // user unlocks it, so sending has to be started again.
            if (m_Declaration.Locked)
            {
                UnlockDeclarationCommandHandler(null);
                return false;
            }

            // The send authorisation is checked only for declarations created by the current user
            // or with an empty creator; declarations created by others skip this check.
            if (m_Declaration.CreatedBy == m_UserInfoService.UserId || m_Declaration.CreatedBy == Guid.Empty)
            {
                if (!AuthorisationService.IsAuthorised("action://declaration/userCreated/uk/send", m_Declaration))
                    return false;
            }

            // A missing reason for amendment stops the send before any save.
            if (m_Declaration.IsReasonForAmendmentRequired())
                if (!GetReasonForAmendment()) return false;

            // The checker may ask the user to confirm sending an import declaration not linked to
            // inventory, and a refusal stops the send.
            if (!Container.Resolve<DeclarationSendChecker>().CheckUserWantsToSendNonInventoryLinkedImportDeclaration(m_Declaration)) return false;

            if (!DoSave()) return false;

            // The declaration is saved before the gateway is resolved. If no gateway name is
            // found, it stays saved but unsent and false is returned.
            var uri = Container.Resolve<DeclarationGatewayResolver>().GetGatewayName(m_Declaration);

            if (string.IsNullOrEmpty(uri)) return false;

            // Sends the declaration as a CUSDEC message, with the declaration type code as the
            // last argument.
            return SendMessageService.Send(m_Declaration, uri, "CUSDEC", m_Declaration.DeclarationType.Code);
        }

        /// <summary>
        /// Asks for the amendment reason in a modal form; Cancel returns false. The using block
        /// disposes the form once the reason has been read.
        /// </summary>
        private bool GetReasonForAmendment()
        {
            using (var frm = new ReasonForAmendmentForm(Resources.ReasonForAmendmentCaption, Resources.ReasonForAmendmentDesciption, MessageBoxService))
            {
                if (frm.ShowDialog() == DialogResult.Cancel)
                    return false;

                // need no blank line on sad header form !
                Amendment amendment;
                // Only the first amendment is written. It is created when none exists and reused
                // otherwise, so repeated sends overwrite the same reason.
                if (m_Declaration.SadHeader.Amendments.Count == 0)
                {
                    amendment = m_Declaration.SadHeader.AddNewAmendment();
                }
                else
                {
                    amendment = m_Declaration.SadHeader.Amendments[0];
                }
                amendment.Reason = frm.Reason;
            }

            return true;
        }

        /// <summary>
        /// Replaces the wrapper binding source and reconfigures the view. ConfigureView also reads
        /// DeclarationBindingSource and m_Declaration, so these must already hold the same
        /// declaration.
        /// </summary>
        public void SetBindingSource(BindingSource bindingSource)
        {
            BindingSource = bindingSource;
            ConfigureView();
        }

        /// <summary>
        /// Handles the SAD header's ShouldUpdateDucr event. Only a Cancel answer blocks the UCR
        /// update.
        /// </summary>
        private void RaiseBeforeDeclarationUcrUpdate(object sender, CustomCancelEventArgs e)
        {
            // Cancel is opposite of affirmative
            e.Cancel = MessageBoxService.PromptConfirm(Resources.DeclarationUcrCaption, Resources.DeclarationUcrTitleQuestion,
                                                       Resources.DeclarationUcrDetailedQuestion) == PromptConfirmResult.Cancel;
        }

        /// <summary>
        /// Wires a freshly bound declaration. It subscribes to header events, binds the view, sets
        /// up grids and parties and fills the dropdowns. It fixes the controller's save order as
        /// Declaration and SadHeader first and DeclarationItem last, clears an invalid stored UCR
        /// and attaches persistence behaviours and validation. Finally it sets up the view and the
        /// inventory locks and restores the notification panel.
        /// </summary>
        private void ConfigureView()
        {
            // Reads the type code from the wrapper, so BindingSource must already be set.
            m_SubDivisionListConverterName = GetSubDivisionListConverterName(BindingSource);

            var sadHeader = ((Declaration)DeclarationBindingSource.Current).SadHeader;
            // Goods-location and supervising-office changes are handled by
            // SadHeaderPropertyChanged, and UCR changes wait for the user's confirmation.
            sadHeader.PropertyChanged += SadHeaderPropertyChanged;
            sadHeader.ShouldUpdateDucr += RaiseBeforeDeclarationUcrUpdate;

            // bind the data
            View.SetBindingSource(BindingSource, DeclarationBindingSource, base.PersistenceController);

            // Setup is called with the import flag, container, this presenter and the controller
            // before the party build-up manager is resolved and given the declaration.
            C21DeclarationPresenterSetup.ConfigurePresenter(m_Declaration.DeclarationType.IsImport, Container, this, base.PersistenceController);
            DeclarationPartyBuildUpManager = Container.Resolve<IC21DeclarationPartyBuildUpManager>();
            DeclarationPartyBuildUpManager.PersistenceController = base.PersistenceController;
            DeclarationPartyBuildUpManager.SetupManagers();
            DeclarationPartyBuildUpManager.ManageDeclaration((C21Declaration)BindingSource.Current);
            SetupParties();

            // Runs after the parties so the list builders apply to a view whose party controls are
            // already set.
            PopulateDropdownLists();

            // Alter the default save order
            PersistenceController.SetDefaultSaveOrder(new[] { typeof(Declaration),
                                                              typeof(SadHeader),
                                                              typeof(ConsigneeParty),
                                                              typeof(ConsignorParty),
                                                              typeof(DeclarantParty),
                                                              typeof(PremisesParty),
                                                              typeof(QuasalixSupervisingOfficeParty),
                                                              typeof(DeclaredWarehouseSite),
                                                              typeof(FecFailure),
                                                              typeof(Document),
                                                              typeof(AIStatement),
                                                              typeof(DeclarationItem)});

            // A non-empty stored UCR is checked after trimming against a pattern: a digit, two
            // capital letters, then 1 to 32 of capitals, digits, hyphens or parentheses. If it
            // fails, the UCR is set to empty. For example, 9GB123 is kept and GB123 is cleared
            // because it does not start with a digit.
            if (!(m_Declaration.SadHeader.IsBusinessObjectNull()) && !string.IsNullOrEmpty(m_Declaration.SadHeader.DeclarationUcr))
            {
                if (!RegexLibrary.TestValid("^[0-9][A-Z][A-Z][\\-A-Z0-9\\(\\)]{1,32}$", m_Declaration.SadHeader.DeclarationUcr.Trim()))
                    m_Declaration.SadHeader.DeclarationUcr = string.Empty;
            }

            // Attach Validation behaviour
            PersistenceController.Behaviours.Attach(new BusinessObjectValidationPersistenceBehaviour<Declaration>());
            // Together with the validation behaviour above, these behaviours act on the shared
            // controller's save operations.
            PersistenceController.Behaviours.Attach(new CallBeforeSavePersistenceBehaviour());

            // Maps a unique index violation on IX_UniqueDeclarationUcr to the duplicate UCR alert
            // instead of a raw database error.
            PersistenceController.Behaviours.Attach(new ErrorMessageHandlerBehaviour(MessageBoxService)
                .AddMessage(new UniqueIndexViolationErrorMessage
                        {
                            IndexName = "IX_UniqueDeclarationUcr",
                            AlertMessage = new AlertMessage { MessageText = Resources.DuplicateDucrMessage }
                        }));

            ((DeclarationDataRow)m_Declaration).SadHeader.ConsigneeParty.PropertyChanged += OnDeclarationChanged;
            ((DeclarationDataRow)m_Declaration).SadHeader.ConsignorParty.PropertyChanged += OnDeclarationChanged;
            ((DeclarationDataRow)m_Declaration).SadHeader.DeclarantParty.PropertyChanged += OnDeclarationChanged;
            ((DeclarationDataRow)m_Declaration).SadHeader.PropertyChanged += OnDeclarationChanged;

            // The validator watches the declaration; Dispose unbinds it and cancels pending
            // validation. The binder is constructed without keeping a reference and is given the
            // validator and the view's notification panel.
            m_BackgroundValidator = new BackgroundEntityValidator(m_Declaration);
            new BackgroundEntityValidatorBinder(m_BackgroundValidator, View.ValidationNotification);
            // Bound with the declaration type code and the shared controller, and unbound in
            // Dispose.
            m_PropertyChangedController.Bind(m_Declaration, m_Declaration.DeclarationType.Code, this.PersistenceController);

            // SetupView ends with UpdateViewMode, which uses the party presenters created earlier
            // in this method.
            SetupView();
            // Runs after SetupView, whose UpdateViewMode sets the read-only state on all controls,
            // so these specific locks are applied after that.
            LockInventoryLinkedControls();

            // Restores the message filter and window size that Dispose saved through the settings
            // service.
            View.ValidationNotification.IntialiseToolbar(SettingsService.GetValueWithDefault("settings://lastDeclarationMessageFilter", MessageFilter.NoFilter));
            View.ValidationNotification.Size = SettingsService.GetValue<Size>("settings://lastDeclarationMessageWindowSize");

        }

        /// <summary>
        /// Lock some controls if we're dealing with an import linked to inventory
        /// </summary>
        private void LockInventoryLinkedControls()
        {
            // Applies only to imports that have a master UCR and a badge. Exports, or imports
            // missing either value, are left editable.
            if (m_Declaration.DeclarationType.IsExport || string.IsNullOrEmpty(m_Declaration.SadHeader.MasterUcr) || m_Declaration.SadHeader.Badge.IsBusinessObjectNull())
                return;

            View.SetDeclarantBadgeControlReadOnly();
            View.SetTotalPackagesControlReadOnly();
            View.SetMasterUcrControlReadOnly();
            // The goods location port also becomes read-only unless the declaration is linked to
            // an ocean import job.
            if (m_Declaration.JobHeader.IsBusinessObjectNull() || m_Declaration.JobHeader.JobType != JobTypeDataRow.OceanImport(m_Declaration.PersistenceManager))
            {
                View.SetGoodsLocationPortControlReadOnly();
            }
        }

        /// <summary>
        /// Any change on the SAD header or the three parties refreshes the wrapper's bindings so
        /// derived values are shown again.
        /// </summary>
        private void OnDeclarationChanged(object sender, PropertyChangedEventArgs e)
        {
            BindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Applies list builders for subdivision, both deferment prefixes, representation and
        /// transport payment method, then the badge list. The subdivision converter name is empty
        /// for types other than ICR and ECR.
        /// </summary>
        private void PopulateDropdownLists()
        {
            View.ApplyListBuilder(this.ListConverterService.GetBuilder(PersistenceController, C21BindingConstants.SubDivision, m_SubDivisionListConverterName));
            View.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController, C21BindingConstants.FirstDanPrefix, "listConverterService://declarationDefermentPrefix"));
            View.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController, C21BindingConstants.SecondDanPrefix, "listConverterService://declarationDefermentPrefix"));
            View.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController, C21BindingConstants.Representation, "listConverterService://declarationRepresentation"));
            View.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController, C21BindingConstants.TransportChargesMethodOfPayment, "listConverterService://declarationTransportMethodOfPayment"));

            SetupBadgeListConverter();
        }

        /// <summary>
        /// Fetches the badges of the logged-in user for the declaration's direction and wraps each
        /// in a view object. The list is sorted by display text, and the wrapped badge is the bound
        /// value.
        /// </summary>
        private void SetupBadgeListConverter()
        {
            var badgeQuery = m_Declaration.DeclarationType.IsImport
                                  ? BadgeQueries.GetAllImportBadgeCodesForUserQuery(PersistenceController.LoggedInUser)
                                  : BadgeQueries.GetAllExportBadgeCodesForUserQuery(PersistenceController.LoggedInUser);

            var metaData = new BindableList<DeclarationBadgeViewObject>(
                PersistenceController.FetchEntities<Badge>(badgeQuery)
                    .Select(badge => new DeclarationBadgeViewObject(badge)).ToList()
                );

            var converter = new ListConverter(typeof(DeclarationBadgeViewObject))
            {
                ListSource = new BindingSource(metaData, string.Empty)
            };
            converter.Sort(Utilities.GetMemberName<DeclarationBadgeViewObject>(x => x.DisplayValue), ListSortDirection.Ascending);
            converter.DisplayMember = Utilities.GetMemberName<DeclarationBadgeViewObject>(x => x.DisplayValue);
            converter.ValueMember = Utilities.GetMemberName<DeclarationBadgeViewObject>(x => x.WrappedBadge);
            View.ApplyBadgeListConverter(converter);
        }

        /// <summary>
        /// Chooses the subdivision list converter from the type code; any code other than ICR or
        /// ECR yields an empty string.
        /// </summary>
        private static string GetSubDivisionListConverterName(BindingSource bindingSource)
        {
            switch (((C21Declaration)bindingSource.Current).DeclarationType.Code)
            {
                case "ICR": return "listConverterService://declarationTypeSubDivisionIcr";
                case "ECR": return "listConverterService://declarationTypeSubDivisionEcr";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Imports get deferment control smarts and drop the controls used only for exports, and
        /// exports do the reverse. The CPC predictive text is then set up, and UpdateViewMode
        /// applies the lock state last.
        /// </summary>
        private void SetupView()
        {
            if (m_Declaration.DeclarationType.IsImport)
            {
                var defermentManager = new DefermentControlManager(this.PersistenceController);
                View.EnableDefermentControlSmarts = defermentManager;
                View.RemoveUnusedControlsForImports();
            }
            else
            {
                View.RemoveUnusedControlsForExports();
            }

            // setup not proper smart tag, it's contxtmenu
            CpcCodePredictiveTextManager = Container.Resolve<CpcCodePredictiveTextManager>();
            // CPC suggestions follow the declaration direction, and the C88 entry flag is always
            // false in this editor.
            CpcCodePredictiveTextManager.IsImportCpc = m_Declaration.DeclarationType.IsImport;
            CpcCodePredictiveTextManager.C88EntryType = false;
            CpcCodePredictiveTextManager.SetupCpcCodePredictiveText(this.PersistenceController, View.ApplyPredictiveTextToCpcCode);

            UpdateViewMode();
        }

        /// <summary>
        /// A GoodsLocationID change may prompt for the port, and a supervising office change
        /// refreshes the raw declaration bindings.
        /// </summary>
        private void SadHeaderPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Utilities.GetMemberName<SadHeader>(x => x.GoodsLocationID))
            {
                CheckGoodsLocationPort();
            }
            if (e.PropertyName == Utilities.GetMemberName<SadHeader>(x => x.QuasalixSupervisingOffice))
            {
                DeclarationBindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// Only a goods location with code STN triggers the question. The Southampton button
        /// selects the GBSOU location and any other answer selects GBSTN.
        /// </summary>
        private void CheckGoodsLocationPort()
        {
            var currentDeclaration = (C21Declaration)BindingSource.Current;
            if (currentDeclaration.GoodsLocaton.IsBusinessObjectNull() || ((GoodsLocation)currentDeclaration.GoodsLocaton).Code != "STN")
                return;

            var messageBoxConfig = new CustomDialogConfig
                                   {
                                       WindowTitle = Resources.GoodsLocationColumnCaption,
                                       MainInstruction = Resources.GoodsLocationIsSouthamptonMessage,
                                       MessageText = Resources.GoodsLocationIsSouthamptonText,
                                       Buttons = new[] { new CustomDialogButton(SouthamptonButton, Resources.GoodsLocationIsSouthamptonButtonCaption), new CustomDialogButton(StansteadButton, Resources.GoodsLocationIsStansteadButtonCaption) },
                                       UseCommandButtons = true
                                   };

            if (MessageBoxService.PromptCustom(messageBoxConfig) == SouthamptonButton)
            {
                SetPortCodeToSouthampton(currentDeclaration);
                return;
            }

            SetPortCodeToStanstead(currentDeclaration);
        }

        /// <summary>
        /// Replaces the goods location only when exactly one UN location matches the code; with
        /// zero or several matches the STN location stays.
        /// </summary>
        private void SetPortCodeToStanstead(C21Declaration currentDeclaration)
        {
            var unlocs = PersistenceController.FetchEntities<UnLocation>(UnLocationQueries.GetUnLocationsByUnLocationCode("GBSTN"));
            if (unlocs.Count == 1)
            {
                currentDeclaration.GoodsLocaton = ((UnLocation)unlocs[0]).GoodsLocation;
            }
        }

        /// <summary>
        /// Same single-match rule as SetPortCodeToStanstead, for the Southampton code.
        /// </summary>
        private void SetPortCodeToSouthampton(C21Declaration currentDeclaration)
        {
            var unlocs = PersistenceController.FetchEntities<UnLocation>(UnLocationQueries.GetUnLocationsByUnLocationCode("GBSOU"));
            if (unlocs.Count == 1)
            {
                currentDeclaration.GoodsLocaton = ((UnLocation)unlocs[0]).GoodsLocation;
            }
        }

        /// <summary>
        /// Each party gets its own presenter and control. The premises and supervising office share
        /// one combined presenter.
        /// </summary>
        private void SetupParties()
        {
            SetupConsigneeParty(m_Declaration.SadHeader.ConsigneeParty);
            SetupConsignorParty(m_Declaration.SadHeader.ConsignorParty);
            SetupDeclarantParty(m_Declaration.SadHeader.DeclarantParty);

            SetupPremisesParty(m_Declaration.SadHeader.PremisesParty, m_Declaration.SadHeader.QuasalixSupervisingOffice);
        }

        /// <summary>
        /// Sets up the premises presenter with the shared controller and services, binds premises,
        /// supervising office and declaration sources, and places its view. The warehouse lookup is
        /// filled and positioned only when a customs warehouse site already exists.
        /// </summary>
        private void SetupPremisesParty(PremisesParty premisesParty, QuasalixSupervisingOfficeParty spoffParty)
        {
            m_PremisesPartyPresenter = Container.Resolve<IPremisesSupervisingOfficePresenter>();
            m_PremisesPartyPresenter.SetupPresenter(base.PersistenceController, LookupDialogService, this.ListConverterService);

            m_PremisesPartyPresenter.SetPremisesBindingSource(new BindingSource(premisesParty, string.Empty));
            m_PremisesPartyPresenter.SetSupervisingOfficeBindingSource(new BindingSource(spoffParty, string.Empty));

            View.SetPremisesSupervisingOfficeControl(m_PremisesPartyPresenter.View as Control);

            // A new BindingSource is layered over DeclarationBindingSource, so the premises
            // presenter follows the same current declaration.
            var decBindingSource = new BindingSource(DeclarationBindingSource, string.Empty);
            m_PremisesPartyPresenter.SetDeclarationBindingSource(decBindingSource);

            if (m_Declaration.SadHeader.CustomsWarehouseSite.IsBusinessObjectNull())
                return;

            m_PremisesPartyPresenter.UpdateLookupList(m_Declaration.SadHeader.PremisesParty.TradersIdentityNumber);
            m_PremisesPartyPresenter.SetLookupListPosition(m_Declaration.SadHeader.CustomsWarehouseSite.ShortCode);
        }

        /// <summary>
        /// Resolves a presenter for the declarant, shares the controller and dialog services, binds
        /// the party, sets its caption and subscribes to party changes. Dispose removes that
        /// subscription. The consignor and consignee setups follow the same steps.
        /// </summary>
        private void SetupDeclarantParty(DeclarantParty declarantParty)
        {
            m_DeclarantPartyPresenter = Container.Resolve<IEditablePartyPresenter>();
            m_DeclarantPartyPresenter.PersistenceController = base.PersistenceController;
            m_DeclarantPartyPresenter.MessageBoxService = this.MessageBoxService;
            m_DeclarantPartyPresenter.LookupDialogService = this.LookupDialogService;

            m_DeclarantPartyPresenter.SetBindingSource(new BindingSource(declarantParty, String.Empty));
            m_DeclarantPartyPresenter.SetPartyTypeCaption(Resources.DeclarantPartyCaption);
            m_DeclarantPartyPresenter.PartyChanged += OnPartyChanged;

            View.SetDeclarantPartyControl(m_DeclarantPartyPresenter.View as Control);
        }

        private void SetupConsignorParty(ConsignorParty consignorParty)
        {
            m_ConsignorPartyPresenter = Container.Resolve<IEditablePartyPresenter>();
            m_ConsignorPartyPresenter.PersistenceController = base.PersistenceController;
            m_ConsignorPartyPresenter.MessageBoxService = this.MessageBoxService;
            m_ConsignorPartyPresenter.LookupDialogService = this.LookupDialogService;

            m_ConsignorPartyPresenter.SetBindingSource(new BindingSource(consignorParty, String.Empty));
            m_ConsignorPartyPresenter.SetPartyTypeCaption(Resources.ConsignorPartyCaption);
            m_ConsignorPartyPresenter.PartyChanged += OnPartyChanged;

            View.SetConsignorPartyControl(m_ConsignorPartyPresenter.View as Control);
        }

        private void SetupConsigneeParty(ConsigneeParty consigneeParty)
        {
            m_ConsigneePartyPresenter = Container.Resolve<IEditablePartyPresenter>();
            m_ConsigneePartyPresenter.PersistenceController = base.PersistenceController;
            m_ConsigneePartyPresenter.MessageBoxService = this.MessageBoxService;
            m_ConsigneePartyPresenter.LookupDialogService = this.LookupDialogService;

            m_ConsigneePartyPresenter.SetBindingSource(new BindingSource(consigneeParty, String.Empty));
            m_ConsigneePartyPresenter.SetPartyTypeCaption(Resources.ConsigneePartyCaption);
            m_ConsigneePartyPresenter.PartyChanged += OnPartyChanged;

            View.SetConsigneePartyControl(m_ConsigneePartyPresenter.View as Control);
        }

        /// <summary>
        /// Reacts to an account change on any of the three parties. An account whose defaults use
        /// EORI on imports or exports causes the UCR to be filled again while the declaration is
        /// unsaved. The account's notes are then shown without a message box.
        /// </summary>
        private void OnPartyChanged(object sender, EventArgs<Account> e)
        {
            var accounts = new[] { e.Data };
            if (CheckAccountSetToShowDeclarationUcr(accounts.FirstOrDefault()) && m_Declaration.RowState == DataRowState.Added)
            {
                DeclarationUcrCreationPresenter.PopulateDeclarationUcr(m_Declaration);
            }
            ShowPartyAlerts(accounts, false);
        }

        /// <summary>
        /// False for a null account or null defaults; true when either EORI flag is set in the
        /// account's declaration defaults.
        /// </summary>
        private bool CheckAccountSetToShowDeclarationUcr(Account account)
        {
            return !account.IsBusinessObjectNull() && !account.DeclarationDefaults.IsBusinessObjectNull() && (account.DeclarationDefaults.UseEoriOnImportDeclarations || account.DeclarationDefaults.UseEoriOnExportDeclarations);
        }

        /// <summary>
        /// Dispose releases the persistence controller and sets View to null, so no other member of
        /// this presenter should be called afterwards.
        /// </summary>
        public void HostClosed()
        {
            // close all child controls making editable parties so async calls all cancelled and views can exit fine
            Dispose();
        }

        /// <summary>
        /// Makes the view and every child presenter that exists read-only from the wrapper's Locked
        /// flag. The badge is selectable only for Created declarations. The UCR control becomes
        /// read-only for any status other than Created, Submitted, TransmissionFailed or
        /// ErrorsReported.
        /// </summary>
        public void UpdateViewMode()
        {
            // Locked comes from the wrapper, so this runs only after a declaration is bound.
            var readOnly = ((C21Declaration)BindingSource.Current).Locked;

            View.SetReadOnlyStatusOnControls(readOnly);

            if (TaxLineGridPresenter != null)
            {
                TaxLineGridPresenter.Enabled = !readOnly;
            }

            if (PreviousDocumentGridPresenter != null)
            {
                PreviousDocumentGridPresenter.Enabled = !readOnly;
            }

            if (PackageGridPresenter != null)
            {
                PackageGridPresenter.Enabled = !readOnly;
            }

            if (ContainerGridPresenter != null)
            {
                ContainerGridPresenter.Enabled = !readOnly;
            }

            if (AiStatementGridPresenter != null)
            {
                AiStatementGridPresenter.Enabled = !readOnly;
            }

            if (DocumentGridPresenter != null)
            {
                DocumentGridPresenter.Enabled = !readOnly;
            }

            if (SealGridPresenter != null)
            {
                SealGridPresenter.Enabled = !readOnly;
            }

            if (ItineraryController != null)
            {
                ItineraryController.Enabled = !readOnly;
            }

            if (m_ConsigneePartyPresenter != null)
            {
                m_ConsigneePartyPresenter.SetReadOnly(readOnly);
            }
            if (m_ConsignorPartyPresenter != null)
            {
                m_ConsignorPartyPresenter.SetReadOnly(readOnly);
            }
            if (m_DeclarantPartyPresenter != null)
            {
                m_DeclarantPartyPresenter.SetReadOnly(readOnly);
            }

            // Warehouse controls in the premises presenter are shown for imports and hidden for
            // exports, whatever the lock state.
            if (m_PremisesPartyPresenter != null)
            {
                m_PremisesPartyPresenter.SetReadOnly(readOnly);
                m_PremisesPartyPresenter.ShowWarehouseControls(m_Declaration.DeclarationType.IsImport);
            }

            //Set Badge enabled depending on the declaration state
            var newDeclaration = m_Declaration.DeclarationStatus == DeclarationStatusDataRow.Created(m_Declaration.PersistenceManager);
            SetBadgeEnabled(newDeclaration);

            // UpdateViewMode only ever sets the UCR control to read-only and never sets it back to
            // editable.
            if (m_Declaration.DeclarationStatus != DeclarationStatusDataRow.Created(m_Declaration.PersistenceManager)
                && m_Declaration.DeclarationStatus != DeclarationStatusDataRow.Submitted(m_Declaration.PersistenceManager)
                && m_Declaration.DeclarationStatus != DeclarationStatusDataRow.TransmissionFailed(m_Declaration.PersistenceManager)
                && m_Declaration.DeclarationStatus != DeclarationStatusDataRow.ErrorsReported(m_Declaration.PersistenceManager))
            {
                View.SetDeclarationUcrControlReadOnly();
            }
        }

        private void SetBadgeEnabled(bool enabled)
        {
            View.SetBadgeSelectable(enabled);
        }

        /// <summary>
        /// Returns the cancel flag for closing. Cancel returns true and keeps the view open. Yes
        /// returns true if saving is not permitted or fails, and No returns false and discards the
        /// changes. Without changes it returns false.
        /// </summary>
        private bool CheckForChanges()
        {
            if (PersistenceController.HasChanges)
            {
                switch (MessageBoxService.PromptSave())
                {
                    case PromptSaveResult.Cancel: return true;
                    case PromptSaveResult.Yes:
                        {
                            return CheckForChangesOnSave();
                        }
                    case PromptSaveResult.No: return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true to keep the view open. That happens when the user may not save, when a
        /// declaration that needs an amendment reason is not sent, or when a plain save fails.
        /// </summary>
        private bool CheckForChangesOnSave()
        {
            if (!AuthorisationService.IsAuthorised(SaveCommand.ActionUri, m_Declaration))
            {
                return true;
            }

            if (m_Declaration.IsReasonForAmendmentRequired())
            {
                // True unless the user answers Yes and SaveAndSend then succeeds.
                return MessageBoxService.PromptQuestion(Resources.ClearedDeclaration, Resources.ClearedDeclarationAmendmentTitleSave,
                    Resources.ClearedDeclarationAmendmentQuestionSave) != PromptQuestionResult.Yes || !SaveAndSend();
            }

            return !DoSave();
        }

        /// <summary>
        /// Sets cancel from the save prompt. A new declaration that is really closing also cancels
        /// its job task, since no saved declaration remains for that task.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            // close all child controls making editable parties so async calls all cancelled and views can exit fine

            if (ErrorsPresenter != null)
                ErrorsPresenter.ClearDialog();

            // The errors dialog is cleared before the prompt, even if closing is later cancelled.
            cancel = CheckForChanges();
            // Need to remove the Task Status - only applicable to new declarations
            if (!cancel && m_NewDeclaration && !m_JobTaskStatus.IsBusinessObjectNull())
            {
                EventAggregator.GetEvent<CancelTaskButtonEvent>().Publish(BusinessObjectSummary.Create(m_JobTaskStatus));
            }
        }

        /// <summary>
        /// Runs the managed cleanup and suppresses the finalizer, which would otherwise only set
        /// the disposed flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed cleanup runs only when disposing is true and only once. The finalizer path just
        /// sets m_Disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    // The filter and size are stored before the notification panel is closed;
                    // ConfigureView restores them the next time.
                    if (View.ValidationNotification != null)
                    {
                        SettingsService.SetValue("settings://lastDeclarationMessageFilter", View.ValidationNotification.Filter);
                        SettingsService.SetValue("settings://lastDeclarationMessageWindowSize", View.ValidationNotification.Size);
                        View.ValidationNotification.HostClosed();
                    }

                    // Each party presenter is unsubscribed before it is closed, so it stops
                    // calling back into this presenter.
                    if (m_ConsigneePartyPresenter != null)
                    {
                        m_ConsigneePartyPresenter.PartyChanged -= OnPartyChanged;
                        m_ConsigneePartyPresenter.HostClosed();
                    }

                    if (m_ConsignorPartyPresenter != null)
                    {
                        m_ConsignorPartyPresenter.PartyChanged -= OnPartyChanged;
                        m_ConsignorPartyPresenter.HostClosed();
                    }

                    if (m_DeclarantPartyPresenter != null)
                    {
                        m_DeclarantPartyPresenter.PartyChanged -= OnPartyChanged;
                        m_DeclarantPartyPresenter.HostClosed();
                    }

                    if (m_PremisesPartyPresenter != null)
                    {
                        m_PremisesPartyPresenter.HostClosed();
                    }

                    if (DeclarationPartyBuildUpManager != null)
                    {
                        DeclarationPartyBuildUpManager.HostClosed();
                        DeclarationPartyBuildUpManager = null;
                    }

                    // Handlers are detached while m_Declaration is still set, because it is set to
                    // null a few lines below.
                    if (!m_Declaration.IsBusinessObjectNull())
                    {
                        m_Declaration.SadHeader.ConsigneeParty.PropertyChanged -= OnDeclarationChanged;
                        m_Declaration.SadHeader.ConsignorParty.PropertyChanged -= OnDeclarationChanged;
                        m_Declaration.SadHeader.DeclarantParty.PropertyChanged -= OnDeclarationChanged;
                        m_Declaration.SadHeader.PropertyChanged -= OnDeclarationChanged;
                        m_Declaration.SadHeader.ShouldUpdateDucr -= RaiseBeforeDeclarationUcrUpdate;

                        // detach Declaration from any BindableLists otherwise the garbage collector will not
                        // release the form
                        m_Declaration.UnbindEvents();
                    }

                    // Must run before m_Declaration is set to null, because cancelling pending
                    // validation is passed the declaration.
                    if (m_BackgroundValidator != null)
                    {
                        m_BackgroundValidator.UnbindEvents();
                        m_BackgroundValidator.CancelValidationAsync(m_Declaration, m_Declaration);
                        m_BackgroundValidator = null;
                    }

                    m_Declaration = null;

                    // Disposing the controller ends this presenter's unit of work; anything still
                    // holding its entities should not save through it afterwards.
                    if (PersistenceController != null)
                    {
                        PersistenceController.Dispose();
                        PersistenceController = null;
                    }

                    if (m_PropertyChangedController != null)
                    {
                        m_PropertyChangedController.Unbind();
                        m_PropertyChangedController = null;
                    }

                    View = null;
                }
                m_Disposed = true;
            }
        }

        public void FormShown()
        {
            // Everything done here is UI code and would fail if invoked at construction time
            // because the form window handle is not created
            if (m_Declaration.IsBusinessObjectNull())
                return;

            // Any declaration still in Added state has its UCR filled once the form is shown,
            // including ones from NewDeclaration or CreateFromDeclaration, which do not go through
            // OnDataRetrieved.
            if (m_Declaration.RowState == DataRowState.Added)
            {
                DeclarationUcrCreationPresenter.PopulateDeclarationUcr(m_Declaration);
            }
            // Party notes are shown without a message box again once the form is visible.
            ManageAccountAlerts();
        }
        #endregion Command Construction
    }
}
