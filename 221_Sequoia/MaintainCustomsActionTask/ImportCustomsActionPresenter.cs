/*
 * Runs the customs-action task of an import job editor. It picks either a selection view or a
 * summary view that matches the kind of declaration the task holds, and exposes the commands those
 * views bind to. Most handlers check whether the task holds a CDS, CDS offline import, safety and
 * security or plain declaration, then publish an event for another module or call a service client
 * that is created on first use. Starting a declaration or a removal saves the job first. It then
 * sets a flag that disables the creation commands until a matching CancelTaskButtonEvent, a
 * refused prompt or a failed reference check clears it. Unlinking a CDS declaration records its id
 * so that SetView stops showing its summary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.Events;
using CYRETIX.Sequoia.Client.Job.MaintainCustomsActionTask.Providers;
using CYRETIX.Sequoia.Client.Job.MaintainInventoryTask;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using MessageBoxResult = CYRETIX.Sequoia.Client.Interface.Services.PromptQuestionResult;

namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsActionTask
{
    public class ImportCustomsActionPresenter: JobTaskPresenterBase, IImportCustomsActionPresenter
	{
        /// <summary>
        /// Shared by all instances. The logging category is the declaring type, found through
        /// reflection when the type is initialised.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Consulted only in OpenSafetyAndSecurityDeclaration, which returns silently when the user
        /// is not authorised.
        /// </summary>
        private readonly IAuthorisationService m_AuthorisationService;

        /// <summary>
        /// True once a new declaration or removal has been started. While it is true,
        /// NewDeclarationCanExecuteCommand returns false, which disables the new declaration,
        /// inter-airport and transhipment commands together because all three share that predicate.
        /// </summary>
        private bool m_ImportCustomsActionClicked;
        /// <summary>
        /// Job task status of the agent inventory, captured by DoRemoval.
        /// CancelRemovalTaskButtonEventHandler compares cancelled task ids against it, so
        /// cancelling that removal task re-enables the creation commands.
        /// </summary>
        private JobTaskStatus m_JobTaskStatus;

        /// <summary>
        /// These client fields stay null until the matching lazy property below is first read.
        /// </summary>
        private IJobServiceClient m_JobServiceClient;
        /// <summary>
        /// Id of the CDS declaration whose link was last removed. SetView refuses to show a CDS
        /// summary for a task whose CdsDeclaration still carries this id, so that case falls
        /// through to the later branches.
        /// </summary>
        private Guid? m_RemovedCdsDeclarationId;
        private IDeclarationServiceClient m_DeclarationServiceClient;
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;

        public ICommand NewDeclarationCommand { get; private set; }
		public ICommand LinkToExistingDeclarationCommand { get; private set; }
        public ICommand InterAirportRemovalCommand { get; private set; }
        public ICommand TranshipmentRemovalCommand { get; private set; }
        public ICommand RemoveTaskCommand { get; private set; }
        public ICommand DisplayRevenueDetailsCommand { get; private set; }
        public ICommand OpenDeclarationCommand { get; set; }
        public ICommand DeleteDeclarationCommand { get; set; }
        public ICommand SetAsClearedCommand { get; private set; }
        public ICommand ShowDeclarationStateCommand { get; set; }
        /// <summary>
        /// Null when DataSource is not a JobHeader. Many members instead cast DataSource directly,
        /// which throws rather than yielding null.
        /// </summary>
        public JobHeader JobHeader { get { return DataSource as JobHeader; } }
        
        public ICommand ShowDeclarationMessagesCommand { get; set; }
        public ICommand ShowCdsDeclarationDocumentsUploadCommand { get; set; }
        public ICommand ShowArriveNonInventoryLinkedDeclarationCommand { get; set; }
        public ICommand ShowEnsDeclarationCommand { get; set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        protected IUnityContainer UnityContainer { get; set; }
        protected IEventAggregator EventAggregator { get; set; }
        protected IEventPublicationService EventPublicationService { get; set; }
        protected IValidationDialogService ValidationDialogService { get; private set; }
        protected IImportCustomsActionTaskView CustomsActionTaskView { get; private set; }

        /// <summary>
        /// Created from the factory on first access and reused for the rest of this presenter's
        /// life. The other three client properties follow the same pattern.
        /// </summary>
        private IJobServiceClient JobServiceClient
        {
            get
            {
                return m_JobServiceClient ??
                       (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>());
            }
        }

        /// <summary>
        /// Used only by SetAsClearedCommandHandler to set or undo manual clearance on a plain
        /// declaration.
        /// </summary>
        private IDeclarationServiceClient DeclarationServiceClient
        {
            get
            {
                return m_DeclarationServiceClient ??
                       (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>());
            }
        }

        /// <summary>
        /// Used only to find the safety and security declaration linked to the task's CDS
        /// declaration.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                return m_EntityLinkingServiceClient ??
                       (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
            }
        }

        /// <summary>
        /// Used to load safety and security declarations by id after the linking service has found
        /// one.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                return m_CdsDeclarationServiceClient ??
                       (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
            }
        }
        
        /// <summary>
        /// The order of steps matters. UnityContainer must be assigned before CreateCommands
        /// resolves the command factory from it, and EventAggregator must be set before
        /// BindToEvents subscribes.
        /// </summary>
        public ImportCustomsActionPresenter(IMessageBoxService messageBoxService, IUnityContainer unityContainer,
                                            IEventAggregator eventAggregator, IEventPublicationService eventPublicationService,
                                            IValidationDialogService validationDialogService, IDomainEntitiesProvider domainEntitiesProvider,
                                            ISequoiaEntityLookupService sequoiaEntityLookupService, IServiceClientFactory serviceClientFactory,
                                            IAuthorisationService authorisationService)
		{
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
            m_ServiceClientFactory = serviceClientFactory;
            m_AuthorisationService = authorisationService;

            MessageBoxService = messageBoxService;
			UnityContainer = unityContainer;
			EventAggregator = eventAggregator;
			EventPublicationService = eventPublicationService;
			ValidationDialogService = validationDialogService;

		    TaskName = "jobTask://imports.air.customsAction";

            CreateCommands();
		    BindToEvents();
		}

        /// <summary>
        /// Two handlers share the same event. One reacts when this task's own status is cancelled,
        /// and the other when the agent inventory status captured by DoRemoval is cancelled. Both
        /// are removed again in OnClosing and HostClosed.
        /// </summary>
        private void BindToEvents()
        {
            EventAggregator.GetEvent<CancelTaskButtonEvent>().Subscribe(CancelCustomTaskButtonEventHandler);
            EventAggregator.GetEvent<CancelTaskButtonEvent>().Subscribe(CancelRemovalTaskButtonEventHandler);
        }

        /// <summary>
        /// Ignores null payloads and summaries that belong to other tasks. Task is cast to
        /// JobTaskStatusDataRow to read its status id.
        /// </summary>
        private void CancelCustomTaskButtonEventHandler(BusinessObjectSummary jobTaskStatusSummary)
        {
            if (jobTaskStatusSummary == null ||
                !jobTaskStatusSummary.Id.Equals(((JobTaskStatusDataRow) Task).JobTaskStatusID))
            {
                return;
            }

            EnableCustomTaskButtons();
        }

        /// <summary>
        /// Returns early when no removal has been started, because m_JobTaskStatus is then still a
        /// null business object.
        /// </summary>
        private void CancelRemovalTaskButtonEventHandler(BusinessObjectSummary jobTaskStatusSummary)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(m_JobTaskStatus) ||
                jobTaskStatusSummary == null ||
                !jobTaskStatusSummary.Id.Equals(((JobTaskStatusDataRow)m_JobTaskStatus).JobTaskStatusID))
            {
                return;
            }

            EnableCustomTaskButtons();
        }

        /// <summary>
        /// Clears the flag first and then raises CanExecuteChanged, so the bound controls re-query
        /// NewDeclarationCanExecuteCommand and see it return true.
        /// </summary>
        private void EnableCustomTaskButtons()
        {
            m_ImportCustomsActionClicked = false;

            RaiseCustomActionCanExecuteChangedEvents();
        }

        public override void OnClosing()
        {
            EventAggregator.GetEvent<CancelTaskButtonEvent>().Unsubscribe(CancelCustomTaskButtonEventHandler);
            EventAggregator.GetEvent<CancelTaskButtonEvent>().Unsubscribe(CancelRemovalTaskButtonEventHandler);
        }

        /// <summary>
        /// Only the three commands that use NewDeclarationCanExecuteCommand are notified. The casts
        /// rely on the factory returning DelegateCommand&lt;object&gt; for them.
        /// </summary>
        private void RaiseCustomActionCanExecuteChangedEvents()
        {
            ((DelegateCommand<object>)NewDeclarationCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<object>)InterAirportRemovalCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<object>)TranshipmentRemovalCommand).RaiseCanExecuteChanged();
        }

        /// <summary>
        /// The creation, inter-airport and transhipment commands share one can-execute predicate.
        /// The others are created without one, so the clicked flag never gates them.
        /// </summary>
        private void CreateCommands()
        {
            IDelegateCommandFactory factory = UnityContainer.Resolve<IDelegateCommandFactory>();

            NewDeclarationCommand = factory.CreateDelegateCommand<object>(NewDeclarationCommandHandler, NewDeclarationCanExecuteCommand, "action://jobs/jobEditor/createDeclaration");
            LinkToExistingDeclarationCommand = factory.CreateDelegateCommand<object>(LinkToExistingDeclarationCommandHandler, "action://jobs/jobEditor/linkExistingDeclaration");
            OpenDeclarationCommand = factory.CreateDelegateCommand<object>(OpenDeclarationCommandHandler, "action://declaration/uk/openDeclaration");
            ShowDeclarationStateCommand = factory.CreateDelegateCommand<string>(ShowDeclarationStateCommandHandler);
            DeleteDeclarationCommand = factory.CreateDelegateCommand<object>(DeleteDeclarationCommandHandler, "action://declaration/uk/delete");
            InterAirportRemovalCommand = factory.CreateDelegateCommand<object>(InterAirportRemovalCommandHandler, NewDeclarationCanExecuteCommand, "action://imports/interAirportRemovalEditor/createIar");
            TranshipmentRemovalCommand = factory.CreateDelegateCommand<object>(TranshipmentRemovalCommandHandler, NewDeclarationCanExecuteCommand, "action://imports/transhipmentEditor/createTsr");
            RemoveTaskCommand = factory.CreateDelegateCommand<object>(RemoveTaskCommandHandler, "actions://jobs/jobEditor/removeDeclarationTask");
            SetAsClearedCommand = factory.CreateDelegateCommand<object>(SetAsClearedCommandHandler, "actions://declaration/uk/setManualClearance");
            ShowDeclarationMessagesCommand = factory.CreateDelegateCommand<string>(ShowDeclarationMessagesCommandHandler);
	        DisplayRevenueDetailsCommand = factory.CreateDelegateCommand<string>(DisplayRevenueDetailsCommandHandler);
            ShowCdsDeclarationDocumentsUploadCommand = factory.CreateDelegateCommand<JobHeaderCdsDeclarationNaturalKey>(ShowCdsDeclarationDocumentsUploadCommandHandler);
            ShowArriveNonInventoryLinkedDeclarationCommand = factory.CreateDelegateCommand<JobHeaderCdsDeclarationNaturalKey>(ShowArriveNonInventoryLinkedDeclarationCommandHandler, "action://declaration/cds/send");
	        ShowEnsDeclarationCommand = factory.CreateDelegateCommand<string>(ShowEnsDeclarationCommandHandler, "action://safetyandsecurity/declaration/create");
        }

	    /// <summary>
	    /// The command argument is ignored and the CDS id comes from the task. If no safety and
	    /// security declaration is linked, a create event is published with the CDS id as the
	    /// source. Otherwise the linked declaration is loaded by id and opened by its local
	    /// reference number. When the query returns nothing, nothing happens.
	    /// </summary>
	    private void ShowEnsDeclarationCommandHandler(string obj)
	    {
	        if (BusinessObjectFunctions.IsBusinessObjectNull(Task.CdsDeclaration))
	        {
	            return;
	        }

	        var cdsDeclarationId = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(((CdsDeclarationDataRow) Task.CdsDeclaration).DeclarationID);

	        var ensDeclarationIdentifier = EntityLinkingServiceClient.GetSafetyAndSecurityDeclarationLinkedToCdsDeclaration(cdsDeclarationId);

	        if (ensDeclarationIdentifier == null)
	        {
	            var createPayload = new CreateSafetyAndSecurityDeclarationEventPayload
	                {
	                    ObjectsToCreateFrom = new List<object> {cdsDeclarationId}
	                };
	            EventPublicationService.PublishEvent("event://safetyAndSecurity/createDeclaration", createPayload);
	            return;
	        }

	        // The linked id is quoted inside the filter text passed to SequoiaQuery.
	        var openCandidates = CdsDeclarationServiceClient.GetSafetyAndSecurityDeclarations(new SequoiaQuery(string.Format("SafetyAndSecurityDeclarationId = '{0}'", ensDeclarationIdentifier.Id)));

	        if (openCandidates == null || !openCandidates.Any())
	        {
	            return;
	        }

	        // If the query returns several declarations, only the first one is opened.
	        EventPublicationService.PublishEvent("event://safetyAndSecurity/openDeclaration", openCandidates[0].LocalReferenceNumber);
	    }

	    /// <summary>
	    /// The natural key argument is not used; the identifier published comes from the task's CDS
	    /// declaration.
	    /// </summary>
	    private void ShowArriveNonInventoryLinkedDeclarationCommandHandler(JobHeaderCdsDeclarationNaturalKey cdsDeclarationNaturalKey)
	    {
            if (BusinessObjectFunctions.IsBusinessObjectNull((Task.CdsDeclaration)))
	        {
	            return;
	        }

	        var entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(((CdsDeclarationDataRow) Task.CdsDeclaration).DeclarationID);

	        EventAggregator.GetEvent<ShowArriveNonInventoryLinkedDeclarationEvent>().Publish(entityIdentifier);
	    }

	    /// <summary>
	    /// Requires both a CDS declaration on the task and a non-empty local reference number.
	    /// Otherwise no event is published.
	    /// </summary>
	    private void DisplayRevenueDetailsCommandHandler(string localReferenceNumber)
	    {
            if (BusinessObjectFunctions.IsBusinessObjectNull(Task.CdsDeclaration) ||
                string.IsNullOrEmpty(localReferenceNumber))
            {
                return;
            }

            var eventData = new ShowRevenueDetailsEventPayload
                                {LocalReferenceNumber = localReferenceNumber};
            EventAggregator.GetEvent<ShowRevenueDetailsEvent>().Publish(eventData);
	    }

	    /// <summary>
	    /// The declaration identifier comes from the task, while the movement and local reference
	    /// numbers are read from the command argument.
	    /// </summary>
	    private void ShowCdsDeclarationDocumentsUploadCommandHandler(JobHeaderCdsDeclarationNaturalKey cdsDeclarationNaturalKey)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(Task.CdsDeclaration))
            {
                return;
            }

            ShowCdsDeclarationDocumentsUploadEventPayload cdsDeclarationDocumentsUploadPayload = new ShowCdsDeclarationDocumentsUploadEventPayload
                                    {
                                        DeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(((CdsDeclarationDataRow) Task.CdsDeclaration).DeclarationID),
                                        MovementReferenceNumber = cdsDeclarationNaturalKey.MovenentReferenceNumber,
                                        LocalReferenceNumber = cdsDeclarationNaturalKey.LocalReferenceNumber
                                    };

            EventAggregator.GetEvent<ShowCdsDeclarationDocumentsUploadEvent>().Publish(cdsDeclarationDocumentsUploadPayload);
        }

        /// <summary>
        /// Unlike DisplayRevenueDetailsCommandHandler, this passes a null or empty local reference
        /// number straight into the payload.
        /// </summary>
        private void ShowDeclarationMessagesCommandHandler(string localReferenceNumber)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(Task.CdsDeclaration))
            {
                return;
            }

            ShowDeclarationMessagesEventPayload declarationMessagesPayload = new ShowDeclarationMessagesEventPayload
                                    {LocalReferenceNumber = localReferenceNumber};
            EventAggregator.GetEvent<ShowDeclarationMessagesEvent>().Publish(declarationMessagesPayload);
        }

        /// <summary>
        /// The argument is ignored. Only the clicked flag decides whether the three creation
        /// commands are enabled.
        /// </summary>
        private bool NewDeclarationCanExecuteCommand(object arg)
		{
			return !m_ImportCustomsActionClicked;
		}

		/// <summary>
		/// Branch order decides the view. A plain declaration wins, then a CDS declaration not
		/// recently unlinked. A selection view is shown only when no offline import or safety and
		/// security declaration exists either. Example: no plain declaration, a CdsDeclaration
		/// equal to m_RemovedCdsDeclarationId and nothing else gives the selection view; add an
		/// offline import and the last branch shows a summary instead.
		/// </summary>
		protected override void SetView(bool isComplete)
		{
			// DataSource is checked only in the first two branches; the last two read Task
			// regardless of DataSource.
			if (DataSource != null && !Task.Declaration.IsBusinessObjectNull())
			{
				ShowSummaryView(isComplete);
			}
			else if (DataSource != null
                && !Task.CdsDeclaration.IsBusinessObjectNull()
                && ((CdsDeclarationDataRow)Task.CdsDeclaration).DeclarationID != m_RemovedCdsDeclarationId)
			{
				ShowSummaryView(isComplete);
            } 
            else if (Task.CdsOfflineImportDeclaration.IsBusinessObjectNull() &&
                     Task.SafetyAndSecurityDeclaration.IsBusinessObjectNull())
			{
				ShowSelectionView();
			}
			else
			{
				ShowSummaryView(isComplete);
			}
		}

		/// <summary>
		/// The selection view is resolved once and then reused. If the container cannot supply one,
		/// the method returns and View is left unchanged. When DataSource is null, the view is
		/// shown but the removal button state is not updated.
		/// </summary>
		private void ShowSelectionView()
		{
			if (CustomsActionTaskView == null)
			{
				CustomsActionTaskView = UnityContainer.SafeResolve<IImportCustomsActionTaskView>();
				if (CustomsActionTaskView == null)
				{
					return;
				}
				CustomsActionTaskView.Presenter = this;
			}

			CustomsActionTaskView.Name = Task.TaskName;
			((Control)CustomsActionTaskView).TabIndex = ((JobTaskStatusDataRow)Task).DisplayOrder;

			View = CustomsActionTaskView as Control;

			if (DataSource == null)
			{
				return;
			}

            CustomsActionTaskView.ShowRemovalButton(CanShowRemovalButton());
		}

		/// <summary>
		/// True only for an air import job whose agent inventory exists, is not flagged pre-arrival
		/// and has no declaration. A null IsPreArrival counts as not pre-arrival. Example: air
		/// import with IsPreArrival false and no inventory declaration gives true; the same job
		/// with IsPreArrival true gives false.
		/// </summary>
		private bool CanShowRemovalButton()
		{
			JobHeader jobHeader = (JobHeader)DataSource;
		    JobType jobType = jobHeader.JobType;

            if (jobType != JobTypeDataRow.AirImport(jobType.PersistenceManager))
			{
				return false;
			}

            if (((BusinessObjectFunctions.IsBusinessObjectNull(JobHeader.AgentInventory)) ||
                 ((JobHeader.AgentInventory).IsPreArrival.HasValue && (JobHeader.AgentInventory).IsPreArrival.Value == true)))
			{
				return false;
			}

			if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.AgentInventory.Declaration))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// An existing summary view is reused as it is. Otherwise GetSummaryView creates one and
		/// assigns View, and a failed resolve ends the method before any binding is done. After
		/// that the binding source, completion state and context menu are applied to whichever
		/// summary view is current.
		/// </summary>
		private void ShowSummaryView(bool isComplete)
		{
			if (!(View is IImportCustomsActionSummaryView) && GetSummaryView(isComplete) == null)
			{
				return;
			}

			SetBindingSourceOnView(View as IImportCustomsActionSummaryView);

			JobTaskViewBase view = View as JobTaskViewBase;
			if (view != null)
			{
				view.IsComplete = isComplete;
			}

			var importCustomsActionSummaryView = View as IImportCustomsActionSummaryView;
			if (importCustomsActionSummaryView != null)
			{
				importCustomsActionSummaryView.SetContextMenu(isComplete);
			}
		}

		/// <summary>
		/// Picks a registered view name by precedence: CDS or offline import, then safety and
		/// security, then removal declaration types, then the OLI type, else the default.
		/// Task.Declaration is cast only after the first two checks fail. The resolved view is
		/// wired to this presenter and becomes View.
		/// </summary>
		private IImportCustomsActionSummaryView GetSummaryView(bool isComplete)
		{
            string summaryViewName = "view://declarationSummaryView/";
			if (!Task.CdsDeclaration.IsBusinessObjectNull() || !Task.CdsOfflineImportDeclaration.IsBusinessObjectNull())
			{
                summaryViewName = "view://cdsDeclarationSummaryView/";
			}
			else if (!Task.SafetyAndSecurityDeclaration.IsBusinessObjectNull())
            {
                summaryViewName = "view://safetyAndSecurityDeclarationSummaryView/";
            }
			else if (((DeclarationDataRow)Task.Declaration).DeclarationType.IsRemoval)
			{
                summaryViewName = "view://removalSummaryView/";
			}
			else if (((DeclarationDataRow) Task.Declaration).DeclarationType == DeclarationTypeDataRow.OLI(Task.Declaration.PersistenceManager))
			{
			    summaryViewName = "view://oliDeclarationSummaryView/";
			}

			var view = UnityContainer.SafeResolve<IImportCustomsActionSummaryView>(summaryViewName);
			if (view == null)
			{
				return null;
			}

			view.Name = Task.TaskName;
			view.Presenter = this;
			View = view as Control;
		    
			// View is null here when the resolved summary view is not a Control, so the tab order
			// is skipped.
			if (View != null)
			{
				View.TabIndex = ((JobTaskStatusDataRow) Task).DisplayOrder;
			}

			view.IsComplete = isComplete;

			return view;
		}

		/// <summary>
		/// Follows the same precedence as GetSummaryView, but CDS and offline import declarations
		/// each get their own provider. A plain non-OLI declaration is wrapped in a one-item list
		/// so that the view can bind to it directly.
		/// </summary>
		private void SetBindingSourceOnView(IImportCustomsActionSummaryView view)
		{
			BindingSource bindingSource;

			if (!Task.CdsDeclaration.IsBusinessObjectNull())
			{
                bindingSource = UnityContainer
                    .Resolve<ICdsDeclarationJobBindingSourceProvider>()
                    .GetBindingSource(Task.CdsDeclaration);
			}				
			else if (!Task.CdsOfflineImportDeclaration.IsBusinessObjectNull())
			{
			    bindingSource = UnityContainer
				            .Resolve<ICdsOfflineImportDeclarationJobBindingSourceProvider>()
				            .GetBindingSource(Task.CdsOfflineImportDeclaration);
            }
            else if (!Task.SafetyAndSecurityDeclaration.IsBusinessObjectNull())
            {
                bindingSource = UnityContainer
                    .Resolve<ISafetyAndSecurityDeclarationJobBindingSourceProvider>()
                    .GetBindingSource(Task.SafetyAndSecurityDeclaration, m_SequoiaEntityLookupService);
            }
			else
			{
			    Declaration declaration = Task.Declaration;
				if (((DeclarationDataRow) declaration).DeclarationType == DeclarationTypeDataRow.OLI(declaration.PersistenceManager))
				{
					bindingSource = UnityContainer
						.Resolve<IOfflineImportDeclarationBindingSourceProvider>()
						.GetBindingSource(declaration);
				}
				else
				{
					bindingSource = new BindingSource
						{
							DataSource = new List<Declaration> {declaration}
						};
				}
			}

			view.SetBindingSource(bindingSource);
		}

		/// <summary>
		/// Supplies the caption for any prompt and the event that starts a transhipment removal.
		/// </summary>
		private void TranshipmentRemovalCommandHandler(object obj)
		{
			DoRemoval(Resources.AirImportCustomsActionPresenterTranshipmentRemovalCaption,
			          "event://ccsuk/TranshipmentRemoval");
		}

		/// <summary>
		/// Supplies the caption for any prompt and the event that starts an inter-airport removal.
		/// </summary>
		private void InterAirportRemovalCommandHandler(object obj)
		{
			DoRemoval(Resources.AirImportCustomsActionPresenterInterAirportRemovalCaption,
			          "event://ccsuk/InterAirportRemoval");
		}

        /// <summary>
        /// Without an agent inventory, the user is offered to link one instead. With one, the job
        /// is saved first. Only a successful save disables the creation commands, records the
        /// inventory's task status for cancellation and publishes the removal event with the
        /// inventory.
        /// </summary>
        private void DoRemoval(string messageCaption, string eventName)
		{
			JobHeader jobHeader = (JobHeader)DataSource;
			if (jobHeader.AgentInventory.IsBusinessObjectNull())
			{
				LinkJobToInventoryRecord(messageCaption);
			}
			else
			{
			    if (SaveJob())
			    {
			        m_ImportCustomsActionClicked = true;
			        RaiseCustomActionCanExecuteChangedEvents();

                    m_JobTaskStatus = jobHeader.AgentInventory.JobTaskStatus;

                    EventPublicationService.PublishEvent(eventName, jobHeader.AgentInventory);
			    }
			}
		}

		/// <summary>
		/// Proceeds only on a Yes answer and a successful save. LookupAndLink receives the job, the
		/// persistence controller and RefreshJobEditor as a delegate.
		/// </summary>
		private void LinkJobToInventoryRecord(string messageCaption)
		{
			if (MessageBoxService.PromptQuestion(messageCaption,
                                                 Resources.AirImportCustomsActionPresenterLinkJobNowMessage,
                                                 Resources.AirImportCustomsActionPresenterjobnotlinkedToDeclarationExplanationMessage)
				!= MessageBoxResult.Yes)
			{
				return;
			}

			if (SaveJob())
			{
				UnityContainer.Resolve<LinkJobToAgentInventory>()
					.LookupAndLink(DataSource as JobHeader, (PersistenceController), RefreshJobEditor);
			}
		}

		/// <summary>
		/// Does nothing unless DataSource is a JobHeader. Missing mandatory external references
		/// block the link with an alert. Unlike creating a declaration, the job is not saved before
		/// the event is published. SetView then re-evaluates which view to show.
		/// </summary>
		private void LinkToExistingDeclarationCommandHandler(object obj)
		{
			if (DataSource == null || !(DataSource is JobHeader))
			{
				return;
			}

			IList<string> missingExternalReferenceCodes = GetMissingMandatoryExternalReferenceCodes();

			if(missingExternalReferenceCodes.Any())
			{
				MessageBoxService.Alert(Resources.MissingExternalReferenceCaption,
				                        FormatMissingCodesMessage(missingExternalReferenceCodes),
				                        FormatAlertExplanationBasedOnJobType()
					);
				return;
			}

			var jobHeader = (JobHeader)DataSource;
			EventAggregator.GetEvent<LinkJobToExistingDeclarationEvent>()
				.Publish(new LinkJobToExistingDeclarationEventArgs(jobHeader, PersistenceController));

			SetView(IsCompleted);
		}

		/// <summary>
		/// The order of steps matters. Save, disable the creation commands, then build the source
		/// list from the job header and task. CheckCreateDeclaration may append the inventory or
		/// shipment, and it re-enables the commands itself on refusal. A failed reference check
		/// re-enables them here. After a successful publish the flag stays set until a cancel event
		/// arrives.
		/// </summary>
		private void NewDeclarationCommandHandler(object obj)
		{
			if (!SaveJob())
			{
				return;
			}

			m_ImportCustomsActionClicked = true;
			RaiseCustomActionCanExecuteChangedEvents();

			var objectToCreateDeclarationFrom = new List<object> {DataSource, Task};

			if (!CheckCreateDeclaration(objectToCreateDeclarationFrom))
			{
                return;
			}

			IList<string> missingExternalReferenceCodes = GetMissingMandatoryExternalReferenceCodes();

			if (missingExternalReferenceCodes.Any())
			{
				MessageBoxService.Alert(Resources.MissingExternalReferenceCaption,
				                        FormatMissingCodesMessage(missingExternalReferenceCodes),
				                        FormatAlertExplanationBasedOnJobType()
					);
                EnableCustomTaskButtons();
				return;
			}

			EventPublicationService.PublishEvent("event://customsUk/newDeclaration",
			                                     objectToCreateDeclarationFrom.ToArray());
		}

		/// <summary>
		/// Returns the codes of the reference types flagged mandatory for this job type that the
		/// job lacks. Except yields a distinct set difference. Example: mandatory codes A, B, B and
		/// job codes B give the list containing A. If fetching the job's codes fails, every
		/// mandatory code is reported missing.
		/// </summary>
		private IList<string> GetMissingMandatoryExternalReferenceCodes()
		{
			var externalReferenceTypes = m_SequoiaEntityLookupService
				.Lookup(typeof(IExternalJobReferenceTypeLookup), new SequoiaQuery(BuildQueryBasedOnJobType()))
				.Cast<IExternalJobReferenceTypeLookup>();
			IList<string> actionableJobReferenceCodes = GetExternalJobReferenceCodes();

			var missing = externalReferenceTypes.Select(m => m.Code).Except(actionableJobReferenceCodes);

			return missing.ToList();
		}

		/// <summary>
		/// Builds the lookup filter for the job's type. Job types other than ocean, air or road
		/// import get null as the query text.
		/// </summary>
		private string BuildQueryBasedOnJobType()
		{
			if (((JobHeaderDataRow)(JobHeader)DataSource).JobType == JobTypeDataRow.OceanImport(((Entity)JobHeader).PersistenceManager))
			{
				return "[MandatoryForOceanImportJobs] = true";
			}

			if (((JobHeaderDataRow)(JobHeader)DataSource).JobType == JobTypeDataRow.AirImport(((Entity)JobHeader).PersistenceManager))
			{
				return "[MandatoryForAirImportJobs] = true";
			}

			if (((JobHeaderDataRow) (JobHeader) DataSource).JobType == JobTypeDataRow.RoadImport(((Entity) JobHeader).PersistenceManager))
			{
				return "[MandatoryForRoadImportJobs] = true";
			}

			return null;
		}

		/// <summary>
		/// Builds the alert explanation text. The description stays empty for job types other than
		/// air, ocean or road import.
		/// </summary>
		private string FormatAlertExplanationBasedOnJobType()
		{
			string jobTypeDescription = String.Empty;

			if (((JobHeaderDataRow)(JobHeader)DataSource).JobType == JobTypeDataRow.AirImport(((Entity)JobHeader).PersistenceManager))
			{
				jobTypeDescription = "air import";
			}

			if (((JobHeaderDataRow)(JobHeader)DataSource).JobType == JobTypeDataRow.OceanImport(((Entity)JobHeader).PersistenceManager))
			{
				jobTypeDescription = "ocean import";
			}

			if (((JobHeaderDataRow)(JobHeader)DataSource).JobType == JobTypeDataRow.RoadImport(((Entity)JobHeader).PersistenceManager))
			{
				jobTypeDescription = "road import";
			}

			return String.Format("These external references have been marked as mandatory for {0} jobs and must be added before creating or opening the declaration.", jobTypeDescription);
		}

		/// <summary>
		/// Blank codes are dropped. Any exception from the service is logged and swallowed, and an
		/// empty list is returned as if the job had no references.
		/// </summary>
		private IList<string> GetExternalJobReferenceCodes()
		{
			try
			{
				Logger.Debug("About to fetch the external references");
				IList<IExternalJobReference> actionableJobReferenceResults = JobServiceClient.GetExternalReferences(JobHeader.JobHeaderID);

                if (actionableJobReferenceResults == null || !actionableJobReferenceResults.Any())
				{
					return new List<string>();
				}

				return actionableJobReferenceResults.Where(dto => !String.IsNullOrWhiteSpace(dto.Code)).Select(dto => dto.Code).ToList();
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("Unable to fetch external references").Exception(ex));
			}

			return new List<string>();
		}

		/// <summary>
		/// Example: A and B give "External references A, B must be added to this job.", while a
		/// single code uses the singular wording. A null or empty list yields an empty string.
		/// </summary>
		private string FormatMissingCodesMessage(IList<string> missingCodes)
		{
			if (missingCodes == null || missingCodes.Count == 0)
			{
				return String.Empty;
			}

			if (missingCodes.Count == 1)
			{
				return String.Format("External reference {0} must be added to this job.", missingCodes[0]);
			}

			string missingCodesAsString = String.Join(", ", missingCodes);
			return String.Format("External references {0} must be added to this job.", missingCodesAsString);
		}

		/// <summary>
		/// Mutates the caller's list and returns whether to go ahead. With an inventory, the
		/// inventory and, for road imports, the shipment are added without a prompt. Ocean and road
		/// jobs without an inventory prompt only when the unique consignment reference is empty,
		/// and add any shipment. Other jobs always prompt. A refusal clears the clicked flag.
		/// Example: an ocean job with a UCR and a shipment gives the list job, task, shipment and
		/// the result true.
		/// </summary>
		private bool CheckCreateDeclaration(List<object> objectToCreateDeclarationFrom)
		{
			bool createDeclarationWithNoInventory;

			if (!((JobHeader)DataSource).AgentInventory.IsBusinessObjectNull())
			{
				objectToCreateDeclarationFrom.Add(((JobHeader)DataSource).AgentInventory);

                if ((((JobHeaderDataRow)(JobHeader)DataSource).JobType == JobTypeDataRow.RoadImport(((Entity)(JobHeader)DataSource).PersistenceManager)) &&
                    !(((JobHeaderDataRow)(JobHeader)DataSource).Shipment.IsBusinessObjectNull()))
			    {
			        objectToCreateDeclarationFrom.Add(((JobHeaderDataRow)(JobHeader)DataSource).Shipment);
			    }

				createDeclarationWithNoInventory = true;
			}
			else if (((JobHeaderDataRow)(JobHeader)DataSource).JobType == JobTypeDataRow.OceanImport(((Entity)(JobHeader)DataSource).PersistenceManager)
			         || (((JobHeaderDataRow)(JobHeader)DataSource).JobType == JobTypeDataRow.RoadImport(((Entity)(JobHeader)DataSource).PersistenceManager)))
			{
				if (string.IsNullOrEmpty(((JobHeaderDataRow)(JobHeader)DataSource).UniqueConsignmentReference))
				{
					createDeclarationWithNoInventory = MessageBoxService.PromptQuestion(Resources.NewNileEntryTitle,
																						Resources.NonInventoryLinkedDeclarationQuestion,
																						Resources.NonInventoryLinkedOceanImportDeclarationText)
																						== MessageBoxResult.Yes;
				}
				else
				{
					createDeclarationWithNoInventory = true;
				}

                if (!(((JobHeaderDataRow)(JobHeader)DataSource).Shipment.IsBusinessObjectNull()))
				{
					objectToCreateDeclarationFrom.Add(((JobHeaderDataRow)(JobHeader)DataSource).Shipment);
				}
			}
			else
			{
				createDeclarationWithNoInventory = MessageBoxService.PromptQuestion(Resources.NewNileEntryTitle,
																					Resources.NonInventoryLinkedDeclarationQuestion,
																					Resources.NonInventoryLinkedDeclarationText)
																					== MessageBoxResult.Yes;
			}

			if (!createDeclarationWithNoInventory)
			{
				m_ImportCustomsActionClicked = false;
				RaiseCustomActionCanExecuteChangedEvents();
			}

			return createDeclarationWithNoInventory;
		}

		/// <summary>
		/// Requires a CDS declaration on the task and a non-empty local reference number before
		/// publishing.
		/// </summary>
		private void ShowDeclarationStateCommandHandler(string lrn)
		{
		    if (BusinessObjectFunctions.IsBusinessObjectNull(Task.CdsDeclaration))
		    {
		        return;
		    }

            if (string.IsNullOrEmpty(lrn))
            {
                return;
            }

		    var declarationStatePayload = new ShowDeclarationStateEventPayload{LocalReferenceNumber = lrn};
		    EventAggregator.GetEvent<ShowDeclarationStateEvent>().Publish(declarationStatePayload);
		}

		/// <summary>
		/// Saves the job first, and a failed save stops the open. The checks run in order: CDS,
		/// offline import, safety and security, then a plain declaration, which is opened by the
		/// provider registered under its declaration type code.
		/// </summary>
		private void OpenDeclarationCommandHandler(object obj)
		{
			if (!SaveJob())
			{
				return;
			}

			if (!(Task.CdsDeclaration.IsBusinessObjectNull()))
			{
                OpenCdsDeclaration();
				return;
			}
			else if (!(Task.CdsOfflineImportDeclaration.IsBusinessObjectNull()))
			{
				OpenCdsOfflineImportDeclaration();
				return;
			}
            else if (!(Task.SafetyAndSecurityDeclaration.IsBusinessObjectNull()))
            {
                OpenSafetyAndSecurityDeclaration();
                return;
            }
            else
            {
                Declaration declaration = Task.Declaration;

				var presenter = UnityContainer.Resolve<IOpenDeclarationProvider>(((DeclarationTypeDataRow) declaration.DeclarationType).Code);
				presenter.OpenDeclaration(declaration);
			}
		}

        /// <summary>
        /// The check uses the create action key with a null second argument; an unauthorised user
        /// gets no message.
        /// </summary>
        private void OpenSafetyAndSecurityDeclaration()
        {
            if(!m_AuthorisationService.IsAuthorised("action://safetyandsecurity/declaration/create", null))
            {
                return;
            }

            var ensDeclarationLrn = Task.SafetyAndSecurityDeclaration.LocalReferenceNumber;
            EventPublicationService.PublishEvent("event://safetyAndSecurity/openDeclaration", ensDeclarationLrn);
        }

        /// <summary>
        /// The mandatory reference check runs only for statuses that IsDeclarationStatusRelevant
        /// accepts. For the excluded statuses the declaration opens even when references are
        /// missing.
        /// </summary>
        private void OpenCdsDeclaration()
		{
			if (IsDeclarationStatusRelevant(((CdsDeclarationDataRow)Task.CdsDeclaration).DeclarationStatusID))
		    {
		        IList<string> missingExternalReferenceCodes = GetMissingMandatoryExternalReferenceCodes();

		        if (missingExternalReferenceCodes.Any())
		        {
		            MessageBoxService.Alert(Resources.MissingExternalReferenceCaption,
		                                    FormatMissingCodesMessage(missingExternalReferenceCodes),
		                                    FormatAlertExplanationBasedOnJobType()
		                );
                    return;
		        }
		    }


            var eventPayload =
		        new OpenCdsDeclarationEventPayload
		            {
                        DeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(((CdsDeclarationDataRow) Task.CdsDeclaration).DeclarationID)
		            };

            EventPublicationService.PublishEvent("event://cds/openDeclaration", eventPayload);
		}

        /// <summary>
        /// Returns false for three fixed status ids and true for every other id, including
        /// Guid.Empty.
        /// </summary>
        private static bool IsDeclarationStatusRelevant(Guid cdsDeclarationDeclarationStatusId)
	    {
	        if (cdsDeclarationDeclarationStatusId == Guid.Parse("ABACBC96-9AD1-4AD6-8F7C-A8F00101A2E6"))
	        {
	            return false;
	        }
            if (cdsDeclarationDeclarationStatusId == Guid.Parse("5ED83065-CAF0-40ED-8ED9-A8F00101A8A5"))
            {
                return false;
            }
            if (cdsDeclarationDeclarationStatusId == Guid.Parse("F06FA88B-208F-4CA3-81FD-A8F00101BE4C"))
            {
                return false;
            }

	        return true;
	    }

        /// <summary>
        /// The entity identifier itself is the event payload, not wrapped in a payload object as in
        /// OpenCdsDeclaration.
        /// </summary>
        private void OpenCdsOfflineImportDeclaration()
        {
            var cdsOfflineImportDeclarationId = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineImportDeclaration>(((CdsOfflineImportDeclarationDataRow)Task.CdsOfflineImportDeclaration).CdsOfflineImportDeclarationID);
            EventPublicationService.PublishEvent("event://cds/offlineImportDeclaration/openDeclaration", cdsOfflineImportDeclarationId);
		}

		/// <summary>
		/// A CDS declaration takes precedence over an offline import; otherwise the task's plain
		/// Declaration is published for deletion.
		/// </summary>
		private void DeleteDeclarationCommandHandler(object obj)
		{
		    if (!(Task.CdsDeclaration.IsBusinessObjectNull()))
		    {
		        DeleteCdsDeclaration();
		    }
		    else if (!(Task.CdsOfflineImportDeclaration.IsBusinessObjectNull()))
		    {
		        DeleteCdsOfflineImportDeclaration();
		    }
		    else
		    {
		        EventAggregator.GetEvent<DeleteDeclarationEvent>().Publish(Task.Declaration);
		    }
		}

        /// <summary>
        /// Publishes only the CDS declaration's entity identifier; the deletion itself is left to
        /// the event's subscribers.
        /// </summary>
        private void DeleteCdsDeclaration()
        {
            EventAggregator.GetEvent<DeleteCdsDeclarationEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(((CdsDeclarationDataRow)Task.CdsDeclaration).DeclarationID));
        }

        /// <summary>
        /// Wraps the offline import's identifier in a payload object before publishing it.
        /// </summary>
        private void DeleteCdsOfflineImportDeclaration()
        {
            DeleteCdsOfflineImportDeclarationEventPayload payload =
                new DeleteCdsOfflineImportDeclarationEventPayload 
                    { DeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineImportDeclaration>(((CdsOfflineImportDeclarationDataRow)Task.CdsOfflineImportDeclaration).CdsOfflineImportDeclarationID) } ;
            EventAggregator.GetEvent<DeleteCdsOfflineImportDeclarationEvent>().Publish(payload);
        }

        /// <summary>
        /// For a plain declaration, a completed task undoes manual clearance and an incomplete one
        /// sets it. Each path shows the validation reasons and stops if CheckAndNotify returns
        /// false, then asks for confirmation before calling the service. A clearance fault shows
        /// its error strings as validation errors; any other exception is logged and its message
        /// shown.
        /// </summary>
        private void SetAsClearedCommandHandler(object obj)
		{
            if (!(Task.CdsDeclaration.IsBusinessObjectNull()))
            {
                SetCdsDeclarationAsCleared();
            }
            else
            {
                Declaration declaration = Task.Declaration;

                if (((JobTaskStatusDataRow)Task).IsCompleted)
                {
                    IEnumerable<IFailedValidationResult> reasons = declaration.CanUndoManualClearance();
                    
                    if (!ValidationDialogService.CheckAndNotify(reasons, Resources.CannotUndoManualClearanceCaption))
                    {
                        return;
                    }

                    if (MessageBoxService.PromptQuestion(Resources.UndoSetAsClearedCaption,
                                                         Resources.UndoSetAsClearedQuestion,
                                                         Resources.UndoSetAsClearedText) == MessageBoxResult.Yes)
                    {
                        try
                        {
                            var declarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(((DeclarationDataRow)declaration).DeclarationID);
                            DeclarationServiceClient.SetManualClearanceState(declarationIdentifier, false);
                        }
                        catch (FaultException<CannotSetManualClearanceFault> ex)
                        {
                            ValidationDialogService.CheckAndNotify(ex.Detail.Errors.Select(x => new FailedValidationResult{ErrorType = FailedValidationType.Error, ErrorMessage = x}), Resources.CannotUndoManualClearanceCaption);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(x => x.Message("An unexpected error occurred un-setting manual clearance for declaration with ID [{0}]. See error log.", ((DeclarationDataRow)declaration).DeclarationID).Exception(ex));
                            ValidationDialogService.CheckAndNotify(new[] { new FailedValidationResult { ErrorType = FailedValidationType.Error, ErrorMessage = ex.Message } }, Resources.CannotUndoManualClearanceCaption);
                        }
                    }
                }
                else
                {
                    IEnumerable<IFailedValidationResult> reasons = declaration.CanSetAsCleared();

                    if (!ValidationDialogService.CheckAndNotify(reasons, Resources.CannotSetManualClearanceCaption))
                    {
                        return;
                    }

                    if (MessageBoxService.PromptQuestion(Resources.SetConsignmentClearedCaption,
                                                         Resources.SetConsignmentClearedQuestion,
                                                         Resources.SetConsignmentClearedText) == MessageBoxResult.Yes)
                    {
                        try
                        {
                            var declarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(((DeclarationDataRow)declaration).DeclarationID);
                            DeclarationServiceClient.SetManualClearanceState(declarationIdentifier, true);
                        }
                        catch (FaultException<CannotSetManualClearanceFault> ex)
                        {
                            ValidationDialogService.CheckAndNotify(ex.Detail.Errors.Select(x => new FailedValidationResult { ErrorType = FailedValidationType.Error, ErrorMessage = x }), Resources.CannotSetManualClearanceCaption);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(x => x.Message("An unexpected error occurred setting manual clearance for declaration with ID [{0}]. See error log.", ((DeclarationDataRow)declaration).DeclarationID).Exception(ex));
                            ValidationDialogService.CheckAndNotify(new[] { new FailedValidationResult { ErrorType = FailedValidationType.Error, ErrorMessage = ex.Message } }, Resources.CannotSetManualClearanceCaption);
                        }
                    }
                }
            }

            // Reached after the CDS branch, a No answer, success or a caught failure. Only the
            // early returns after failed validation skip the refresh.
            RefreshView();
	    }

        private void SetCdsDeclarationAsCleared()
        {
            if ((Task.CdsDeclaration.IsBusinessObjectNull()))
            {
                return;
            }

            MessageBoxService.AlertNotImplemented();
        }

        /// <summary>
        /// Drops the view and persistence controller references and removes the same subscriptions
        /// as OnClosing.
        /// </summary>
        public override void HostClosed()
        {
            CustomsActionTaskView = null;
            PersistenceController = null;
            EventAggregator.GetEvent<CancelTaskButtonEvent>().Unsubscribe(CancelCustomTaskButtonEventHandler);
            EventAggregator.GetEvent<CancelTaskButtonEvent>().Unsubscribe(CancelRemovalTaskButtonEventHandler);
        }

        /// <summary>
        /// In a summary view this unlinks the declaration; in the selection view it removes the
        /// whole task. The user is prompted only when the job row is unchanged, and otherwise the
        /// link is removed without asking. The CDS and plain declaration branches are evaluated one
        /// after the other, each with its own check.
        /// </summary>
        public void RemoveTaskCommandHandler(object obj)
        {
            if (View is IImportCustomsActionSummaryView)
            {
                if (DataSource != null && !Task.CdsDeclaration.IsBusinessObjectNull() &&
                    RemovalLinkToCdsDeclaration(((JobHeader) DataSource).RowState == DataRowState.Unchanged))
                {
                    ShowSelectionView();
                }

                if (DataSource != null && !Task.Declaration.IsBusinessObjectNull() &&
                    RemoveLinkToDeclaration(((JobHeader)DataSource).RowState == DataRowState.Unchanged))
                {
                    ShowSelectionView();
                }
            }
            else
            {
                RemoveTask();
            }
        }

		/// <summary>
		/// A declaration that has a removal goes through PromptRemoveRemovalLink. Otherwise the
		/// prompt text depends on whether the job has an agent inventory. On confirmation the task
		/// is marked incomplete and the job editor refreshed.
		/// </summary>
		private bool RemoveLinkToDeclaration(bool askQuestion)
		{
			if (!((DeclarationDataRow)Task.Declaration).Removal.IsBusinessObjectNull())
			{
				return PromptRemoveRemovalLink(askQuestion);
			}

		    string promptMessage = ((JobHeader)DataSource).AgentInventory.IsBusinessObjectNull() 
				? Resources.RemoveNonInventoryLinkedDeclarationText
				: Resources.RemoveDeclarationLinkText;

			if (!askQuestion || (MessageBoxService.PromptQuestion(Resources.RemoveLinkCaption,
                                                                  Resources.RemoveDeclarationLinkQuestion,
                                                                  promptMessage) == MessageBoxResult.Yes))
			{
                ((JobHeader) DataSource).IncompleteTask(Task);

                RefreshJobEditor();

				return true;
			}

			return false;
		}

        /// <summary>
        /// The prompt text depends on whether the CDS declaration has any agent inventory links.
        /// The removed id is recorded before the task is marked incomplete, so a later SetView no
        /// longer shows this declaration's summary.
        /// </summary>
        private bool RemovalLinkToCdsDeclaration(bool askQuestion)
        {
            if (Task.CdsDeclaration.IsBusinessObjectNull())
            {
                return false;
            }
            
            string promptMessage = ((CdsDeclarationDataRow) Task.CdsDeclaration).AgentInventoryCdsDeclarations.Any() 
                ? Resources.RemoveDeclarationLinkText
                : Resources.RemoveNonInventoryLinkedDeclarationText;

            if (!askQuestion || (MessageBoxService.PromptQuestion(Resources.RemoveLinkCaption,
                                                                  Resources.RemoveDeclarationLinkQuestion,
                                                                  promptMessage) == MessageBoxResult.Yes))
            {
                Guid cdsDeclarationId = ((CdsDeclarationDataRow)Task.CdsDeclaration).DeclarationID;
                m_RemovedCdsDeclarationId = cdsDeclarationId;

                ((JobHeader)DataSource).IncompleteTask(Task);

                RefreshJobEditor();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Unlike the other two unlink methods, this one does not call RefreshJobEditor after
        /// marking the task incomplete.
        /// </summary>
        private bool PromptRemoveRemovalLink(bool askQuestion)
        {
            if (!askQuestion ||
                (MessageBoxResult.Yes ==
                MessageBoxService.PromptQuestion(Resources.RemoveLinkCaption,
                                                 Resources.RemoveInventoryLinkQuestion,
                                                 Resources.RemoveRemovalLinkText)))
            {
                ((JobHeader)DataSource).IncompleteTask(Task);

                // This is hack because we want to cascade the delete to the removal
                // taking advantage that the cascaded delete is only when the object is not dirty
                ((JobHeader)DataSource).AgentInventory = ((JobHeader)DataSource).AgentInventory;

                return true;
            }

            return false;
        }

		/// <summary>
		/// The removal event is published only when the task row is neither detached nor deleted
		/// after RemoveTask. The task is closed in every case.
		/// </summary>
		public override void RemoveTask()
		{
			((JobHeader)DataSource).RemoveTask(Task);

			if (Task.RowState != DataRowState.Detached && Task.RowState != DataRowState.Deleted)
			{
				EventAggregator.GetEvent<JobTaskRemovedEvent>().Publish(BusinessObjectSummary.Create(Task));
			}

			CloseTask();
		}

		/// <summary>
		/// A null Task is treated as incomplete when choosing the view's completion state.
		/// </summary>
		public override void RefreshView()
		{
		    bool isComplete = false;
			if (Task != null)
			{
			    isComplete = ((JobTaskStatusDataRow) Task).IsCompleted;
			}

            SetView(isComplete);
		}
	}
}
