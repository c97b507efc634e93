/*
 * Drives a job task that attaches a customs export declaration to a job. It shows a selection view
 * until a legacy, CDS, CDS offline export or ICS declaration is present, and a summary view after
 * that. Most commands built in the constructor check which declaration kind Task holds, then
 * publish an event or show an alert. Creating, linking or opening a CDS declaration first compares
 * the job's external reference codes with the codes marked mandatory for its job type. A clicked
 * flag disables the new-declaration command until a matching cancel event or a missing-reference
 * alert clears it.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.Events;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Server.Client.JobService;
using FensaFen.Common.EntityModel;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common.Domain.Entities;
using DialogResult = CYRETIX.Sequoia.Client.Interface.Services.PromptQuestionResult;

namespace CYRETIX.Sequoia.Client.Job.MaintainNonInventoryLinkedCustomsActionTask
{
    /// <summary>
    /// Task, DataSource, View, PersistenceController and IsCompleted are inherited members used
    /// throughout. The code expects DataSource to be a JobHeader, and the declaration fields of
    /// Task decide nearly every branch.
    /// </summary>
    public class ExportCustomsActionPresenter
        : JobTaskPresenterBase,
          IExportCustomsActionPresenter
    {

        /// <summary>
        /// Whether this command can execute depends on m_ExportCustomsActionClicked, so it stays
        /// disabled while a new-declaration request is in progress.
        /// </summary>
        public ICommand NewDeclarationCommand { get; private set; }

        public ICommand LinkToExistingDeclarationCommand { get; private set; }

        /// <summary>
        /// Either unlinks the attached declaration or removes the whole task, depending on which
        /// kind of view is currently shown.
        /// </summary>
        public ICommand RemoveTaskCommand { get; private set; }

        public ICommand OpenDeclarationCommand { get; set; }
        public ICommand DeleteDeclarationCommand { get; set; }
        /// <summary>
        /// Publishes a request to create a DEP from the job's declaration, passing the job, the
        /// task and the persistence controller.
        /// </summary>
        public ICommand LinkToDepCommand { get; private set; }
        public ICommand ShowDeclarationMessagesCommand { get; set; }
        public ICommand ShowDeclarationStateCommand { get; set; }
        public ICommand FileUploadCommand { get; set; }
        public ICommand ViewCdsDataForOfflineExportDeclarationCommand { get; set; }
        /// <summary>
        /// This command and the next both publish CreateIcsDeclarationEvent. They differ only in
        /// the UseTemplate flag and in the privilege key that is checked before publishing.
        /// </summary>
        public ICommand CreateNewIcsDeclarationCommand { get; private set; }
        public ICommand CreateNewIcsDeclarationTemplateCommand { get; private set; }
        /// <summary>
        /// Opens the ICS declaration linked to the task's CDS declaration, which is found through
        /// the entity linking service.
        /// </summary>
        public ICommand OpenIcs2DeclarationCommand { get; set; }





        /// <summary>
        /// A single static logger shared by every instance, named after the declaring type that
        /// reflection returns.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Resolved on first need and then reused each time the presenter goes back to the
        /// selection view.
        /// </summary>
        private IExportCustomsActionTaskView m_SelectionView;
        /// <summary>
        /// Set to true after a successful save in NewDeclarationCommandHandler and cleared by
        /// EnableCustomTaskButton. While it is true, NewDeclarationCommand cannot execute.
        /// </summary>
        private bool m_ExportCustomsActionClicked;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        /// <summary>
        /// Used by the lazy client properties below. Each client is requested from this factory
        /// once and then cached in its field.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private IJobServiceClient m_JobServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private IIcsDeclarationServiceClient m_IcsDeclarationServiceClient;
        private readonly IUserInfoService m_UserInfoService;
        /// <summary>
        /// Both ICS creation handlers set this flag. ShowSummaryView reads it to force a rebuild of
        /// the summary view once the new ICS declaration is linked, and then clears it.
        /// </summary>
        private bool m_IsIcsDeclarationCreating = false;

        protected IMessageBoxService MessageBoxService { get; private set; }

        protected IUnityContainer UnityContainer { get; set; }

        protected IEventAggregator EventAggregator { get; set; }
        protected IEventPublicationService EventPublicationService { get; set; }
        protected IValidationDialogService ValidationDialogService { get; private set; }

        /// <summary>
        /// Returns null when DataSource is anything other than a JobHeader.
        /// </summary>
        public JobHeader JobHeader
        {
            get { return DataSource as JobHeader; }
        }

        /// <summary>
        /// Resolves the client on first access and caches it. Because of the ?? assignment, the
        /// factory is called again only if it returned null the previous time.
        /// </summary>
        private IJobServiceClient JobServiceClient
        {
            get
            {
                return m_JobServiceClient ?? (
                    m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>());
            }
        }
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                return m_EntityLinkingServiceClient ?? (
                    m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
            }
        }
        private IIcsDeclarationServiceClient IcsDeclarationServiceClient
        {
            get
            {
                return m_IcsDeclarationServiceClient ?? (
                    m_IcsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>());
            }
        }

        /// <summary>
        /// Stores the injected services and then builds the commands and subscribes to the cancel
        /// event. CreateCommands resolves its factory from UnityContainer, so the assignments must
        /// come before that call.
        /// </summary>
        public ExportCustomsActionPresenter(
            IMessageBoxService messageBoxService, IUnityContainer unityContainer, IEventAggregator eventAggregator,
            IEventPublicationService eventPublicationService, IValidationDialogService validationDialogService,
            IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory,
            ISequoiaEntityLookupService sequoiaEntityLookupService, IUserInfoService userInfoService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
            m_UserInfoService = userInfoService;
            MessageBoxService = messageBoxService;
            UnityContainer = unityContainer;
            EventAggregator = eventAggregator;
            m_ServiceClientFactory = serviceClientFactory;
            EventPublicationService = eventPublicationService;
            ValidationDialogService = validationDialogService;

            TaskName = "jobTask://exports.air.customsAction";
            CreateCommands();
            BindToEvents();
        }

        private void BindToEvents()
        {
            // The subscription lasts as long as the presenter. It is removed in both OnClosing and
            // HostClosed.
            EventAggregator.GetEvent<CancelTaskButtonEvent>()
                .Subscribe(CancelTaskButtonEventHandler);
        }

        private void CancelTaskButtonEventHandler(BusinessObjectSummary jobTaskStatusSummary)
        {
            // The cancel event is broadcast to all listeners. Only a summary whose Id matches this
            // task's JobTaskStatusID re-enables the button, so cancels for other tasks and null
            // payloads are ignored.
            if (jobTaskStatusSummary == null
                || !jobTaskStatusSummary.Id.Equals(Task.JobTaskStatusID))
                return;
            EnableCustomTaskButton();
        }

        private void EnableCustomTaskButton()
        {
            // Clearing the flag does not update the UI by itself. Raising CanExecuteChanged makes
            // bound controls query NewDeclarationCanExecuteCommand again.
            m_ExportCustomsActionClicked = false;
            RaiseCanExecuteChangedEvents();
        }

        public override void OnClosing()
        {
            EventAggregator.GetEvent<CancelTaskButtonEvent>()
               .Unsubscribe(CancelTaskButtonEventHandler);
        }

        private void CreateCommands()
        {
            // The command factory comes from the container rather than from the constructor, so
            // UnityContainer must already be assigned when this runs.
            var commandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();

            // Only this command is given a can-execute predicate. RaiseCanExecuteChangedEvents
            // later casts it to DelegateCommand<object>, so creating it with a different type
            // argument would break that cast.
            NewDeclarationCommand = commandFactory.CreateDelegateCommand<object>(NewDeclarationCommandHandler, NewDeclarationCanExecuteCommand, "action://jobs/jobEditor/createDeclaration");
            LinkToExistingDeclarationCommand = commandFactory.CreateDelegateCommand<JobHeader>(LinkToExistingDeclarationCommandHandler, "action://jobs/jobEditor/linkExistingDeclaration");
            LinkToExistingDeclarationCommand = commandFactory.CreateDelegateCommand<object>(LinkToExistingDeclarationCommandHandler, "action://jobs/jobEditor/linkExistingDeclaration");
            OpenDeclarationCommand = commandFactory.CreateDelegateCommand<object>(OpenDeclarationCommandHandler, "action://declaration/uk/openDeclaration");
            DeleteDeclarationCommand = commandFactory.CreateDelegateCommand<object>(DeleteDeclarationCommandHandler, "action://declaration/uk/delete");
            RemoveTaskCommand = commandFactory.CreateDelegateCommand<object>(RemoveTaskCommandHandler, "actions://jobs/jobEditor/removeDeclarationTask");
            LinkToDepCommand = commandFactory.CreateDelegateCommand<object>(LinkToDepCommandHandler, "action://dep/exportJob/addDepTaskToAirJob");

            // The commands from here on are created without an action key argument, unlike those
            // above.
            ShowDeclarationMessagesCommand = commandFactory.CreateDelegateCommand<string>(ShowDeclarationMessagesCommandHandler);
            ShowDeclarationStateCommand = commandFactory.CreateDelegateCommand<string>(ShowDeclarationStateCommandHandler);
            // The parameter of this command supplies the movement and local reference numbers that
            // are copied into the upload payload.
            FileUploadCommand = commandFactory.CreateDelegateCommand<JobHeaderCdsDeclarationNaturalKey>(FileUploadCommandHandler);
            ViewCdsDataForOfflineExportDeclarationCommand = commandFactory.CreateDelegateCommand<object>(
                ViewCdsDataForOfflineExportDeclarationCommandHandler);


            // Both ICS creation commands are registered under the same create action key. The
            // template variant also checks a separate template privilege inside its handler.
            CreateNewIcsDeclarationCommand = commandFactory.CreateDelegateCommand<object>(
                CreateNewIcsDeclarationCommandHandler, "action://safetyandsecurity/ics2/declaration/create");
            CreateNewIcsDeclarationTemplateCommand = commandFactory.CreateDelegateCommand<object>(
                CreateNewIcsDeclarationTemplateCommandHandler, "action://safetyandsecurity/ics2/declaration/create");
            OpenIcs2DeclarationCommand = commandFactory.CreateDelegateCommand<object>(
                OpenIcsDeclarationCommandHandler);
        }

        /// <summary>
        /// Stops when the user lacks the template privilege. Otherwise it marks an ICS creation as
        /// pending and requests an ICS declaration built from a template.
        /// </summary>
        private void CreateNewIcsDeclarationTemplateCommandHandler(object obj)
        {
            // CheckUserIsAuthorised returns true on denial, and it has already shown the alert by
            // then.
            if (CheckUserIsAuthorised("action://declaration/uk/useTemplates")) { return; }


            // Holds the CDS declaration identifier when one is attached, and is an empty list
            // otherwise.
            var objectsToCreateFrom = GetObjectToCreateDeclarationFrom();
            // Set before publishing so that the next summary refresh rebuilds the view together
            // with its ICS menu items.
            m_IsIcsDeclarationCreating = true;
            EventAggregator.GetEvent<CreateIcsDeclarationEvent>()
                .Publish(new CreateIcsDeclarationEventPayload()
                {
                    ObjectsToCreateFrom = objectsToCreateFrom,
                    UseTemplate = true
                });
        }

        /// <summary>
        /// The result has an inverted sense. It returns true when access is denied, after showing
        /// the permission-denied alert, and false when the user may proceed.
        /// </summary>
        private bool CheckUserIsAuthorised(string privilegeKey)
        {
            if (HasUserAccessRightsToActionTemplate(privilegeKey) == false)
            {
                MessageBoxService.Alert(Resources.CreateDeclarationTemplatePermissionDeniedMainMessageBoxCaption,
                Resources.PermissionDeniedMainInstruction, Resources.PermissionDeniedMessage);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Yields at most one item: an entity identifier for the task's CDS declaration. The list
        /// is empty when no CDS declaration is attached.
        /// </summary>
        private List<object> GetObjectToCreateDeclarationFrom()
        {
            List<object> objectsToCreate = new List<object>();
            if (Task.CdsDeclaration.IsBusinessObjectNull() == false)
            {
                objectsToCreate.Add(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(Task.CdsDeclaration.DeclarationID));
            }
            return objectsToCreate;
        }

        /// <summary>
        /// Follows the same flow as the template handler, but checks the ICS create privilege and
        /// sends UseTemplate as false.
        /// </summary>
        private void CreateNewIcsDeclarationCommandHandler(object obj)
        {
            if (CheckUserIsAuthorised("action://safetyandsecurity/ics2/declaration/create")) { return; }

            var objectsToCreateFrom = GetObjectToCreateDeclarationFrom();
            m_IsIcsDeclarationCreating = true;
            EventAggregator.GetEvent<CreateIcsDeclarationEvent>()
                .Publish(new CreateIcsDeclarationEventPayload()
                {
                    ObjectsToCreateFrom = objectsToCreateFrom,
                    UseTemplate = false
                });
        }

        /// <summary>
        /// Returns without doing anything when there is no CDS declaration, no linked ICS
        /// declaration, or no query result. Otherwise it opens the first result by its local
        /// reference number.
        /// </summary>
        private void OpenIcsDeclarationCommandHandler(object obj)
        {

            if (Task.CdsDeclaration.IsBusinessObjectNull())
                return;

            var cdsDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(Task.CdsDeclaration.DeclarationID);

            // First check whether there's an ICS Declaration linked to this 
            var icsDeclarationId = EntityLinkingServiceClient.GetIcsDeclarationLinkedToCdsDeclaration(
                cdsDeclarationIdentifier);

            if (icsDeclarationId == null)
                return;

            Logger.Debug(x => x.Message("About to invoke IcsDeclarationService GetIcsDeclarations [{0}]", icsDeclarationId.Id));
            // The filter is built by formatting the linked ICS identifier into a query string. If
            // several rows match, only results[0] is used.
            var results = IcsDeclarationServiceClient.GetIcsDeclarations(new SequoiaQuery(string.Format("IcsDeclarationId = '{0}'", icsDeclarationId.Id)));

            if (results == null || !results.Any())
                return;

            Logger.Debug(x => x.Message("About to invoke openIcsDeclaration event [{0}]", results[0].LocalReferenceNumber));
            EventPublicationService.PublishEvent("event://ics/openDeclaration", results[0].LocalReferenceNumber);
        }

        /// <summary>
        /// Acts only when an offline export declaration is attached. Without a movement reference
        /// number it shows an information alert; with one it opens or creates the CDS data.
        /// </summary>
        private void ViewCdsDataForOfflineExportDeclarationCommandHandler(object obj)
        {
            if (Task.CdsOfflineExportDeclaration.IsBusinessObjectNull() == false)
            {
                if (string.IsNullOrEmpty(Task.CdsOfflineExportDeclaration.MovementReferenceNumber))
                {
                    MessageBoxService.Alert(
                    Resources.ExportCustomsActionPresenterViewCdsDataForOleCaption,
                    Resources.ExportCustomsActionPresenterViewCdsDataForOleMessage, string.Empty,
                    DialogIcon.Information);
                    return;
                }
                HandleCdsOfflineExportDeclarationData();
                return;
            }
        }

        /// <summary>
        /// Uploads are refused for offline export declarations. For a CDS declaration, the payload
        /// combines its identifier with the MRN and LRN from the command parameter. With neither
        /// kind attached, nothing happens.
        /// </summary>
        private void FileUploadCommandHandler(JobHeaderCdsDeclarationNaturalKey cdsDeclarationNaturalKey)
        {
            if (Task.CdsOfflineExportDeclaration.IsBusinessObjectNull() == false)
            {
                MessageBoxService.Alert(Resources.ExportCustomsActionPresenterCannotUploadFilesForCdsOleCaption,
                Resources.ExportCustomsActionPresenterCannotUploadFilesForCdsOleMessage, string.Empty);
            }
            else
            {
                if (Task.CdsDeclaration.IsBusinessObjectNull())
                {
                    return;
                }
                EventAggregator.GetEvent<ShowCdsDeclarationDocumentsUploadEvent>()
                          .Publish(new ShowCdsDeclarationDocumentsUploadEventPayload
                          {
                              DeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(Task.CdsDeclaration.DeclarationID),
                              MovementReferenceNumber = cdsDeclarationNaturalKey.MovenentReferenceNumber,
                              LocalReferenceNumber = cdsDeclarationNaturalKey.LocalReferenceNumber
                          });
            }
        }

        /// <summary>
        /// For an offline export declaration, messages are looked up by unique consignment
        /// reference and the passed LRN is ignored. A CDS declaration uses the LRN from the
        /// parameter. With neither attached, nothing is published.
        /// </summary>
        private void ShowDeclarationMessagesCommandHandler(string localReferenceNumber)
        {
            if (Task.CdsOfflineExportDeclaration.IsBusinessObjectNull() == false)
            {
                EventAggregator.GetEvent<ShowOfflineExportDeclarationMessagesEvent>().Publish(
                    new ShowOfflineExportDeclarationMessagesEventPayload()
                    {
                        UniqueConsignmentReference = Task.CdsOfflineExportDeclaration.UniqueConsignmentReference,
                    });

            }
            else
            {
                if (Task.CdsDeclaration.IsBusinessObjectNull())
                {
                    return;

                }

                EventAggregator.GetEvent<ShowDeclarationMessagesEvent>()
                          .Publish(new ShowDeclarationMessagesEventPayload()
                          {
                              LocalReferenceNumber = localReferenceNumber
                          });
            }
        }

        /// <summary>
        /// Ignores the request unless DataSource is a JobHeader. Otherwise it publishes the job,
        /// the task and the persistence controller, then refreshes the view using the current
        /// completion state.
        /// </summary>
        private void LinkToDepCommandHandler(object obj)
        {
            if (DataSource == null || !(DataSource is JobHeader))
                return;

            var jobHeader = (JobHeader)DataSource;

            EventAggregator.GetEvent<CreateDepFromDeclarationEvent>().Publish(
                new CreateDepFromDeclarationEventArgs(PersistenceController, jobHeader, Task));
            SetView(IsCompleted);
        }

        /// <summary>
        /// Predicate for NewDeclarationCommand, which is enabled only while no new-declaration
        /// request is in progress.
        /// </summary>
        private bool NewDeclarationCanExecuteCommand(object arg)
        {
            return !m_ExportCustomsActionClicked;
        }

        /// <summary>
        /// Shows the summary view for a live legacy declaration or for any attached CDS, offline
        /// export or ICS declaration. In every other case, including a null DataSource, it shows
        /// the selection view.
        /// </summary>
        protected override void SetView(bool isComplete)
        {
            // A legacy declaration marked deleted fails this test and falls through to the CDS,
            // offline export and ICS checks, so on its own it counts as absent.
            if (DataSource != null && Task.Declaration.IsBusinessObjectNull() == false
                                   && Task.Declaration.IsDeleted == false)
            {
                ShowSummaryView(isComplete);
            }
            else if (DataSource != null && (Task.CdsDeclaration.IsBusinessObjectNull() == false
                                   || Task.CdsOfflineExportDeclaration.IsBusinessObjectNull() == false
                                   || Task.IcsDeclaration.IsBusinessObjectNull() == false))
            {
                ShowSummaryView(isComplete);
            }
            else
                ShowSelectionView();
        }

        /// <summary>
        /// Reuses the cached selection view, but updates its name and tab order each time so they
        /// match the current task before it becomes View.
        /// </summary>
        private void ShowSelectionView()
        {
            if (m_SelectionView == null)
            {
                m_SelectionView = UnityContainer.Resolve<IExportCustomsActionTaskView>();
                m_SelectionView.Presenter = this;
            }
            m_SelectionView.Name = Task.TaskName;
            ((Control)m_SelectionView).TabIndex = Task.DisplayOrder;
            View = m_SelectionView as Control;
        }

        /// <summary>
        /// The summary view is rebuilt when View is not yet a summary view, or when a pending ICS
        /// creation has now produced a link, so that the menu items reflect it. The binding source
        /// is refreshed on every call.
        /// </summary>
        private void ShowSummaryView(bool isComplete)
        {
            // Example: after CreateNewIcsDeclaration sets the flag and the link appears, this test
            // is true even though View is already a summary view. The flag is then cleared, so
            // later refreshes reuse the existing view.
            if (View is IExportCustomsActionSummaryView == false || IsIcsDeclarationCreatingToLink() == true)
            {
                m_IsIcsDeclarationCreating = false;
                if (GetSummaryView() == null)
                {
                    // Returns without binding or setting completion when no summary view was
                    // obtained.
                    return;
                }
            }

            // Task.Declaration is used only when no CDS, offline export or ICS declaration is
            // attached.
            SetBindingSourceOnView(Task.Declaration, View as IExportCustomsActionSummaryView);
            if (View is IJobTaskViewBase)
            {
                ((IJobTaskViewBase)View).IsComplete = isComplete;
            }
        }

        /// <summary>
        /// Because &amp;&amp; short-circuits, the entity linking service is called only while the
        /// creating flag is set.
        /// </summary>
        private bool IsIcsDeclarationCreatingToLink()
        {
            return m_IsIcsDeclarationCreating && CheckIcsDeclarationLinkedToCdsDeclaration();
        }

        /// <summary>
        /// Connects the chosen summary view to this presenter, copies the task's name and tab order
        /// onto it, and makes it the current View.
        /// </summary>
        private IExportCustomsActionSummaryView GetSummaryView()
        {
            var view = GetView();
            if (view == null)
                return null;
            
            view.Presenter = this;
            view.Name = Task.TaskName;
            ((Control)view).TabIndex = Task.DisplayOrder;

            View = view as Control;

            return view;

        }
        /// <summary>
        /// Chooses the summary view by declaration kind. CDS and offline export declarations share
        /// one named registration with extra context menu setup. ICS uses its own named view with
        /// remove-link hidden. Anything else gets the default registration.
        /// </summary>
        private IExportCustomsActionSummaryView GetView()
        {
            if (Task.CdsDeclaration.IsBusinessObjectNull() == false
                || Task.CdsOfflineExportDeclaration.IsBusinessObjectNull() == false)
            {
                IExportCustomsActionSummaryView view = UnityContainer
                    .SafeResolve<IExportCustomsActionSummaryView>(
                        "view://cdsExportDeclarationSummaryView/");
                // Remove-link is offered for a CDS declaration, but not for an offline export
                // declaration.
                view.ToggleRemoveLinkContextMenuItem(!Task.CdsDeclaration.IsBusinessObjectNull());
                ToggleNewICS2DeclarationMenu(view);
                // Whether the DEP menu item appears depends on the EnableCdsDepArrival setting,
                // which is read again on every view build.
                if (IsCdsDepTaskEnabled())
                    view.AddDepContextMenuItem();
                return view;


            }
            else if (Task.IcsDeclaration.IsBusinessObjectNull() == false)
            {
                IExportCustomsActionSummaryView view = UnityContainer
                    .SafeResolve<IExportCustomsActionSummaryView>(
                        "view://icsExportDeclarationSummaryView/");
                view.ToggleRemoveLinkContextMenuItem(false);
                return view;

                
            }
            else
            {
                return UnityContainer.Resolve<IExportCustomsActionSummaryView>();
            }
        }

        /// <summary>
        /// Acts only for one job type, which is identified by a fixed ID. For that type, exactly
        /// one of the new and open ICS2 menu items is shown, depending on whether an ICS
        /// declaration is already linked.
        /// </summary>
        private void ToggleNewICS2DeclarationMenu(IExportCustomsActionSummaryView view)
        {
            // Precondition: DataSource must be a JobHeader here, because the cast result is
            // dereferenced directly.
            if (Guid.Parse("F99CE6B5-70BB-45A3-B909-04B782CA7331") == (DataSource as JobHeader).JobTypeID)
            {
                if (CheckIcsDeclarationLinkedToCdsDeclaration())
                {
                    view.ToggleNewICS2DeclarationMenuItem(false);
                    view.ToggleOpenICS2DeclarationMenuItem(true);
                }
                else
                {
                    view.ToggleNewICS2DeclarationMenuItem(true);
                    view.ToggleOpenICS2DeclarationMenuItem(false);
                }

            }
        }

        /// <summary>
        /// Reads the EnableCdsDepArrival client setting as a date. The feature counts as enabled
        /// only once the current local time is later than that date. Example: yesterday's date
        /// gives true, while tomorrow's date gives false. A missing setting gives false.
        /// </summary>
        private bool IsCdsDepTaskEnabled()
        {
            var enabledDepLookup =
                m_SequoiaEntityLookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'EnableCdsDepArrival'");
            if (enabledDepLookup == null)
            {
                Logger.Debug(x => x.Message("Cannot find EnableCdsDepArrival key in DistributedClientSetting"));
                return false;
            }
            try
            {
                // DateTime.Parse uses the current culture and throws on text it cannot read. The
                // catch below logs that case and falls through to false.
                DateTime? endDate = DateTime.Parse(enabledDepLookup.Value);
                if (DateTime.Compare(DateTime.Now, endDate.Value) > 0)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unable to parse EnableCdsDepArrival value.").Exception(e));
            }
            return false;
        }

        /// <summary>
        /// Uses a provider-built binding source for a CDS declaration first, then offline export,
        /// then ICS. Only when none of these is attached does it wrap the given legacy declaration
        /// in a one-item list.
        /// </summary>
        private void SetBindingSourceOnView(Declaration declaration, IExportCustomsActionSummaryView view)
        {
            // In the first three branches this new BindingSource is replaced by a provider's
            // result. It is used directly only in the final branch.
            BindingSource bindingSource = new BindingSource();

            if (Task.CdsDeclaration.IsBusinessObjectNull() == false)
            {
                bindingSource =
                    UnityContainer.Resolve<ICdsDeclarationJobBindingSourceProvider>().GetBindingSource(
                        Task.CdsDeclaration);
            }
            else if (Task.CdsOfflineExportDeclaration.IsBusinessObjectNull() == false)
            {
                bindingSource =
                    UnityContainer.Resolve<ICdsOfflineExportDeclarationJobBindingSourceProvider>().GetBindingSource(
                        Task.CdsOfflineExportDeclaration);
            }
            else if (Task.IcsDeclaration.IsBusinessObjectNull() == false)
            {
                bindingSource =
                    UnityContainer.Resolve<IIcsDeclarationJobBindingSourceProvider>().GetBindingSource(
                        Task.IcsDeclaration);
            }
            else
            {
                IList<Declaration> declarations = new List<Declaration> { declaration };
                bindingSource.DataSource = declarations;
            }

            view.SetBindingSource(bindingSource);
        }

        /// <summary>
        /// Requires a JobHeader DataSource and every mandatory external reference. When codes are
        /// missing it alerts and stops. Otherwise it publishes the link request and refreshes the
        /// view.
        /// </summary>
        private void LinkToExistingDeclarationCommandHandler(object obj)
        {
            if (DataSource == null || !(DataSource is JobHeader))
                return;
            var missingCodes = GetMissingMandatoryExternalReferenceCodes();
            if (missingCodes.Any())
            {
                MessageBoxService.Alert(Resources.MissingExternalReferenceCaption,
                                        FormatMissingCodesMessage(missingCodes),
                                        FormatAlertExplanationBasedOnJobType());
                return;
            }
            var jobHeader = (JobHeader)DataSource;
            EventAggregator.GetEvent<LinkJobToExistingDeclarationEvent>().Publish(
                new LinkJobToExistingDeclarationEventArgs(jobHeader, PersistenceController));
            SetView(IsCompleted);
        }

        /// <summary>
        /// Validates the job, refuses jobs with one transit status, saves, and then checks
        /// mandatory references before publishing the new-declaration event. The clicked flag is
        /// set only after a successful save, so earlier failures leave the command enabled.
        /// </summary>
        private void NewDeclarationCommandHandler(object obj)
        {
            if (!ValidationDialogService.CheckAndNotify(JobHeader.ValidateThis()))
            {
                return;
            }
            // A job whose transit status matches this value cannot get a new declaration. The user
            // is told why, and nothing is saved.
            if (JobHeader.CommunityTransitStatus == CommunityTransit.C(JobHeader.PersistenceManager))
            {
                MessageBoxService.Alert(Resources.CreateDeclarationCaption,
                    Resources.UnableToCreateDeclarationText,
                    Resources.UnableToCreateDeclarationExplanation);
                return;
            }

            // SaveJob must succeed before anything else happens. A false result ends this handler
            // without further messages from it.
            if (SaveJob() == false)
                return;

            // Disables the command from this point on, so a second click cannot start another
            // request while this one is running.
            m_ExportCustomsActionClicked = true;
            RaiseCanExecuteChangedEvents();
            var missingCodes = GetMissingMandatoryExternalReferenceCodes();
            if (missingCodes.Any())
            {
                MessageBoxService.Alert(Resources.MissingExternalReferenceCaption,
                    FormatMissingCodesMessage(missingCodes),
                    FormatAlertExplanationBasedOnJobType());
                // The alert path clears the clicked flag again, so the user can retry after adding
                // the references.
                EnableCustomTaskButton();
                return;
            }

            // The payload array holds the job header, then the task, then the shipment when one
            // exists, in that order.
            var dataSources = new List<object> { DataSource, Task };
            if (!((JobHeader)DataSource).Shipment.IsBusinessObjectNull())
            {
                dataSources.Add(((JobHeader)DataSource).Shipment);
            }
            EventPublicationService.PublishEvent("event://customsUk/newDeclaration",
                                                 dataSources.ToArray());
        }

        /// <summary>
        /// Returns the mandatory codes for the job's type that the job lacks, in lookup order.
        /// Except also removes duplicates and compares strings case-sensitively. Example: mandatory
        /// A, B, C with job code B gives A, C.
        /// </summary>
        private IList<string> GetMissingMandatoryExternalReferenceCodes()
        {
            var manatoryExternalReferenceTypeCodes = m_SequoiaEntityLookupService.Lookup(typeof(IExternalJobReferenceTypeLookup), new SequoiaQuery(BuildQueryBasedOnJobType()))
                                                                                  .Cast<IExternalJobReferenceTypeLookup>()
                                                                                  .Select(m => m.Code);

            var jobExternalReferenceCodes = GetExternalJobReferenceCodes();

            return manatoryExternalReferenceTypeCodes.Except(jobExternalReferenceCodes).ToList();
        }

        /// <summary>
        /// Maps air, ocean and road export job types to their matching mandatory-flag filter. Any
        /// other job type yields null.
        /// </summary>
        private string BuildQueryBasedOnJobType()
        {
            if ((DataSource as JobHeader).JobType == JobType.AirExport((DataSource as JobHeader).PersistenceManager))
            {
                return "[MandatoryForAirExportJobs] = true";
            }

            if ((DataSource as JobHeader).JobType == JobType.OceanExport((DataSource as JobHeader).PersistenceManager))
            {
                return "[MandatoryForOceanExportJobs] = true";
            }

            if ((DataSource as JobHeader).JobType == JobType.RoadExport((DataSource as JobHeader).PersistenceManager))
            {
                return "[MandatoryForRoadExportJobs] = true";
            }

            return null;
        }

        /// <summary>
        /// Builds the alert's explanation text, naming the job type. Air, ocean and road export
        /// each get their own wording. Any other type keeps the initial value.
        /// </summary>
        private string FormatAlertExplanationBasedOnJobType()
        {
            string jobType = string.Empty;

            jobType = "road import";

            if ((DataSource as JobHeader).JobType == JobType.AirExport((DataSource as JobHeader).PersistenceManager))
            {
                jobType = "air export";
            }

            if ((DataSource as JobHeader).JobType == JobType.OceanExport((DataSource as JobHeader).PersistenceManager))
            {
                jobType = "ocean export";
            }

            if ((DataSource as JobHeader).JobType == JobType.RoadExport((DataSource as JobHeader).PersistenceManager))
            {
                jobType = "road export";
            }

            return string.Format("These external references have been marked as mandatory for {0} jobs and must be added before creating or opening the declaration.", jobType);
        }

        /// <summary>
        /// Fetches the job's external references from the job service and keeps only non-blank
        /// codes. A null or empty response gives an empty list, as does any exception after it is
        /// logged, and then every mandatory code counts as missing.
        /// </summary>
        private IList<string> GetExternalJobReferenceCodes()
        {
            try
            {
                Logger.Debug("About to fetch the external references");
                var extenalJobReferenceDtos = JobServiceClient.GetExternalReferences(JobHeader.JobHeaderID);
                if (extenalJobReferenceDtos == null || !extenalJobReferenceDtos.Any())
                {
                    return new List<string>();
                }
                return extenalJobReferenceDtos.Where(dto => !string.IsNullOrWhiteSpace(dto.Code)).Select(dto => dto.Code).ToList();
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unable to fetch external references").Exception(ex));
            }
            return new List<string>();
        }

        /// <summary>
        /// Example: a single code A gives 'External reference A must be added to this job.' Codes A
        /// and B give 'External references A, B must be added to this job.' A null or empty list
        /// gives an empty string.
        /// </summary>
        private string FormatMissingCodesMessage(IList<string> missingCodes)
        {
            if (missingCodes == null || missingCodes.Count == 0)
                return string.Empty;

            if (missingCodes.Count == 1)
                return string.Format("External reference {0} must be added to this job.", missingCodes[0]);

            var codes = string.Join(", ", missingCodes);
            return string.Format("External references {0} must be added to this job.", codes);
        }

        /// <summary>
        /// Saves the job and stops if that fails. It then opens whichever declaration is attached,
        /// checking CDS, offline export and ICS in that order, and falls back to the legacy
        /// declaration.
        /// </summary>
        private void OpenDeclarationCommandHandler(object obj)
        {
            if (SaveJob() == false)
                return;

            if (Task.CdsDeclaration.IsBusinessObjectNull() == false)
            {
                OpenCdsDeclaration();

            }
            else if (Task.CdsOfflineExportDeclaration.IsBusinessObjectNull() == false)
            {
                OpenCdsOfflineExportDeclaration();

            }
            else if (Task.IcsDeclaration.IsBusinessObjectNull() == false)
            {
                OpenIcsDeclaration();
            }
            else
            {
                Declaration declaration = Task.Declaration;
                EventPublicationService.PublishEvent("event://customsUk/openDeclaration", declaration);
            }
        }

        /// <summary>
        /// Opens the ICS declaration by local reference number, the same key that
        /// OpenIcsDeclarationCommandHandler uses.
        /// </summary>
        private void OpenIcsDeclaration()
        {
            EventPublicationService.PublishEvent("event://ics/openDeclaration", Task.IcsDeclaration.LocalReferenceNumber);
        }

        /// <summary>
        /// A completed task opens the existing offline export data, while an incomplete task
        /// requests its creation. Both requests are keyed by movement reference number.
        /// </summary>
        private void HandleCdsOfflineExportDeclarationData()
        {
            if (Task.IsCompleted)
            {
                EventPublicationService.PublishEvent("event://cds/offlineExportDeclaration/openCdsOfflineExportDeclarationDataEvent",
                    new OpenCdsOfflineExportDeclarationDataEventPayload()
                    {
                        MovementReferenceNumber = Task.CdsOfflineExportDeclaration.MovementReferenceNumber
                    });
            }
            else
            {
                EventPublicationService.PublishEvent("event://cds/offlineExportDeclaration/createCdsOfflineExportDeclarationDataEvent",
                    new CreateCdsOfflineExportDeclarationDataEventPayload()
                    {
                        MovementReferenceNumber = Task.CdsOfflineExportDeclaration.MovementReferenceNumber
                    });
            }
        }

        /// <summary>
        /// Offline export declarations are opened by unique consignment reference rather than by
        /// entity identifier.
        /// </summary>
        private void OpenCdsOfflineExportDeclaration()
        {
            EventPublicationService.PublishEvent("event://cds/offlineExportDeclaration/openDeclaration",
                                                 Task.CdsOfflineExportDeclaration.UniqueConsignmentReference);
        }
        /// <summary>
        /// For most statuses, opening requires every mandatory external reference. The statuses
        /// listed in IsDeclarationStatusRelevant skip that check and open directly.
        /// </summary>
        private void OpenCdsDeclaration()
        {
            if (Task.CdsDeclaration.IsBusinessObjectNull())
                return;

            if (IsDeclarationStatusRelevant(Task.CdsDeclaration.DeclarationStatusID))
            {
                var missingCodes = GetMissingMandatoryExternalReferenceCodes();
                if (missingCodes.Any())
                {
                    MessageBoxService.Alert(Resources.MissingExternalReferenceCaption,
                        FormatMissingCodesMessage(missingCodes),
                        FormatAlertExplanationBasedOnJobType());
                    return;
                }
            }

            var openCdsDeclarationEventPayload = new OpenCdsDeclarationEventPayload()
            {
                DeclarationIdentifier =
                    m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(Task.CdsDeclaration.DeclarationID)
            };

            EventPublicationService.PublishEvent("event://cds/openDeclaration", openCdsDeclarationEventPayload);
        }

        /// <summary>
        /// Returns false for three fixed status IDs and true for every other ID. A result of true
        /// means the mandatory reference check applies before opening.
        /// </summary>
        private static bool IsDeclarationStatusRelevant(Guid cdsDeclarationDeclarationStatusId)
        {
            if (cdsDeclarationDeclarationStatusId == Guid.Parse("ABACBC96-9AD1-4AD6-8F7C-A8F00101A2E6"))
                return false;
            if (cdsDeclarationDeclarationStatusId == Guid.Parse("5ED83065-CAF0-40ED-8ED9-A8F00101A8A5"))
                return false;
            if (cdsDeclarationDeclarationStatusId == Guid.Parse("F06FA88B-208F-4CA3-81FD-A8F00101BE4C"))
                return false;
            return true;
        }

        /// <summary>
        /// An offline export declaration cannot show its state and gets an alert instead. For a CDS
        /// declaration, the state request is published only when a non-empty LRN was passed.
        /// </summary>
        private void ShowDeclarationStateCommandHandler(string localReferenceNumber)
        {
            if (Task.CdsOfflineExportDeclaration.IsBusinessObjectNull() == false)
            {
                MessageBoxService.Alert(Resources.ExportCustomsActionPresenterCannotShowStateForCdsOleCaption,
                Resources.ExportCustomsActionPresenterCannotShowStateForCdsOleMessage, string.Empty);
            }
            else
            {
                if (Task.CdsDeclaration.IsBusinessObjectNull())
                {
                    return;
                }

                if (string.IsNullOrEmpty(localReferenceNumber))
                {
                    return;
                }

                var payload = new ShowDeclarationStateEventPayload()
                {
                    LocalReferenceNumber = localReferenceNumber,
                };
                EventAggregator.GetEvent<ShowDeclarationStateEvent>().Publish(payload);
            }
        }

        /// <summary>
        /// Checks offline export before CDS, which is the reverse of OpenDeclarationCommandHandler.
        /// The order matters only when both are attached. With neither, the legacy declaration is
        /// published for deletion.
        /// </summary>
        private void DeleteDeclarationCommandHandler(object obj)
        {
            if (Task.CdsOfflineExportDeclaration.IsBusinessObjectNull() == false)
            {
                DeleteCdsOfflineExportDeclaration();
            }
            else if (Task.CdsDeclaration.IsBusinessObjectNull() == false)
            {
                DeleteCdsDeclaration();
            }
            else
            {
               EventAggregator.GetEvent<DeleteDeclarationEvent>().Publish(Task.Declaration);
            }
        }

        /// <summary>
        /// An offline export declaration that already has a movement reference number cannot be
        /// deleted, and the user gets an alert instead.
        /// </summary>
        private void DeleteCdsOfflineExportDeclaration()
        {
            if (string.IsNullOrEmpty(Task.CdsOfflineExportDeclaration.MovementReferenceNumber) == false)
            {
                MessageBoxService.Alert(Resources.DeleteOfflineExportCdsDeclarationCaption,
                    Resources.DeleteOfflineExportCdsDeclarationMainInstruction,
                    Resources.DeleteOfflineExportCdsDeclarationMessageText);
                return;
            }

            var offlineExportDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineExportDeclaration>(
                Task.CdsOfflineExportDeclaration.CdsOfflineExportDeclarationID);

            EventPublicationService.PublishEvent("event://cds/offlineExportDeclaration/deleteDeclaration", offlineExportDeclarationIdentifier);
        }

        /// <summary>
        /// Publishes the CDS declaration's entity identifier for deletion. The null check protects
        /// any caller that reaches this method directly.
        /// </summary>
        private void DeleteCdsDeclaration()
        {
            if (Task.CdsDeclaration.IsBusinessObjectNull())
                return;

            EventAggregator.GetEvent<DeleteCdsDeclarationEvent>().Publish(
                m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(Task.CdsDeclaration.DeclarationID));
        }

        /// <summary>
        /// Drops the persistence controller and the cancel subscription when the host closes, so
        /// the presenter stops reacting to cancel events.
        /// </summary>
        public override void HostClosed()
        {
            PersistenceController = null;
            EventAggregator.GetEvent<CancelTaskButtonEvent>()
                .Unsubscribe(CancelTaskButtonEventHandler);
        }

        /// <summary>
        /// NewDeclarationCommand is the only command with a can-execute predicate, so it is the
        /// only one refreshed here. The cast assumes the factory returned
        /// DelegateCommand&lt;object&gt;.
        /// </summary>
        private void RaiseCanExecuteChangedEvents()
        {
            ((DelegateCommand<object>)NewDeclarationCommand).RaiseCanExecuteChanged();
        }

        /// <summary>
        /// On a summary view, it unlinks by declaration kind: CDS first, then offline export, then
        /// legacy. On any other view, it removes the whole task instead.
        /// </summary>
        public void RemoveTaskCommandHandler(object obj)
        {
            if (View is IExportCustomsActionSummaryView)
            {
                if (DataSource != null && Task.CdsDeclaration.IsBusinessObjectNull() == false)
                {
                    // The confirmation prompt appears only when the job's RowState is Unchanged.
                    // With pending edits, the link is removed without asking. The selection view
                    // comes back only if the removal went ahead.
                    if (RemovalLinkToCdsDeclaration(((JobHeader)DataSource).RowState == System.Data.DataRowState.Unchanged))
                        ShowSelectionView();

                    return;
                }

                if (DataSource != null
                    && Task.CdsOfflineExportDeclaration.IsBusinessObjectNull() == false)
                {
                    RemoveCdsOfflineExportDeclarationTask();
                    return;
                }
                if (DataSource != null && Task.Declaration.IsBusinessObjectNull() == false)
                {

                    if (RemoveLinkToDeclaration(((JobHeader)DataSource).RowState == System.Data.DataRowState.Unchanged))
                        ShowSelectionView();

                    return;
                }
            }
            else
            {
                RemoveTask();
            }
        }

        /// <summary>
        /// Refuses when a movement reference number is already assigned, or when a live DEP header
        /// references the declaration. Otherwise it publishes the same delete event that
        /// DeleteCdsOfflineExportDeclaration uses.
        /// </summary>
        private void RemoveCdsOfflineExportDeclarationTask()
        {
            if (string.IsNullOrEmpty(Task.CdsOfflineExportDeclaration.MovementReferenceNumber) == false)
            {
                MessageBoxService.Alert(Resources.DeleteOfflineExportCdsDeclarationCaption,
                    Resources.DeleteOfflineExportCdsDeclarationMainInstruction,
                    Resources.DeleteOfflineExportCdsDeclarationMessageText);
                return;
            }

            if (CheckCdsOfflineExportDeclarationHasDepTask()) return;

            var offlineExportDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineExportDeclaration>(
                Task.CdsOfflineExportDeclaration.CdsOfflineExportDeclarationID);

            EventPublicationService.PublishEvent("event://cds/offlineExportDeclaration/deleteDeclaration", offlineExportDeclarationIdentifier);
        }

        /// <summary>
        /// Refuses when a live DEP is attached. Otherwise, after a Yes answer or when no prompt is
        /// needed, it marks the task incomplete and refreshes the editor. It returns true only when
        /// the link was removed.
        /// </summary>
        private bool RemoveLinkToDeclaration(bool askQuestion)
        {
            if (CheckDeclarationHasDepTask()) return false;
            if (!askQuestion || DialogResult.Yes == MessageBoxService.PromptQuestion(Resources.RemoveLinkCaption,
                Resources.RemoveDeclarationLinkQuestion,
                Resources.RemoveNonInventoryLinkedDeclarationText))
            {

                ((JobHeader)DataSource).IncompleteTask(Task);
                RefreshJobEditor();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Follows the same flow as RemoveLinkToDeclaration for a CDS declaration. It returns false
        /// without prompting when no CDS declaration exists or when a DEP blocks removal.
        /// </summary>
        private bool RemovalLinkToCdsDeclaration(bool askQuestion)
        {
            if (Task.CdsDeclaration.IsBusinessObjectNull())
                return false;
            if (CheckCdsDeclarationHasDepTask()) return false;
            if (!askQuestion || DialogResult.Yes == MessageBoxService.PromptQuestion(
                Resources.RemoveCdsDeclarationLinkWithJobCaption,
                Resources.RemoveCdsDeclarationLinkWithJobMessage,
                Resources.RemoveCdsDeclarationLinkWithJobDetail))
            {
                ((JobHeader)DataSource).IncompleteTask(Task);
                RefreshJobEditor();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Looks for a non-deleted DEP header that points at this offline export declaration. When
        /// one exists, it alerts and returns true to block removal. DepHeaders is reached through a
        /// cast to the concrete type.
        /// </summary>
        private bool CheckCdsOfflineExportDeclarationHasDepTask()
        {
            if (((CdsOfflineExportDeclaration)Task.CdsOfflineExportDeclaration).DepHeaders.FirstOrDefault(x => x.CdsOfflineExportDeclarationID == Task.CdsOfflineExportDeclaration.CdsOfflineExportDeclarationID && !x.IsDeleted).IsBusinessObjectNull())
            {
                return false;
            }
            MessageBoxService.Alert(Resources.RemoveLinkCaption, Resources.DepAssociationAlert,
                                            Resources.DepAssociationAlertMessage);
            return true;
        }

        /// <summary>
        /// Performs the same DEP check for the legacy declaration, matching DepHeaders on
        /// DeclarationID.
        /// </summary>
        private bool CheckDeclarationHasDepTask()
        {
            if (((Declaration)Task.Declaration).DepHeaders.FirstOrDefault(x => x.DeclarationID == Task.Declaration.DeclarationID && !x.IsDeleted).IsBusinessObjectNull())
            {
                return false;
            }
            MessageBoxService.Alert(Resources.RemoveLinkCaption, Resources.DepAssociationAlert,
                                            Resources.DepAssociationAlertMessage);
            return true;
        }

        /// <summary>
        /// Performs the same check for a CDS declaration, using its own alert text. Here DepHeaders
        /// is reachable without a cast.
        /// </summary>
        private bool CheckCdsDeclarationHasDepTask()
        {
            if (Task.CdsDeclaration.DepHeaders.FirstOrDefault(x => x.CdsDeclarationID == Task.CdsDeclaration.DeclarationID && !x.IsDeleted).IsBusinessObjectNull())
            {
                return false;
            }
            MessageBoxService.Alert(Resources.CannotRemoveCdsDeclarationWhenDepAssociatedCaption,
                Resources.CannotRemoveCdsDeclarationWhenDepAssociatedMessage,
                Resources.CannotRemoveCdsDeclarationWhenDepAssociatedDetail);
            return true;
        }

        /// <summary>
        /// Calls the entity linking service on every invocation. It returns true when any ICS
        /// declaration is linked to the task's CDS declaration.
        /// </summary>
        private bool CheckIcsDeclarationLinkedToCdsDeclaration()
        {
            var cdsDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(Task.CdsDeclaration.DeclarationID);

            if (EntityLinkingServiceClient.GetIcsDeclarationLinkedToCdsDeclaration(cdsDeclarationIdentifier) != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Grants access only when the privilege key appears in the user's rights and at least one
        /// associated role type has the key 'EO'. A missing privilege or a null role list gives
        /// false. Keys are compared with case-sensitive Equals.
        /// </summary>
        private bool HasUserAccessRightsToActionTemplate(string actionCommandName)
        {
            var privilege = m_UserInfoService.UserAccessRights.FirstOrDefault(x => x.PrivilegeKey.Equals(actionCommandName));

            if (privilege?.AssociatedRoleTypes != null)
            {
                return privilege.AssociatedRoleTypes.Any(y => y.RoleTypeKey.Equals("EO"));
            }
            return false;
        }

        /// <summary>
        /// Removes the task from the job and announces the removal only while the task row is
        /// neither detached nor deleted. It then closes the task.
        /// </summary>
        public override void RemoveTask()
        {
            ((JobHeader)DataSource).RemoveTask(Task);
            if (Task.RowState != System.Data.DataRowState.Detached && Task.RowState != System.Data.DataRowState.Deleted)
            {
                EventAggregator.GetEvent<JobTaskRemovedEvent>().Publish(BusinessObjectSummary.Create(Task));
            }
            CloseTask();
        }

        /// <summary>
        /// Rebuilds the view from the task's completion state, treating a null Task as incomplete.
        /// </summary>
        public override void RefreshView()
        {
            var isComplete = false;
            if (Task != null)
                isComplete = Task.IsCompleted;
            SetView(isComplete);
        }
    }
}
