/*
 * Hosts the editor window for one UK customs declaration. It loads or creates a Declaration inside
 * its own persistence controller, builds the header and item sub-presenters around a shared
 * BindingSource, and turns toolbar commands into save, send, delete, copy, print and lookup
 * actions. Data enters through OpenDeclaration (an asynchronous fetch ending in OnDataRetrieved),
 * NewDeclaration or CreateFromDeclaration, and every path ends in SetupPresenter, which must run
 * before any command handler because they all dereference m_Declaration and the sub-presenters.
 * Saving funnels through ValidateAndSave, and sending adds authorisation, amendment-reason and
 * gateway steps on top of a save. HostClosing decides whether unsaved changes cancel the close,
 * and Dispose unhooks events, stores notification settings and disposes the controllers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationCloning;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationErrors;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts;
using CYRETIX.Sequoia.Client.Customs.UK.EdiMessageViewer;
using CYRETIX.Sequoia.Client.Customs.UK.FecFailures;
using CYRETIX.Sequoia.Client.Customs.UK.FsdManagement;
using CYRETIX.Sequoia.Client.Customs.UK.Printing;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Customs.UK.RevenueCalculation;
using CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Worksheet;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Controls.WinForms.Notification;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using IEntityLinkingServiceClient = CYRETIX.Sequoia.Server.Client.EntityLinkingService.IEntityLinkingServiceClient;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor
{
    /// <summary>
    /// Presenter state is per window: m_Declaration, the sub-presenters and the behaviours attached
    /// to PersistenceController all belong to one declaration and are released together in
    /// Dispose(bool).
    /// </summary>
    internal class DeclarationEditorHostPresenter : BaseAsynchronousDataViewPresenter,
                                                       IDeclarationEditorHostPresenter
    {
#region Private Fields

        protected IUnityContainer Container { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        protected ISendMessageService SendMessageService { get; private set; }

        protected IEventAggregator EventAggregator { get; private set; }

        protected IRegionManager RegionManager { get; private set; }

        protected ISettingsService SettingsService { get; private set; }

        protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }

        protected IAuthorisationService AuthorisationService { get; set; }

        protected IValidationDialogService ValidationDialogService { get; private set; }

        protected ITransitionalDataController TransitionalDataController { get; private set; }

        protected IDeclarationPartyBuildupManager DeclarationPartyBuildupManager { get; set; }

        protected IDeclarationErrorsPresenter ErrorsPresenter { get; set; }

        public IDeclarationEditorHostView View { get; set; }

        /// <summary>
        /// Each command below is built in CreateCommands, and the handlers assume a declaration has
        /// already been set up by SetupPresenter.
        /// </summary>
        public ICommand SaveCommand { get; private set; }

        public ICommand SendCommand { get; private set; }

        public ICommand DeleteCommand { get; private set; }

        public ICommand CopyDeclarationCommand { get; private set; }

        public ICommand CopyTemplateCommand { get; private set; }

        public ICommand UnlockDeclarationCommand { get; private set; }

        public ICommand ChiefErrorsCommand { get; private set; }

        public ICommand FecCommand { get; private set; }

        public ICommand PrintCommand { get; private set; }

        public ICommand ShowAlertsCommand { get; private set; }

        public ICommand ImportItemsFromWorksheetCommand { get; private set; }

        public ICommand ViewTransitionalDataCommand { get; private set; }

        public ICommand CalculateRevenueCommand { get; private set; }

        public ICommand GetListOfRemovalsCommand { get; private set; }

        public ICommand OpenDeclarationEdiMessageViewerCommand { get; private set; }

        public ICommand ConvertOisdToIsdCommand { get; private set; }

        /// <summary>
        /// Resolved from the container on every access rather than cached, so each UCR population
        /// call gets whatever instance the container registration yields.
        /// </summary>
        protected IDeclarationUcrCreationPresenter DeclarationUcrCreationPresenter
        {
            get { return Container.Resolve<IDeclarationUcrCreationPresenter>(); }
        }

        /// <summary>
        /// Created through the service client factory on first use and then reused for the rest of
        /// the presenter's life.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
        }

        private bool m_Disposed;

        private Declaration m_Declaration;

        /// <summary>
        /// Single-item binding source shared by the host view and both sub-presenters; created in
        /// SetupPresenter.
        /// </summary>
        private BindingSource m_MainBindingSource;

        private IDeclarationItemPresenter m_DeclarationItemPresenter;

        private IDeclarationHeaderPresenter m_DeclarationHeaderPresenter;

        /// <summary>
        /// Set only when a new, never-saved declaration is being discarded, so HostClosing skips
        /// the save prompt.
        /// </summary>
        private bool m_Deleting;

        /// <summary>
        /// True from creation or copy until the first successful DoSave; it selects the delete
        /// path, enables party setup from accounts, logs creation and lets closing cancel the job
        /// task.
        /// </summary>
        private bool m_NewDeclaration;

        /// <summary>
        /// Kept so the delete path can detach it while deleting and reattach it if deletion fails.
        /// </summary>
        private BusinessObjectValidationPersistenceBehaviour<Declaration> m_ValidationBehaviour;

        private BackgroundEntityValidator m_BackgroundValidator;

        private RdbQuery m_Query;

        /// <summary>
        /// Marker for the latest asynchronous fetch; OnFetchFailed ignores failures that carry a
        /// different marker.
        /// </summary>
        private Guid m_SyncId;

        /// <summary>
        /// Set just before the CUSDEC message is sent so CheckForChanges no longer prompts to save
        /// when the window closes afterwards.
        /// </summary>
        private bool m_SendingDeclaration;

        /// <summary>
        /// Captured in SetupPresenter; used to cancel the related job task button when a new
        /// declaration is deleted or closed.
        /// </summary>
        private JobTaskStatus m_JobTaskStatus;

        /// <summary>
        /// Created only for FSD declarations in CreateNewDeclaration; ValidateAndSave saves it
        /// after the declaration, and Dispose disposes it.
        /// </summary>
        private IFsdController m_FsdController;

        private IUserInfoService m_UserInfoService;

        private readonly IDeclarationServiceClient m_DeclarationServiceClient;

        private readonly IEventPublicationService m_EventPublicationService;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;

        private readonly IServiceClientFactory m_ServiceClientFactory;

        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// One logger per class, named after the declaring type obtained by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private IDeclarationPropertyChangedController m_PropertyChangedController;

        /// <summary>
        /// The finalizer path only marks the presenter disposed; managed cleanup happens only
        /// through Dispose().
        /// </summary>
        ~DeclarationEditorHostPresenter()
        {
            Dispose(false);
        }

#endregion

        /// <summary>
        /// Stores the injected services, creates a private persistence controller for this window,
        /// builds the commands, links the view back to the presenter and subscribes to shell
        /// window-state and job deletion events. No declaration is loaded at this point.
        /// </summary>
        public DeclarationEditorHostPresenter(

                IUnityContainer container,
                IPersistenceControllerService persistenceControllerService,
                IDeclarationEditorHostView view,
                IMessageBoxService messageBoxService,
                ISendMessageService sendMessageService,
                IEventAggregator eventAggregator,
                IRegionManager regionManager,
                ISettingsService settingsService,
                IDelegateCommandFactory delegateCommandFactory,
                IAuthorisationService authorisationService,
                IValidationDialogService validationDialogService,
                ITransitionalDataController transitionalDataController,
                IDeclarationServiceClient declarationServiceClient,
                IDeclarationPropertyChangedController propertyChangedController,
                IUserInfoService userInfoService,
                IEventPublicationService eventPublicationService,
                IDomainEntitiesProvider domainEntitiesProvider,
                IServiceClientFactory serviceClientFactory,
                ISequoiaEntityLookupService lookupService)
            : base((IBaseAsynchronousDataView)view, container)
        {
            m_DeclarationServiceClient = declarationServiceClient;
            m_PropertyChangedController = propertyChangedController;
            TransitionalDataController = transitionalDataController;

            Container = container;

            // Each presenter owns its own controller, so entities loaded or created here live in
            // this window's cache.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            View = view;
            MessageBoxService = messageBoxService;
            SendMessageService = sendMessageService;
            EventAggregator = eventAggregator;
            RegionManager = regionManager;
            SettingsService = settingsService;
            DelegateCommandFactory = delegateCommandFactory;
            AuthorisationService = authorisationService;
            ValidationDialogService = validationDialogService;
            m_UserInfoService = userInfoService;
            m_EventPublicationService = eventPublicationService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_LookupService = lookupService;

            CreateCommands();

            View.Presenter = this;

            EventAggregator.GetEvent<SequoiaMainWindowStateChangedEvent>().Subscribe(OnSequoiaShellStateChanged);
            EventAggregator.GetEvent<ObjectDeletedEvent<JobHeader>>().Subscribe(OnJobHeaderDeleted);
        }

        /// <summary>
        /// When a job is deleted elsewhere, removes this declaration's JobDeclaration link if it
        /// points at that job. The lookup is cache-only, so only a link already loaded into this
        /// window's controller is found, and the deletion stays pending until the next save.
        /// </summary>
        private void OnJobHeaderDeleted(JobHeader job)
        {
            // Nothing to do when no declaration has been loaded yet or it has no job.
            if (m_Declaration == null || m_Declaration.JobHeader.IsBusinessObjectNull()) return;

            if (m_Declaration.JobHeader.JobHeaderID == job.JobHeaderID)
            {
                RdbQuery query = new RdbQuery(typeof(JobDeclaration), JobDeclarationDataRow.JobHeaderIDEntityColumn, EntityQueryOp.EQ, job.JobHeaderID);
                query.AddClause(JobDeclarationDataRow.DeclarationIDEntityColumn, EntityQueryOp.EQ, m_Declaration.DeclarationID);
                // The And operator combines the job-ID and declaration-ID clauses, so only the
                // link between this job and this declaration matches.
                query.AddOperator(EntityBooleanOp.And);

                JobDeclaration jobDeclaration = PersistenceController.FetchEntities<JobDeclaration>(query, QueryStrategy.CacheOnly).FirstOrDefault();
                if (jobDeclaration != null) jobDeclaration.Delete();
            }
        }

        /// <summary>
        /// Minimising the main window hides the validation notification; any other state shows it
        /// again. A null view, as after Dispose, is ignored.
        /// </summary>
        private void OnSequoiaShellStateChanged(FormWindowState state)
        {
            if (View != null)
            {
                if (state == FormWindowState.Minimized)
                {
                    View.ValidationNotification.Hide();
                }
                else
                {
                    View.ValidationNotification.Show();
                }
            }
        }

        /// <summary>
        /// Builds every toolbar command. Where a second argument is given, it is the action string
        /// paired with the command; SaveCommand's ActionUri is later passed to the authorisation
        /// check in CheckForChangesOnSave. CalculateRevenueCommand shares the send action,
        /// ViewTransitionalDataCommand shares the worksheet creation action, and five commands
        /// carry no action string.
        /// </summary>
        private void CreateCommands()
        {
            SaveCommand = DelegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler, "action://declaration/uk/save");
            SendCommand = DelegateCommandFactory.CreateDelegateCommand<object>(SendCommandHandler, "action://declaration/uk/send");
            DeleteCommand = DelegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, "action://declaration/uk/delete");
            CopyDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(CopyDeclarationCommandHandler);
            CopyTemplateCommand = DelegateCommandFactory.CreateDelegateCommand<object>(CopyTemplateCommandHandler, "action://declaration/uk/copyTemplate");
            UnlockDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(UnlockDeclarationCommandHandler, "action://declaration/uk/unlock");
            ChiefErrorsCommand = DelegateCommandFactory.CreateDelegateCommand<object>(ChiefErrorsCommandHandler, "action://declaration/uk/viewErrors");
            FecCommand = DelegateCommandFactory.CreateDelegateCommand<object>(FecCommandHandler, "action://declaration/uk/amend");
            PrintCommand = DelegateCommandFactory.CreateDelegateCommand<object>(PrintCommandHandler, "action://declaration/uk/print");
            ShowAlertsCommand = DelegateCommandFactory.CreateDelegateCommand<object>(ShowAlertsCommandHandler);
            ImportItemsFromWorksheetCommand = DelegateCommandFactory.CreateDelegateCommand<object>(ImportItemsFromWorksheetCommandHandler, "action://worksheets/declaration/create");
            ViewTransitionalDataCommand = DelegateCommandFactory.CreateDelegateCommand<object>(ViewTransitionalDataCommandHandler, "action://worksheets/declaration/create");
            CalculateRevenueCommand = DelegateCommandFactory.CreateDelegateCommand<object>(CalculateRevenueCommandHandler, "action://declaration/uk/send");
            GetListOfRemovalsCommand = DelegateCommandFactory.CreateDelegateCommand<object>(GetListOfRemovalsCommandHandler);
            OpenDeclarationEdiMessageViewerCommand = DelegateCommandFactory.CreateDelegateCommand<object>(OpenDeclarationEdiMessageViewerCommandHandler);
            ConvertOisdToIsdCommand = DelegateCommandFactory.CreateDelegateCommand<object>(ConvertOisdToIsdCommandHandler);
        }

        /// <summary>
        /// Switches the loaded declaration's type to ISD after the user confirms. If no ISD type
        /// row exists, the change is abandoned with a warning. Otherwise the type is changed in
        /// memory, the view reconfigures and recaptions, and the new type is stored with the next
        /// save.
        /// </summary>
        private void ConvertOisdToIsdCommandHandler(object obj)
        {
            if (!PromptConvertToIsd()) return;

            var isdDeclarationType = PersistenceController.FetchEntities<DeclarationType>(DeclarationTypeQueries.GetDeclarationTypeByCode("ISD")).FirstOrDefault();
            if (isdDeclarationType == null)
            {
                Logger.Warn("Unable to find Declaration Type matching ISD");
                return;
            }

            m_Declaration.DeclarationType = isdDeclarationType;
            View.ConvertToIsdDeclaration();
            View.SetWindowCaption(m_Declaration);
        }

        /// <summary>
        /// The default button is Don't Convert, and any result other than Convert returns false.
        /// </summary>
        private bool PromptConvertToIsd()
        {
            var dialogConfig = new CustomDialogConfig
            {
                WindowTitle = Resources.ConvertToIsdWindowTitle,
                MainInstruction = Resources.ConvertToIsdMainInstruction,
                MessageText = Resources.ConvertToIsdMessageText,
                DefaultButtonId = (int)CustomMessageButtonType.DontConvert,
                Buttons = new[]
                              {
                                  new CustomDialogButton((int)CustomMessageButtonType.Convert, "Convert"),
                                  new CustomDialogButton((int)CustomMessageButtonType.DontConvert, "Don't Convert")
                              }
            };

            return MessageBoxService.PromptCustom(dialogConfig) == (int)CustomMessageButtonType.Convert;
        }

        /// <summary>
        /// Shows the latest CUSDEC message stored for this declaration. The view name embeds the
        /// declaration ID, so each declaration has at most one viewer in the child-forms region,
        /// and an existing viewer is reused and refreshed instead of opening a second one.
        /// </summary>
        private void OpenDeclarationEdiMessageViewerCommandHandler(object obj)
        {
            var ediMessage = m_DeclarationServiceClient.GetLatestCusdecMessage(m_DomainEntitiesProvider.MakeEntityIdentifier<IEntityIdentifier>(m_Declaration.DeclarationID));

            // A null or empty result shows an alert and opens no viewer.
            if (string.IsNullOrEmpty(ediMessage))
            {
                MessageBoxService.Alert(Resources.OpenDeclarationEdiMessageViewerCaption, Resources.OpenDeclarationEdiMessageViewerText, Resources.OpenDeclarationEdiMessageViewerInstruction);
                return;
            }

            var viewName = "view://ediMessageViewer" + m_Declaration.DeclarationID;

            var region = RegionManager.Regions["region://childForms"];
            var view = region.GetView(viewName) as IEdiMessageView;

            if (view == null)
            {                   
                var presenter = Container.Resolve<IEdiMessagePresenter>();
                // If the container yields no presenter, the command does nothing.
                if (presenter == null) return;

                presenter.DisplayMessage(ediMessage, m_Declaration.DeclarationUcr, m_Declaration.SadHeader.DeclartionUcrPartNumber);
                view = presenter.View;

                region.Add(presenter.View, viewName);
            }

            // Runs for both new and reused viewers so a reused one shows the latest message; a
            // freshly created viewer is therefore given the message twice.
            view.Presenter.DisplayMessage(ediMessage, m_Declaration.DeclarationUcr, m_Declaration.SadHeader.DeclartionUcrPartNumber);

            region.Activate(view);
        }

        /// <summary>
        /// Needs custom warehousing enabled for the user; otherwise only an alert is shown. The
        /// request is published as an event carrying the declaration ID, and the event's
        /// subscribers carry it out.
        /// </summary>
        private void GetListOfRemovalsCommandHandler(object obj)
        {
            if (!m_UserInfoService.IsCustomWarehousingEnabled())
            {
                MessageBoxService.Alert(Resources.GetListOfRemovalsNotAvailableCaption, Resources.GetListOfRemovalsNotAvailableText, Resources.GetListOfRemovalsNotAvailableInstruction);
                return;
            }
            m_EventPublicationService.PublishEvent("event://getListOfRemovalsForDeclaration", m_Declaration.DeclarationID);
        }

        /// <summary>
        /// Check order matters. The disabled-date check runs first and can throw or open a dialog,
        /// then FSD declarations are refused, then authorisation is checked. Only after a
        /// successful ValidateAndSave are the modified message sent and revenue calculated, so the
        /// calculator sees the saved declaration.
        /// </summary>
        private void CalculateRevenueCommandHandler(object obj)
        {
            if (ShouldRevenueCalculationProcessBeDisabled())
            {
                return;
            }

            if (m_Declaration.DeclarationType == DeclarationTypeDataRow.FSD(m_Declaration.PersistenceManager))
            {
                MessageBoxService.Alert(Resources.CalcRevenueCaption, Resources.CalcRevenueCaption + " " + Resources.InvalidOperationForFsdMessage, null);
                return;
            }

            if (!AuthorisationService.IsAuthorised("action://declaration/uk/calcRevenue", m_Declaration, false)) return;

            if (!ValidateAndSave()) return;
            
            SendMessageService.Send(m_Declaration, "process://process.modified.declaration");

            Container.Resolve<RevenueCalculator>().CalculateRevenue(m_Declaration);
        }

        /// <summary>
        /// Reads the DisableCalculateRevenue client setting as a date. An unparseable value throws
        /// rather than being treated as enabled or disabled, so the setting must hold a parseable
        /// date for the command to run at all.
        /// </summary>
        private bool ShouldRevenueCalculationProcessBeDisabled()
        {
            var calculateRevenueDisabledFromLookup = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key ='DisableCalculateRevenue'");

            DateTime calculationRevenueDisabledFrom;
            if (!DateTime.TryParse(calculateRevenueDisabledFromLookup.Value, out calculationRevenueDisabledFrom))
            {
                throw new Exception(string.Format("Unable to parse: [{0}] to {1}", calculateRevenueDisabledFromLookup.Value, "DateTime"));
            }

            return IsCalculateRevenueDisabled(calculationRevenueDisabledFrom);
        }

        /// <summary>
        /// Returns false while the current local time is on or before the cut-off. After it, the
        /// not-available dialog is shown and the method returns true whichever button is chosen;
        /// the second button also starts the default handler for a web address. Example: a cut-off
        /// at midnight disables the command from any moment after that midnight.
        /// </summary>
        private bool IsCalculateRevenueDisabled(DateTime calculationRevenueDisabledFrom)
        {
            if (DateTime.Now <= calculationRevenueDisabledFrom) return false;

            if (ShowCustomMessageBox() == (int)CustomMessageButtonType.Ok) return true;

            System.Diagnostics.Process.Start("https://www.gov.uk/trade-tariff");

            return true;
        }

        /// <summary>
        /// Returns the clicked button's id, where Ok marks the first button and Cancel the second.
        /// </summary>
        private int ShowCustomMessageBox()
        {
            var dialogConfig = new CustomDialogConfig
            {
                MainIcon = DialogIcon.Information,
                WindowTitle = Resources.CalculateRevenueNotAvailableWindowCaption,
                MainInstruction = Resources.CalculateRevenueNotAvailableWindowTitle,
                MessageText = Resources.CalculateRevenueNotAvailableMessageText,
                Buttons = new[]
                              {
                                  new CustomDialogButton((int)CustomMessageButtonType.Ok, Resources.CalculateRevenueNotAvailableOkButtonCaption),
                                  new CustomDialogButton((int)CustomMessageButtonType.Cancel, Resources.CalculateRevenueNotAvailableQuasalixTradeTariffButtonCaption)
                              }
            };

            return MessageBoxService.PromptCustom(dialogConfig);
        }

        private void ViewTransitionalDataCommandHandler(object obj)
        {
            TransitionalDataController.ShowDeclarationTransitionalData(m_Declaration);
        }

        /// <summary>
        /// Imports worksheet items into the declaration. Property-change handling, layout and item
        /// bindings are suspended before the import and restored in reverse order afterwards. The
        /// property controller is rebound only after insurance defaulting, so the import and the
        /// defaulted value are both applied while it is unbound.
        /// </summary>
        private void ImportItemsFromWorksheetCommandHandler(object obj)
        {
            if (m_Declaration.DeclarationType == DeclarationTypeDataRow.FSD(m_Declaration.PersistenceManager))
            {
                MessageBoxService.Alert(Resources.ImportfromWorksheetMenuItemCaption, Resources.ImportfromWorksheetMenuItemCaption + " " + Resources.InvalidOperationForFsdMessage, null);
                return;
            }
            
            m_PropertyChangedController.Unbind(); 
            View.SuspendLayout();
            m_DeclarationItemPresenter.SuspendBindings();

            TransitionalDataController.ImportIntoDeclaration(m_Declaration, PersistenceController);
            // Passes true only when the import left the declaration with no items.
            m_DeclarationItemPresenter.ChangeControlEditability(m_Declaration.SadHeader.DeclarationItems.Count == 0);
            SetDefaultInsuranceValueIfRequired();

            m_PropertyChangedController.Bind(m_Declaration, m_Declaration.DeclarationType.Code, PersistenceController);
            m_DeclarationItemPresenter.ResumeBindings();
            m_DeclarationItemPresenter.AfterWorksheetImported();
            View.ResumeLayout();
        }

        /// <summary>
        /// Uses a fresh defaulter instance with this window's persistence controller.
        /// </summary>
        private void SetDefaultInsuranceValueIfRequired()
        {
            new DeclarationInsuranceDefaulterController().DefaultInsuranceValue(m_Declaration, PersistenceController);
        }

        /// <summary>
        /// Shows notes for the header consignee, consignor and declarant accounts with message
        /// boxes forced on, unlike ManageAccountNotes, which passes false and also includes
        /// item-level accounts.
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
        /// Unsaved changes are saved first through DoSave, and if that save fails nothing is
        /// printed. When SafeResolve yields null, the command does nothing.
        /// </summary>
        private void PrintCommandHandler(object obj)
        {
            if (PersistenceController.HasChanges && !DoSave())
            {
                return;
            }

            var reprintRep = Container.SafeResolve<IReprintEntryReportPresenter>();
            if (reprintRep == null) 
                return;

            reprintRep.ShowDialog(m_Declaration);
        }

        private void FecCommandHandler(object obj)
        {
            FecFailureController.ConfirmFecFailures(m_Declaration.SadHeader);
        }

        /// <summary>
        /// The errors presenter is resolved once and cached, so DoSave and HostClosing can clear
        /// the same dialog.
        /// </summary>
        private void ChiefErrorsCommandHandler(object obj)
        {
            if (ErrorsPresenter == null)
                ErrorsPresenter = Container.Resolve<IDeclarationErrorsPresenter>();

            ErrorsPresenter.ShowDialog(m_Declaration, PersistenceController);
        }

        /// <summary>
        /// Acts only on locked declarations and only after a Yes answer. It clears the lock in
        /// memory, refreshes view modes, then reapplies the same control-lock rules used in
        /// SetupPresenter, so inventory-linked and master-UCR controls end up in the same state
        /// SetupPresenter would give them.
        /// </summary>
        private void UnlockDeclarationCommandHandler(object obj)
        {
            if (!m_Declaration.Locked)
                return;

            if (MessageBoxService.PromptQuestion(
                Resources.UnlockCaption,
                Resources.UnlockMessage,
                Resources.UnlockMessageText) == PromptQuestionResult.No)
                return;

            m_Declaration.Locked = false;
            UpdateViewMode();
            var declarationStatus = m_Declaration.DeclarationStatus;
            PersistenceManager manager = m_Declaration.PersistenceManager;

            if (IsAcceptedOrLodgedNonInventoryLinkedImport(declarationStatus, manager))
                m_DeclarationHeaderPresenter.SetAcceptedOrLodgedNonInventoryLinkedControlsToEditable();
            else
                LockInventoryLinkedControls();

            if (!m_Declaration.SadHeader.CanEditMasterUcr())
                m_DeclarationHeaderPresenter.SetMasterUcrReadOnly();           
        }

        /// <summary>
        /// True for an import with no master UCR and no agent inventory whose status is not
        /// Created, Submitted or ErrorsReported. Example: an import with empty MasterUcr, no
        /// inventory and AcceptedAndCleared status gives true; the same declaration in Submitted
        /// status gives false.
        /// </summary>
        private bool IsAcceptedOrLodgedNonInventoryLinkedImport(DeclarationStatus status, PersistenceManager manager)
        {
            return m_Declaration.DeclarationType.IsImport && string.IsNullOrEmpty(m_Declaration.MasterUcr) && m_Declaration.AgentInventory.IsBusinessObjectNull()
                && (status != DeclarationStatusDataRow.Created(manager) && status != DeclarationStatusDataRow.Submitted(manager) && status != DeclarationStatusDataRow.ErrorsReported(manager));
        }

        /// <summary>
        /// FSD declarations cannot become templates. An open template editor for this declaration
        /// is brought to the front; otherwise the view is validated and a new template of the same
        /// type is created, with EID mapped to the EIDR template type. The template presenter is
        /// resolved even when an existing view is only activated.
        /// </summary>
        private void CopyTemplateCommandHandler(object obj)
        {
            if (m_Declaration.DeclarationType == DeclarationTypeDataRow.FSD(m_Declaration.PersistenceManager))
            {
                MessageBoxService.Alert(Resources.CopyToTemplateCaption, Resources.CopyToTemplateCaption + " " + Resources.InvalidOperationForFsdMessage, null);
                return;
            }
            
            var presenter = Container.Resolve<ITemplateEditorHostPresenter>();
            var region = RegionManager.Regions["region://childForms"];
            string viewName = "view://templateEditor/" + m_Declaration.DeclarationID;

            if (region.GetView(viewName) != null)
            {
                region.Activate(viewName);
            }
            else
            {
                if (CheckDeclarationValidForTemplate())
                {
                    // The command parameter is passed on as the only object to create the template
                    // from.
                    presenter.NewTemplate(m_Declaration.DeclarationTypeString == "EID" ? "EIDR" : m_Declaration.DeclarationTypeString, new[] { obj });
                    region.Add(presenter.View, viewName);
                }
            }
        }

        /// <summary>
        /// Only view-level validation is used here; the business rule and party checks of
        /// ValidateAndSave do not run.
        /// </summary>
        private bool CheckDeclarationValidForTemplate()
        {               
            if (!View.Validate())
            {
                MessageBoxService.Alert(Resources.CopyToTemplateCaption, Resources.UnableToCreateTemplateMessage, Resources.UnableToCreateTemplateText);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// FSD declarations cannot be copied, and the copy authorisation check receives the message
        /// box service for its own messages. View validation runs before cloning, but its result
        /// does not stop the copy; CloneDeclarationController then opens the copy for editing.
        /// </summary>
        private void CopyDeclarationCommandHandler(object obj)
        {
            if (m_Declaration.DeclarationType == DeclarationTypeDataRow.FSD(m_Declaration.PersistenceManager))
            {
                MessageBoxService.Alert(Resources.CopyDeclarationMessageCaption, Resources.CopyDeclarationMessageCaption + " " + Resources.InvalidOperationForFsdMessage, null);
                return;
            }

            var isValidDeclarationImpl = new CheckCopyDeclarationAuthorisationImpl(AuthorisationService, m_UserInfoService, MessageBoxService);
            if (!isValidDeclarationImpl.IsAuthorisedToCopyDeclaration(m_Declaration)) return;
            
            View.Validate();

            CloneDeclarationController.CopyAndEdit(m_Declaration, MessageBoxService, RegionManager, Container);
        }

        /// <summary>
        /// There are two paths. A declaration never saved is discarded by closing the view after
        /// confirmation, with m_Deleting set so HostClosing skips the save prompt. A saved one is
        /// deleted through the delete controller with the validation behaviour detached; if
        /// deletion fails, the behaviour is reattached and the window stays open. A successful
        /// delete cancels the linked job task button before closing.
        /// </summary>
        private void DeleteCommandHandler(object obj)
        {
            if (m_NewDeclaration)
            {
                if ((int)MessageBoxService.PromptDelete(Resources.PromptDeleteDeclarationMessage) == (int) PromptDeleteResult.No)
                {
                    return;
                }
                m_Deleting = true;
                if (!m_JobTaskStatus.IsBusinessObjectNull())
                {
                    EventAggregator.GetEvent<CancelTaskButtonEvent>().Publish(BusinessObjectSummary.Create(m_JobTaskStatus));
                }
                EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
            else
            {
                var deleteController = Container.Resolve<IDeleteDeclarationController>();
                deleteController.PersistenceController = PersistenceController;
                deleteController.ImportEntities = true;
                PersistenceController.Behaviours.Detach(m_ValidationBehaviour);
                if (deleteController.DeleteDeclaration(m_Declaration))
                {
                    if (!m_JobTaskStatus.IsBusinessObjectNull())
                    {
                        EventAggregator.GetEvent<CancelTaskButtonEvent>().Publish(BusinessObjectSummary.Create(m_JobTaskStatus));
                    }
                    EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
                }
                else
                {
                    PersistenceController.Behaviours.Attach(m_ValidationBehaviour);
                }
            }
        }

        /// <summary>
        /// The window closes only when SaveAndSend returns the send result as true; any refusal,
        /// cancellation or failure leaves it open.
        /// </summary>
        private void SendCommandHandler(object obj)
        {
            if (!SaveAndSend(Resources.ClearedDeclarationAmendmentTitle, Resources.ClearedDeclarationAmendmentQuestion))
            {
                return;
            }
            EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// Validates the view, then picks a path. With no changes it just closes. A cleared
        /// declaration, or one needing a reason for amendment, is saved and re-sent and closes only
        /// if that succeeds. Anything else goes through SaveAndClose. With no status at all, the
        /// declaration always takes the SaveAndClose path.
        /// </summary>
        private void SaveCommandHandler(object obj)
        {
            if (!View.Validate())
            {
                return;
            }

            if (PersistenceController.HasChanges)
            {
                bool isReasonForAmendmentRequired = m_Declaration.IsReasonForAmendmentRequired();

                if (!m_Declaration.DeclarationStatus.IsBusinessObjectNull() && (m_Declaration.DeclarationStatus == DeclarationStatusDataRow.AcceptedAndCleared(m_Declaration.PersistenceManager) || isReasonForAmendmentRequired))
                {
                    if (SaveAndSentReasonForAmendment(isReasonForAmendmentRequired)) EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
                }
                else
                {
                    SaveAndClose();
                }
            }
            else
            {
                EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
        }

        /// <summary>
        /// Detaches the validation behaviour and the property-changed controller before saving;
        /// DoSave runs its own validation through ValidateAndSave. On success, the job's links are
        /// refreshed through a process message and the window closes. On failure, the property
        /// controller is rebound and the window stays open.
        /// </summary>
        private void SaveAndClose()
        {
            PersistenceController.Behaviours.Detach(m_ValidationBehaviour);
            m_PropertyChangedController.Unbind();

            if (DoSave())
            {
                if (!m_Declaration.JobHeader.IsBusinessObjectNull())
                {
                    SendMessageService.Send(m_Declaration.JobHeader, "process://process.joblinksupdated.job");
                }

                EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
            else
            {
                m_PropertyChangedController.Unbind();
                m_PropertyChangedController.Bind(m_Declaration, m_Declaration.DeclarationType.Code, PersistenceController);
            }
        }

        /// <summary>
        /// When a reason is required, the user first confirms the amendment. SaveAndSend then asks
        /// its own questions, including the cleared-declaration confirmation when the status is
        /// AcceptedAndCleared. Returns true only when the message was sent.
        /// </summary>
        private bool SaveAndSentReasonForAmendment(bool isReasonForAmendmentRequired)
        {
            if (isReasonForAmendmentRequired && MessageBoxService.PromptQuestion(Resources.ClearedDeclaration, Resources.ClearedDeclarationAmendmentTitleSave, Resources.ClearedDeclarationAmendmentQuestionSave) == PromptQuestionResult.No)
            {
                return false;
            }
            return SaveAndSend(Resources.ClearedDeclarationAmendmentTitleSave, Resources.ClearedDeclarationAmendmentQuestionSave);
        }

        /// <summary>
        /// Creates a new declaration of the type with the given code. It returns null when the code
        /// does not match exactly one type or this editor does not handle that type. Entity sources
        /// are imported into this window's controller first so the creator works on local copies,
        /// and other objects pass through unchanged; the import happens before the type checks, so
        /// it still occurs when null is returned.
        /// </summary>
        public BusinessObjectSummary NewDeclaration(string declarationType, IEnumerable<object> objectsToCreateFrom)
        {
            var types = PersistenceController.FetchEntities<DeclarationType>(DeclarationTypeQueries.GetDeclarationTypeByCode(declarationType));
            var clonableObjects = new List<object>();

            if (objectsToCreateFrom != null)
            {
                foreach (object obj in objectsToCreateFrom)
                {
                    if (obj is Entity) clonableObjects.Add(ImportEntity(obj));
                    else clonableObjects.Add(obj);
                }
            }

            if (types.Count != 1) return null;
            if (!DoesPresenterDealWithDeclaration(types[0])) return null;

            CreateNewDeclaration(types[0], clonableObjects.ToArray());
            SetupPresenter();

            return BusinessObjectSummary.Create(m_Declaration);
        }

        /// <summary>
        /// Imports the entity into this controller and refetches it by primary key, returning this
        /// controller's instance.
        /// </summary>
        private object ImportEntity(object baseObject)
        {
            Entity entity = baseObject as Entity;
            PersistenceController.ImportEntities(new[] { entity });
            return PersistenceController.FetchEntities<Entity>(new PrimaryKeyList(entity.PrimaryKey))[0];
        }

        /// <summary>
        /// Returns true once the asynchronous fetch has started, not when data has arrived. The
        /// view stays busy until OnDataRetrieved clears it, or shows an error through
        /// OnFetchFailed. Authorisation and type support are checked on the passed declaration
        /// before anything is fetched.
        /// </summary>
        public bool OpenDeclaration(Declaration declaration)
        {
            if ( ! AuthorisationService.IsAuthorised("action://declaration/uk/openDeclaration", declaration))
                return false;

            if ( ! DoesPresenterDealWithDeclaration(declaration.DeclarationType)) 
                return false;

            View.IsBusy = true;
            // FetchData reuses m_Query, so any later refetch loads the same declaration.
            m_Query = RdbQueryLibrary.GetFullDeclarationQuery(declaration);

            FetchData();

            if (declaration.DeclarationType == DeclarationTypeDataRow.EID(declaration.DeclarationType.PersistenceManager))
            {
                View.SetupOfflineImportSupplementaryDeclaration();
            }

            View.SetWindowCaption(declaration);

            return true;
        }

        /// <summary>
        /// Each call gets a fresh marker, and the query goes to the data source only, bypassing the
        /// cache, so a refetch reflects stored data.
        /// </summary>
        public override void FetchData()
        {
            m_SyncId = Guid.NewGuid();
            PersistenceController.FetchEntitiesAsync(m_Query, m_SyncId, OnDataRetrieved, OnFetchFailed, QueryStrategy.DataSourceOnly);
        }

        /// <summary>
        /// Runs when the fetch completes. Anything other than exactly one row is ignored, leaving
        /// the view busy. Party entities are created before SetupPresenter binds to them; UCR
        /// population, account notes and the job mismatch check run once the view is no longer
        /// busy.
        /// </summary>
        private void OnDataRetrieved(IList declarations, Guid syncId)
        {
            if (declarations.Count != 1) return;
            
            m_Declaration = declarations.Cast<Declaration>().First();

            if (m_Declaration.IsBusinessObjectNull()) return;

            m_Declaration.CreatePartyEntities();

            SetupPresenter();

            foreach (DeclarationItem item in m_Declaration.SadHeader.DeclarationItems)
            {
                // Assigning the property to itself runs its setter for every loaded item without
                // changing the stored value.
                item.CustomsProcedureCode = item.CustomsProcedureCode;
            }

            View.IsBusy = false;

            // Only an unsaved declaration still in Created status gets its UCR filled.
            if (m_Declaration.DeclarationStatus == DeclarationStatusDataRow.Created(m_Declaration.PersistenceManager) && m_Declaration.RowState   == DataRowState.Added)
            {
                DeclarationUcrCreationPresenter.PopulateDeclarationUcr(m_Declaration);
            }

            ManageAccountNotes();

            CheckForOceanImportJobDetailsMismatch();
        }

        /// <summary>
        /// Skips when the declaration's packages or master UCR already match the job, or when the
        /// job already has a CDS declaration linked; otherwise it offers to copy the job's package
        /// count and UCR into the header. Only a Do Not Update answer keeps the declaration as it
        /// is.
        /// </summary>
        private void CheckForOceanImportJobDetailsMismatch()
        {
            if (m_Declaration.CheckPackagesOrMasterUcrMatchImportJob() || IsCdsDeclarationLinkedToImportJob(m_Declaration.JobHeader))
            {
                return;
            }
            var dialogConfig = new CustomDialogConfig
            {
                WindowTitle = Resources.UpdateDeclarationCaption,
                MainInstruction = Resources.UpdateDeclarationFromJobQuestion,
                MessageText = Resources.UpdateDeclarationFromJobDetailedQuestion,
                Buttons = new[]
                              {
                                  new CustomDialogButton((int)CustomMessageButtonType.UpdateDeclaration, Resources.UpdateDeclarationButtonCaption),
                                  new CustomDialogButton((int)CustomMessageButtonType.DoNotUpdateDeclaration, Resources.DoNotUpdateDeclarationButtonCaption),
                              },
                UseCommandButtons = true
            };

            if (MessageBoxService.PromptCustom(dialogConfig) == (int)CustomMessageButtonType.DoNotUpdateDeclaration)
            {
                return;
            }

            // The copied values change the header in memory and are stored with the next save.
            m_Declaration.SadHeader.TotalPackages = m_Declaration.JobHeader.Packages;
            m_Declaration.SadHeader.MasterUcr = m_Declaration.JobHeader.UniqueConsignmentReference;
        }

        /// <summary>
        /// A missing job gives false; otherwise it asks the linking service whether any CDS
        /// declarations are linked to the job ID.
        /// </summary>
        private bool IsCdsDeclarationLinkedToImportJob(JobHeader declarationJobHeader)
        {
            if (declarationJobHeader.IsBusinessObjectNull())
            {
                return false;
            }

            return EntityLinkingServiceClient.
                GetCdsDeclarationsLinkedToJob(m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(declarationJobHeader.JobHeaderID)).
                Any();
        }

        /// <summary>
        /// Failures from an earlier fetch, detected by a marker different from m_SyncId, are
        /// dropped. The latest one puts the view into its error state with the message and a fixed
        /// error code, and logs the exception.
        /// </summary>
        private void OnFetchFailed(Exception error, Guid marker)
        {
            if (marker != m_SyncId)
            {
                return;
            }
            View.ErrorMessage = error.Message;
            View.ErrorCode = "04895";
            View.ActivityName = Resources.OpenDeclarationActivityFailureMessage;
            View.IsError = true;

            Logger.Error(loggingService => loggingService.Message("Un unexpected exception occured when fetching data").Exception(error));
        }

        /// <summary>
        /// Clones the given declaration into this window's controller and opens it as new.
        /// m_NewDeclaration is set after SetupPresenter, so on a fresh presenter the account-based
        /// party configuration in ConfigureDeclarationPartyBuildManager is not applied to copies.
        /// ISD, IFD, IFW and ISW copies get the item presenter's after-copy handling, and EID
        /// copies get the cloned-declaration control setup.
        /// </summary>
        public BusinessObjectSummary CreateFromDeclaration(Declaration declarationToCopy)
        {
            if (declarationToCopy.IsBusinessObjectNull()) return null;

            if (!DoesPresenterDealWithDeclaration(declarationToCopy.DeclarationType))
                return null;

            m_Declaration = PersistenceController.CreateEntity<Declaration>(pm => BusinessObjectCloner.CloneDeclaration(declarationToCopy, pm));

            SetupPresenter();

            if (IsDeclarationTypeOfInterest(m_Declaration.DeclarationType))
            {
                m_DeclarationItemPresenter.AfterDeclarationCopied();
            }

            m_NewDeclaration = true;

            if (m_Declaration.DeclarationType == DeclarationTypeDataRow.EID(m_Declaration.PersistenceManager))
            {
                View.SetControlsForClonedOisdDeclaration();
            }

            return BusinessObjectSummary.Create(m_Declaration);
        }

        /// <summary>
        /// Matches the argument by equality against four type rows taken from the declaration's own
        /// persistence manager.
        /// </summary>
        private bool IsDeclarationTypeOfInterest(DeclarationType typeOfDeclarationToEvaluate)
        {
            var declarationTypesInterestedIn = new[]
                                          {
                                              DeclarationTypeDataRow.ISD(m_Declaration.PersistenceManager),
                                              DeclarationTypeDataRow.IFD(m_Declaration.PersistenceManager),
                                              DeclarationTypeDataRow.IFW(m_Declaration.PersistenceManager),
                                              DeclarationTypeDataRow.ISW(m_Declaration.PersistenceManager),
                                          };
            return declarationTypesInterestedIn.Contains(typeOfDeclarationToEvaluate);
        }

        /// <summary>
        /// Lists the eleven types this editor handles, each row taken from the type's own
        /// persistence manager. Any other type makes NewDeclaration and CreateFromDeclaration
        /// return null and OpenDeclaration return false.
        /// </summary>
        private static bool DoesPresenterDealWithDeclaration(DeclarationType type)
        {
            return type == DeclarationTypeDataRow.IFD(type.PersistenceManager)
                    || type == DeclarationTypeDataRow.IFW(type.PersistenceManager)
                    || type == DeclarationTypeDataRow.ISD(type.PersistenceManager)
                    || type == DeclarationTypeDataRow.FSD(type.PersistenceManager)
                    || type == DeclarationTypeDataRow.ISW(type.PersistenceManager)

                    || type == DeclarationTypeDataRow.SFD(type.PersistenceManager)
                    || type == DeclarationTypeDataRow.EFD(type.PersistenceManager)
                    || type == DeclarationTypeDataRow.ELP(type.PersistenceManager)
                    || type == DeclarationTypeDataRow.ESP(type.PersistenceManager)
                    || type == DeclarationTypeDataRow.ESD(type.PersistenceManager)

                    || type == DeclarationTypeDataRow.EID(type.PersistenceManager);
        }

        /// <summary>
        /// Wires the declaration to the window; every creation path calls it. Order matters: the
        /// binding source must exist before the pages bind to it, the party manager before the item
        /// page receives it, and the item presenter before it is given the background validator.
        /// The attached behaviours handle master UCR database errors, Declaration rule validation,
        /// before-save calls and duplicate DUCR index violations.
        /// </summary>
        private void SetupPresenter()
        {
            // The BindingSource holds a single-item list, so the views bind to one declaration as
            // the current item.
            List<Declaration> declarations = new List<Declaration> { m_Declaration };

            m_MainBindingSource = new BindingSource { DataSource = declarations };
            View.SetBindingSource(m_MainBindingSource);

            ConfigureDeclarationPartyBuildManager();
            SetupHeaderPage();
            SetupItemPage();
            UpdateViewMode();

            // Sets the order in which entity types are saved: Declaration first, then SadHeader
            // and the parties, the warehouse site, failures, documents and AI statements, with
            // DeclarationItem last.
            PersistenceController.SetDefaultSaveOrder(
                typeof(Declaration),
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
                typeof(DeclarationItem));

            if (!m_Declaration.SadHeader.IsBusinessObjectNull())
            {
                //Fix foer invalid ducr from CDS entries
                if (!string.IsNullOrEmpty(m_Declaration.SadHeader.DeclarationUcr) &&
                    !RegexLibrary.TestValid(@"^[0-9][A-Z][A-Z][\-A-Z0-9\(\)]{1,32}$", m_Declaration.SadHeader.DeclarationUcr.Trim()))
                {
                    m_Declaration.SadHeader.DeclarationUcr = string.Empty;
                }
            }

            var errorMessageHandlerBehaviour = new ErrorMessageHandlerBehaviour(MessageBoxService);
            errorMessageHandlerBehaviour.AddMessage(new MasterUcrDatabaseErrorMessage());
            PersistenceController.Behaviours.Attach(errorMessageHandlerBehaviour);

            // Stored in m_ValidationBehaviour so the delete and save paths can detach it.
            m_ValidationBehaviour = new BusinessObjectValidationPersistenceBehaviour<Declaration>();
            PersistenceController.Behaviours.Attach(m_ValidationBehaviour);

            PersistenceController.Behaviours.Attach(new CallBeforeSavePersistenceBehaviour());

            PersistenceController.Behaviours.Attach(new ErrorMessageHandlerBehaviour(MessageBoxService)
                .AddMessage(new UniqueIndexViolationErrorMessage { IndexName = "IX_UniqueDeclarationUcr", AlertMessage = new AlertMessage { MessageText = Resources.DuplicateDucrMessage } }));

            // The same background validator feeds the view's validation notification and the item
            // presenter.
            m_BackgroundValidator = new BackgroundEntityValidator(m_Declaration);
            var valBinder = new BackgroundEntityValidatorBinder(m_BackgroundValidator, View.ValidationNotification);
            m_DeclarationItemPresenter.SetBackgroundValidator(m_BackgroundValidator);

            // Changes on the header or its three header parties refresh the main binding source;
            // Dispose removes these handlers.
            m_Declaration.SadHeader.ConsigneeParty.PropertyChanged += OnDeclarationChanged;
            m_Declaration.SadHeader.ConsignorParty.PropertyChanged += OnDeclarationChanged;
            m_Declaration.SadHeader.DeclarantParty.PropertyChanged += OnDeclarationChanged;
            m_Declaration.SadHeader.PropertyChanged += OnDeclarationChanged;

            // Restores the notification filter and size that Dispose stored when an editor last
            // closed.
            View.ValidationNotification.IntialiseToolbar(SettingsService.GetValueWithDefault("settings://lastDeclarationMessageFilter", default(MessageFilter)));
            View.ValidationNotification.Size = SettingsService.GetValue<Size>("settings://lastDeclarationMessageWindowSize");

            var declarationStatus = m_Declaration.DeclarationStatus;
            PersistenceManager manager = m_Declaration.PersistenceManager;

            if (IsAcceptedOrLodgedNonInventoryLinkedImport(declarationStatus, manager))
                m_DeclarationHeaderPresenter.SetAcceptedOrLodgedNonInventoryLinkedControlsToEditable();
            else
                LockInventoryLinkedControls();

            if (!m_Declaration.SadHeader.CanEditMasterUcr())
                m_DeclarationHeaderPresenter.SetMasterUcrReadOnly();

            // Captured once here, so later changes to the declaration's job task are not reflected
            // in m_JobTaskStatus.
            m_JobTaskStatus = m_Declaration.JobTaskStatus;

            m_PropertyChangedController.Bind(m_Declaration, m_Declaration.DeclarationType.Code, PersistenceController);

            // The handler reads m_Declaration, which exists from this point on; Dispose
            // unsubscribes it.
            EventAggregator.GetEvent<JobTaskRemovedEvent>().Subscribe(JobTaskRemovedEventHandler);
        }

        /// <summary>
        /// When the removed job task is the declaration's own task, the declaration's job is
        /// replaced by the null entity in memory.
        /// </summary>
        private void JobTaskRemovedEventHandler(BusinessObjectSummary jobTaskSummary)
        {

            if (m_Declaration.JobTaskStatus.IsBusinessObjectNull())
            {
                return;
            }

            // The summary is resolved in this declaration's persistence manager; a summary of
            // another type gives null and is ignored.
            JobTaskStatus testJobTaskStatus = jobTaskSummary.GetBusinessObject(m_Declaration.PersistenceManager) as JobTaskStatus;

            if (null == testJobTaskStatus)
            {
                return;
            }

            if (BusinessObjectFunctions.AreRecordsTheSame(testJobTaskStatus, m_Declaration.JobTaskStatus))
            {
                m_Declaration.JobHeader = PersistenceController.GetNullEntity<JobHeader>();
            }
        }

        /// <summary>
        /// Builds the account list for account notes. The declarant's account always comes first,
        /// and header consignee and consignor accounts are added when present without a duplicate
        /// check. Item accounts are added only when not already listed, and an item's consignor
        /// account is considered only when that item has a consignee account.
        /// </summary>
        private List<Account> GetListOfAccounts()
        {
            List<Account> accounts = new List<Account>();
            accounts.Add(m_Declaration.SadHeader.DeclarantParty.Account);

            // add all the unique account numbers for the parties in the declaration.
            if (!m_Declaration.SadHeader.ConsigneeParty.Account.IsBusinessObjectNull())
            {
                accounts.Add(m_Declaration.SadHeader.ConsigneeParty.Account);
            }

            if (!m_Declaration.SadHeader.ConsignorParty.Account.IsBusinessObjectNull())
            {
                accounts.Add(m_Declaration.SadHeader.ConsignorParty.Account);
            }

            foreach (DeclarationItem item in m_Declaration.SadHeader.DeclarationItems)
            {
                if (!item.ConsigneeParty.Account.IsBusinessObjectNull())
                {
                    if (!accounts.Contains(item.ConsigneeParty.Account))
                    {
                        accounts.Add(item.ConsigneeParty.Account);
                    }

                    if (!accounts.Contains(item.ConsignorParty.Account))
                    {
                        accounts.Add(item.ConsignorParty.Account);
                    }
                }
            }
            return accounts;
        }

        /// <summary>
        /// A fresh party manager is resolved each time SetupPresenter runs and is given the
        /// declaration. Only new declarations are then configured from the header consignee and
        /// consignor accounts; loaded declarations skip that step.
        /// </summary>
        private void ConfigureDeclarationPartyBuildManager()
        {
            DeclarationPartyBuildupManager = Container.Resolve<IDeclarationPartyBuildupManager>();
            DeclarationPartyBuildupManager.PersistenceController = PersistenceController;
            DeclarationPartyBuildupManager.SetupManagers();
            DeclarationPartyBuildupManager.ManageDeclaration(m_Declaration);
            
            if (!m_NewDeclaration)
            {
                return;
            }
            DeclarationPartyBuildupManager.ConfigureDeclarationFromAccount(m_Declaration.SadHeader.ConsigneeParty.Account);
            DeclarationPartyBuildupManager.ConfigureDeclarationFromAccount(m_Declaration.SadHeader.ConsignorParty.Account);
        }

        /// <summary>
        /// Notes are filtered by the import or export declaration alert type, and showMessageBox is
        /// passed straight to the service. A missing service skips the check.
        /// </summary>
        private void ShowPartyAlerts(IEnumerable<Account> accounts, bool showMessageBox)
        {
            IAccountAlertService accountAlertService = Container.Resolve<IAccountAlertService>();

            if (accountAlertService == null)
            {
                return;
            }

            accountAlertService.CheckAndDisplayAccountNotes(
                accounts,
                m_Declaration.DeclarationType.IsImport ?
                AccountNoteAlertTypeDataRow.ImportDeclaration(m_Declaration.PersistenceManager) :
                AccountNoteAlertTypeDataRow.ExportDeclaration(m_Declaration.PersistenceManager),
                showMessageBox);
        }

        /// <summary>
        /// Makes inventory-linked header controls read-only unless the declaration has no agent
        /// inventory and is still Created, Submitted or ErrorsReported. Example: a Created
        /// declaration with an agent inventory is locked, and one without inventory is locked once
        /// its status is none of those three.
        /// </summary>
        private void LockInventoryLinkedControls()
        {
            var declarationStatus = m_Declaration.DeclarationStatus;
            PersistenceManager manager = m_Declaration.PersistenceManager;

            if (m_Declaration.AgentInventory.IsBusinessObjectNull())
            {
                if (declarationStatus == DeclarationStatusDataRow.Created(manager) || declarationStatus == DeclarationStatusDataRow.Submitted(manager) || declarationStatus == DeclarationStatusDataRow.ErrorsReported(manager))
                {
                    return;
                }
            }

            m_DeclarationHeaderPresenter.SetInventoryLinkedControlsReadOnly();
        }

        /// <summary>
        /// Resets binding values only, without metadata, so bound controls redisplay the current
        /// values.
        /// </summary>
        private void OnDeclarationChanged(object sender, PropertyChangedEventArgs e)
        {
            m_MainBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Builds the item page. The item presenter shares this window's controller, transitional
        /// data controller, binding source and party manager, so edits on both pages act on the
        /// same entities and are saved by the same SaveChanges.
        /// </summary>
        private void SetupItemPage()
        {
            m_DeclarationItemPresenter = Container.Resolve<IDeclarationItemPresenter>();
            m_DeclarationItemPresenter.PersistenceController = PersistenceController;
            m_DeclarationItemPresenter.TransitionalDataController = TransitionalDataController;
            m_DeclarationItemPresenter.SetBindingSource(m_MainBindingSource);
            m_DeclarationItemPresenter.DeclarationPartyBuildupManager = DeclarationPartyBuildupManager;

            DeclarationItemViewEditorSetup setup = new DeclarationItemViewEditorSetup(Container);
            setup.HideControlsBehaviours.Add(new DeclarationItemControlsVisibilityController());

            m_DeclarationItemPresenter.SetupView(setup);

            View.SetItemPage(m_DeclarationItemPresenter.View as Control);
        }

        /// <summary>
        /// Builds the header page on the same controller and binding source; the warehouse is
        /// loaded only when a customs warehouse site is already set.
        /// </summary>
        private void SetupHeaderPage()
        {
            m_DeclarationHeaderPresenter = Container.Resolve<IDeclarationHeaderPresenter>();
            m_DeclarationHeaderPresenter.PersistenceController = PersistenceController;
            m_DeclarationHeaderPresenter.SetBindingSource(m_MainBindingSource);

            if (!m_Declaration.SadHeader.CustomsWarehouseSite.IsBusinessObjectNull())
            {
                m_DeclarationHeaderPresenter.LoadWarehouse();
            }

            DeclarationHeaderViewEditorSetup setup = new DeclarationHeaderViewEditorSetup(Container);
            setup.HideControlsBehaviours.Add(new DeclarationHeaderControlsVisibilityController());

            m_DeclarationHeaderPresenter.SetupView(setup);

            View.SetHeaderPage(m_DeclarationHeaderPresenter.View as Control);
        }

        /// <summary>
        /// The creator is disposed right after producing the declaration. FSD declarations also get
        /// an FSD controller that sets up the declaration from the same source objects and is kept
        /// for saving and disposal, and EID declarations get the offline import view setup.
        /// m_NewDeclaration is set last, before NewDeclaration calls SetupPresenter.
        /// </summary>
        private void CreateNewDeclaration(DeclarationType declarationType, IEnumerable<object> objectsToCreateFrom)
        {
            var clonableObjects = objectsToCreateFrom.ToArray();
            using (INewDeclarationCreator declarationCreator = Container.Resolve<INewDeclarationCreator>())
            {
                m_Declaration = declarationCreator.CreateNewDeclaration(declarationType, clonableObjects);
            }

            if (declarationType == DeclarationTypeDataRow.FSD(declarationType.PersistenceManager))
            {
                m_FsdController = Container.Resolve<IFsdController>();
                m_FsdController.SetupFinalSupplementaryDeclaration(m_Declaration, clonableObjects);
            }

            if (declarationType == DeclarationTypeDataRow.EID(declarationType.PersistenceManager))
            {
                View.SetupOfflineImportSupplementaryDeclaration();
            }

            m_NewDeclaration = true;
        }

        /// <summary>
        /// Shared save step for save, send, print and close. It clears the errors dialog, runs
        /// ValidateAndSave, logs creation for new declarations, announces the modification and logs
        /// the send details even on a plain save. It then clears m_NewDeclaration, so later deletes
        /// use the delete controller and closing no longer cancels the job task.
        /// </summary>
        private bool DoSave()
        {
            if (ErrorsPresenter!=null) ErrorsPresenter.ClearDialog();
            if (!ValidateAndSave()) return false;
            if (m_NewDeclaration) LogNewDeclarationCreation(m_Declaration.DeclarationType.Code);
            SendMessageService.Send(m_Declaration, "process://process.modified.declaration");
            	            
            LogDeclarationSend(m_Declaration.SadHeader.DeclarationUcr, m_Declaration.SadHeader.DeclartionUcrPartNumber, m_Declaration.DeclarationType.Code, m_Declaration.SadHeader.DeclarationItems.Count);

            m_NewDeclaration = false;

            return true;
        }

        private void LogNewDeclarationCreation(string declarationType)
        {
            Logger.Trace(x => x.Message(string.Format("Creating new Declaration of Type {0}", declarationType)));
        }

        private void LogDeclarationSend(string ducr, string ducrPartNumber, string declarationType, int noOfItems)
        {
            Logger.Trace(x => x.Message(string.Format("Sending Declaration of Ducr {0}, DucrPartNumber {1}, Type {2} and Number Of Items {3}", ducr, ducrPartNumber, declarationType, noOfItems)));
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: view validation, single-item party
        /// placement (which may move parties after a prompt), agent inventory linking, then
        /// declaration rules plus the warehouse site rule, reported through the validation dialog.
        /// Only then is ModifiedOn stamped and the save attempted.
        /// </summary>
        private bool ValidateAndSave()
        {
            if (!View.Validate()) return false;
           
            if (!CheckPartiesForSingleItemDeclaration()) return false;

            if ( ! CheckIfAgentInventoryIsAssociatedWithCdsDeclaration()) return false;

            IList<IFailedValidationResult> validationResults = m_Declaration.ValidateThis(FailedValidationType.Error).ToList();

            if (!ValidWarehouseSite())
            {
                validationResults.Add(new FailedValidationResult { RuleName = Resources.DeclarationHeaderWarehouseSiteValidationRuleName, ErrorType = FailedValidationType.Error, ErrorMessage = Resources.DeclarationHeaderWarehouseSiteValidationRuleErrorMessage });
            }

            if (!ValidationDialogService.CheckAndNotify(validationResults)) return false;

            m_Declaration.ModifiedOn = DateTime.Now;

            try
            {
                // The property controller is unbound while saving and rebound on both the failure
                // and the success path before returning.
                m_PropertyChangedController.Unbind();
                // Transitional data is saved only if the main save succeeds, because the ||
                // short-circuits on the first failure.
                if (!PersistenceController.SaveChanges() || !TransitionalDataController.Save())
                {
                    m_PropertyChangedController.Unbind();
                    m_PropertyChangedController.Bind(m_Declaration, m_Declaration.DeclarationType.Code, PersistenceController);
                    return false;
                }

                m_PropertyChangedController.Bind(m_Declaration, m_Declaration.DeclarationType.Code, PersistenceController);

                // The declaration service is notified only after the save has committed.
                m_DeclarationServiceClient.AfterDeclarationSaved(m_Declaration.DeclarationID);

                // The FSD controller is saved after the declaration; if it fails, the method
                // returns false although the declaration changes are already stored.
                if (m_FsdController != null)
                {
                    if (!m_FsdController.Save())
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and rethrown, so they reach the calling handler.
                Logger.Error(loggingService => loggingService.Message("An unhandled exception occured when saving").Exception(ex));
                throw;
            }

            return true;
        }

        /// <summary>
        /// Blocks the save when the declaration's agent inventory is already associated with a CDS
        /// declaration; no inventory, or no association found, lets the save go ahead.
        /// </summary>
        private bool CheckIfAgentInventoryIsAssociatedWithCdsDeclaration()
        {
            if (m_Declaration.AgentInventory.IsBusinessObjectNull()) return true;

            if (EntityLinkingServiceClient.GetCdsDeclarationAssociatedToAgentInventory(m_DomainEntitiesProvider.MakeEntityIdentifier<IAgentInventory>(m_Declaration.AgentInventory.AgentInventoryID)) == null) return true;

            MessageBoxService.Alert(Resources.AssociatedAgentInventoryDeclarationPresenterSaveCaption, Resources.AssociatedAgentInventoryDeclarationPresenterSaveFailedText, Resources.AssociatedAgentInventoryDeclarationPresenterSaveFailedMessage);

            return false;
        }

        /// <summary>
        /// Returns true unless the type is ISD, SFD or IFD and an active warehouse authorisation
        /// matches the premises party's trader ID; in that case a customs warehouse site name is
        /// required. Example: an ISD whose premises party has such an authorisation and an empty
        /// site name fails.
        /// </summary>
        private bool ValidWarehouseSite()
        {
            if (!DetermineDeclarationTypeSupportsCustomsWarehousingSiteValidation()) return true;

            if (!DetermineValidWarehouseAuthorisation()) return true;

            return !string.IsNullOrEmpty(m_Declaration.SadHeader.CustomsWarehouseSite.Name);
        }

        /// <summary>
        /// Looks for authorisations whose number equals the premises party's traders identity
        /// number and which are active today by their from and to dates, with an empty to-date
        /// counting as still active. Any match returns true.
        /// </summary>
        private bool DetermineValidWarehouseAuthorisation()
        {
            RdbQuery query = new RdbQuery(typeof(CustomsWarehouseAuthorisation), CustomsWarehouseAuthorisationDataRow.WarehouseAuthorisationEntityColumn, EntityQueryOp.EQ, m_Declaration.SadHeader.PremisesParty.TradersIdentityNumber);
            query.AddClause(CustomsWarehouseAuthorisationDataRow.ActiveToDateEntityColumn, EntityQueryOp.IsNull);
            query.AddClause(CustomsWarehouseAuthorisationDataRow.ActiveToDateEntityColumn, EntityQueryOp.GE, DateTime.Now.Date);
            query.AddOperator(EntityBooleanOp.Or);
            query.AddClause(CustomsWarehouseAuthorisationDataRow.ActiveFromDateEntityColumn, EntityQueryOp.LE, DateTime.Now.Date);

            IList<CustomsWarehouseAuthorisation> results = PersistenceController.FetchEntities<CustomsWarehouseAuthorisation>(query);

            if (results == null || results.Count == 0) return false;

            return true;
        }

        private bool DetermineDeclarationTypeSupportsCustomsWarehousingSiteValidation()
        {
            return m_Declaration.DeclarationType == DeclarationTypeDataRow.ISD(m_Declaration.DeclarationType.PersistenceManager)
                    || m_Declaration.DeclarationType == DeclarationTypeDataRow.SFD(m_Declaration.DeclarationType.PersistenceManager)
                    || m_Declaration.DeclarationType == DeclarationTypeDataRow.IFD(m_Declaration.DeclarationType.PersistenceManager);
        }

        /// <summary>
        /// Ensures a declaration with one real item has its consignee and consignor at header
        /// level. Items coded DEL are ignored when counting, so two items where one is DEL count as
        /// one. If the header lacks a party and that item has one, the user is asked to move it.
        /// Returns false only for Cancel.
        /// </summary>
        private bool CheckPartiesForSingleItemDeclaration()
        {
            if (m_Declaration.SadHeader.DeclarationItems.Count(x => x.TaricCommodityCode != "DEL") > 1)
            {
                return true;
            }

            if (!m_Declaration.SadHeader.ConsigneeParty.IsEmpty() && !m_Declaration.SadHeader.ConsignorParty.IsEmpty())
            {
                return true;
            }

            var item = m_Declaration.SadHeader.DeclarationItems.FirstOrDefault(x => x.TaricCommodityCode != "DEL");

            if (item == null) return true;

            var itemHasConsignee = !item.ConsigneeParty.IsEmpty();
            var itemHasConsignor = !item.ConsignorParty.IsEmpty();

            string partyToMove;

            // The text names which parties will move and is inserted into both the message and the
            // main instruction.
            if (itemHasConsignee && itemHasConsignor)
            {
                partyToMove = "Consignee and Consignor";
            }
            else if (itemHasConsignee)
            {
                partyToMove = "Consignee";
            }
            else if (itemHasConsignor)
            {
                partyToMove = "Consignor";
            }
            else
            {
                return true;
            }

            string message = string.Format(Resources.MovePartiesExplanation, partyToMove, item.ItemNumber);

            var dialogConfig = new CustomDialogConfig
                                   {
                                       Buttons = new[]
                                                     {
                                                         new CustomDialogButton((int) PartyMovementOptions.Move, "Move"),
                                                         new CustomDialogButton((int) PartyMovementOptions.DontMove, "Don't move"),
                                                         new CustomDialogButton((int) PartyMovementOptions.Cancel, "Cancel")
                                                     },
                                       WindowTitle = Resources.SingleItemDeclarationTitle,
                                       MessageText = message,
                                       MainInstruction = string.Format(Resources.MovePartiesQuestion, partyToMove)
                                   };

            int result = MessageBoxService.PromptCustom(dialogConfig);

            // Any result other than Don't move or Cancel, including Move, moves the item's
            // parties.
            if (result == (int) PartyMovementOptions.DontMove) return true;
            if (result == (int) PartyMovementOptions.Cancel) return false;

            // Each party present on the item overwrites the matching header party, even if the
            // header party already holds data.
            if (itemHasConsignee)
                MovePartyToHeader(m_Declaration.SadHeader.ConsigneeParty, item.ConsigneeParty);

            if (itemHasConsignor)
                MovePartyToHeader(m_Declaration.SadHeader.ConsignorParty, item.ConsignorParty);

            return true;
        }

        /// <summary>
        /// Copies nine values, the account plus address and both identity-number fields, from the
        /// item party to the header party, then clears the item party so the party data exists only
        /// on the header.
        /// </summary>
        private static void MovePartyToHeader(IDeclarationParty sadHeaderParty, IDeclarationParty itemParty)
        {
            sadHeaderParty.Account = itemParty.Account;
            sadHeaderParty.City = itemParty.City;
            sadHeaderParty.Country = itemParty.Country;
            sadHeaderParty.Name = itemParty.Name;
            sadHeaderParty.PostCode = itemParty.PostCode;
            sadHeaderParty.ShortCode = itemParty.ShortCode;
            sadHeaderParty.Street = itemParty.Street;
            sadHeaderParty.TraderIdentityNumber = itemParty.TraderIdentityNumber;
            sadHeaderParty.TradersIdentityNumber = itemParty.TradersIdentityNumber;

            itemParty.Clear();
        }

        /// <summary>
        /// Each step can stop the send. A locked declaration only triggers the unlock prompt and
        /// returns false, so the user must send again. A declaration created by the current user,
        /// or with an empty creator, needs the user-created send permission. A cleared declaration
        /// needs confirmation and a reason, and others need a reason only when one is required. The
        /// non-inventory-linked import check, the save and gateway resolution follow.
        /// </summary>
        private bool SaveAndSend(string clearedDeclarationAmendmentTitle, string clearedDeclarationAmendmentQuestion)
        {
            if (m_Declaration.Locked)
            {
                UnlockDeclarationCommandHandler(null);
                return false;
            }

            if (m_Declaration.CreatedBy == m_UserInfoService.UserId || m_Declaration.CreatedBy == Guid.Empty)
            {
                if (!AuthorisationService.IsAuthorised("action://declaration/userCreated/uk/send", m_Declaration, true))
                {
                    MessageBoxService.Alert(Resources.DeclarationSendByCreatorCaption, Resources.DeclarationSendByCreatorTitle, Resources.DeclarationSendByCreatorMessage);
                    return false;
                }
            }

            if (m_Declaration.DeclarationStatus == DeclarationStatusDataRow.AcceptedAndCleared(m_Declaration.PersistenceManager))
            {
                if (MessageBoxService.PromptQuestion(Resources.ClearedDeclaration, clearedDeclarationAmendmentTitle, clearedDeclarationAmendmentQuestion) == PromptQuestionResult.No)
                {
                    return false;
                }

                if (!GetReasonForAmendment()) return false;
            }
            else
            {
                if (m_Declaration.IsReasonForAmendmentRequired())
                {
                    if (!GetReasonForAmendment()) return false;
                }
            }

            var nonInventoryLinkedImportDeclarationService = Container.Resolve<DeclarationSendChecker>();
            if (!nonInventoryLinkedImportDeclarationService.CheckUserWantsToSendNonInventoryLinkedImportDeclaration(m_Declaration)) return false;
            
            if (!DoSave()) return false;

            string gatewayNameToUse = Container.Resolve<DeclarationGatewayResolver>().GetGatewayName(m_Declaration);
            // A missing gateway name stops the send after the declaration has already been saved.
            if (string.IsNullOrEmpty(gatewayNameToUse)) return false;

            // Set before sending, so a later close skips the save prompt.
            m_SendingDeclaration = true;

            return SendMessageService.Send(m_Declaration, gatewayNameToUse, "CUSDEC", m_Declaration.DeclarationType.Code);
        }

        /// <summary>
        /// Shows the reason dialog; Cancel returns false and writes nothing. Otherwise the reason
        /// goes to the first existing amendment, or to a new one when the header has none, so
        /// repeated sends overwrite the same amendment reason.
        /// </summary>
        private bool GetReasonForAmendment()
        {
            using (ReasonForAmendmentForm popup = new ReasonForAmendmentForm(Resources.ReasonForAmendmentCaption, Resources.ReasonForAmendmentDesciption, MessageBoxService))
            {
                if (popup.ShowDialog() == DialogResult.Cancel) return false;

                ((m_Declaration.SadHeader.Amendments.Count == 0 ? m_Declaration.SadHeader.AddNewAmendment() : m_Declaration.SadHeader.Amendments[0])).Reason = popup.Reason;
            }
            return true;
        }

        /// <summary>
        /// Returns true when the close should be cancelled. No prompt appears once a send has
        /// started or when there are no changes. Cancel keeps the window open, No lets it close
        /// without saving, and Yes tries to save, cancelling the close if that fails.
        /// </summary>
        private bool CheckForChanges()
        {
            if (!m_SendingDeclaration && PersistenceController.HasChanges)
            {
                switch (MessageBoxService.PromptSave())
                {
                    case PromptSaveResult.Cancel: return true;
                    case PromptSaveResult.Yes: return CheckForChangesOnSave();
                    case PromptSaveResult.No: return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Also returns true to cancel the close, including when the user lacks save permission.
        /// Cleared or amendment-requiring declarations are saved and re-sent instead of just saved.
        /// Otherwise DoSave runs, and the job link message is sent whether or not the save
        /// succeeded.
        /// </summary>
        private bool CheckForChangesOnSave()
        {
            if (!AuthorisationService.IsAuthorised(SaveCommand.ActionUri, m_Declaration)) return true;

            // ok, there are some changes to save, let's find out if a reason for amendment is required
            bool isReasonForAmendmentRequired = m_Declaration.IsReasonForAmendmentRequired();
            if (!m_Declaration.DeclarationStatus.IsBusinessObjectNull() && (m_Declaration.DeclarationStatus == DeclarationStatusDataRow.AcceptedAndCleared(m_Declaration.PersistenceManager) || isReasonForAmendmentRequired))
            {
                return !SaveAndSentReasonForAmendment(isReasonForAmendmentRequired);
            }

            bool wasSaveSuccessful = DoSave();

            if (!m_Declaration.JobHeader.IsBusinessObjectNull())
            {
                SendMessageService.Send(m_Declaration.JobHeader, "process://process.joblinksupdated.job");
            }

            return !wasSaveSuccessful;
        }

        /// <summary>
        /// When deleting, cancel is left as passed in and no save prompt appears. A new declaration
        /// whose close is not cancelled releases its job task through CancelTaskButtonEvent; after
        /// a successful save, m_NewDeclaration is already false.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (ErrorsPresenter != null)
                ErrorsPresenter.ClearDialog();

            if (!m_Deleting)
            {
                cancel = CheckForChanges();
            }
            if (!cancel && m_NewDeclaration && !m_JobTaskStatus.IsBusinessObjectNull())
            {
                EventAggregator.GetEvent<CancelTaskButtonEvent>().Publish(BusinessObjectSummary.Create(m_JobTaskStatus));
            }
        }

        public void HostClosed()
        {
            Dispose();
        }

        /// <summary>
        /// Runs after the window is displayed and returns early if no declaration is set yet. An
        /// unsaved declaration gets its UCR populated, then account notes are checked.
        /// </summary>
        public void FormShown()
        {
            if (m_Declaration.IsBusinessObjectNull()) return;
            if (m_Declaration.RowState == DataRowState.Added) DeclarationUcrCreationPresenter.PopulateDeclarationUcr(m_Declaration);
            ManageAccountNotes();
        }

        /// <summary>
        /// Account notes here are shown with message boxes off; ShowAlertsCommandHandler forces
        /// them on.
        /// </summary>
        private void ManageAccountNotes()
        {
            List<Account> accounts = GetListOfAccounts();
            ShowPartyAlerts(accounts, false);
        }

        /// <summary>
        /// Finalization is suppressed because the cleanup has already run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs once, guarded by m_Disposed. Managed cleanup goes in this order: declaration
        /// handlers and events, the property controller, the job task subscription, the background
        /// validator, the notification settings, the sub-presenters, the persistence controller,
        /// and finally the FSD controller and the view reference.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    if (!m_Declaration.IsBusinessObjectNull())
                    {
                        m_Declaration.SadHeader.ConsigneeParty.PropertyChanged -= OnDeclarationChanged;
                        m_Declaration.SadHeader.ConsignorParty.PropertyChanged -= OnDeclarationChanged;
                        m_Declaration.SadHeader.DeclarantParty.PropertyChanged -= OnDeclarationChanged;
                        m_Declaration.SadHeader.PropertyChanged -= OnDeclarationChanged;
                        m_Declaration.UnbindEvents();
                    }

                    if (m_PropertyChangedController != null)
                    {
                        m_PropertyChangedController.Unbind();
                        m_PropertyChangedController = null;
                    }

                    if (EventAggregator != null)
                    {
                        EventAggregator.GetEvent<JobTaskRemovedEvent>().Unsubscribe(JobTaskRemovedEventHandler);
                    }

                    if (m_BackgroundValidator != null)
                    {
                        m_BackgroundValidator.UnbindEvents();
                        // Needs m_Declaration, so it must run before the field is cleared below.
                        m_BackgroundValidator.CancelValidationAsync(m_Declaration, m_Declaration);
                        m_BackgroundValidator = null;
                    }

                    m_Declaration = null;

                    // Stores the current filter and size for the next editor to restore in
                    // SetupPresenter.
                    if (View.ValidationNotification != null)
                    {
                        SettingsService.SetValue("settings://lastDeclarationMessageFilter", View.ValidationNotification.Filter);
                        SettingsService.SetValue("settings://lastDeclarationMessageWindowSize", View.ValidationNotification.Size);

                        View.ValidationNotification.HostClosed();
                    }

                    if (m_DeclarationHeaderPresenter != null)
                    {
                        m_DeclarationHeaderPresenter.HostClosed();
                        m_DeclarationHeaderPresenter = null;
                    }

                    if (m_DeclarationItemPresenter != null)
                    {
                        m_DeclarationItemPresenter.HostClosed();
                        m_DeclarationItemPresenter = null;
                    }

                    if (DeclarationPartyBuildupManager != null)
                    {
                        DeclarationPartyBuildupManager.HostClosed();
                        DeclarationPartyBuildupManager = null;
                    }

                    m_MainBindingSource = null;
                    m_ValidationBehaviour = null;

                    if (PersistenceController != null)
                    {
                        PersistenceController.Dispose();
                        PersistenceController = null;
                    }

                    if (m_FsdController != null)
                    {
                        m_FsdController.Dispose();
                        m_FsdController = null;
                    }

                    View = null;
                }
                m_Disposed = true;
            }
        }

        /// <summary>
        /// The null checks let this run before the sub-presenters exist; it is called from
        /// SetupPresenter and after unlocking.
        /// </summary>
        private void UpdateViewMode()
        {
            if (m_DeclarationHeaderPresenter != null)
            {
                m_DeclarationHeaderPresenter.UpdateViewMode();
            }

            if (m_DeclarationItemPresenter != null)
            {
                m_DeclarationItemPresenter.UpdateViewMode();
            }
        }
    }
}
