/*
 * Connects the customs warehousing module to the client shell. It builds the module's commands,
 * registers one outgoing publication event, and subscribes to aggregator events and server
 * subscription messages. Each incoming request is turned into one of these: a named view opened or
 * reactivated in the child-forms or main-panel region, a modal dialog, a report preview, or a call
 * to the customs warehousing service. Views are keyed by a fixed prefix plus an entity id or stock
 * number, so a repeated request reactivates the existing view instead of adding a second one. The
 * report handlers store their input in fields that the data-source callbacks read later. Dispose
 * unsubscribes the aggregator handlers and the removal-deleted service subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Constants;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Events;
using CYRETIX.Sequoia.Client.CustomsWarehousing.ImportedRemovals;
using CYRETIX.Sequoia.Client.CustomsWarehousing.ImportWarehouseRemovalDataEditor;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.CustomsWarehousing.RemovalList;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemoval;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordsFindPage;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalByProductCode;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalsFindPage;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Client.CustomsWarehousing.ProcessRemovalDeclarations;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalExceptionsMainPage;
using CYRETIX.Sequoia.Client.CustomsWarehousing.IncompleteStockDetailsMainPage;
using CYRETIX.Sequoia.Client.CustomsWarehousing.ExternalRemovalDataMainPage;
using CYRETIX.Sequoia.Client.CustomsWarehousing.DeclarationsAwaitingAcceptanceMainPage;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using ICommand = CYRETIX.Sequoia.Composite.WinForms.Events.ICommand;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing
{
    /// <summary>
    /// Owns the module's commands and event subscriptions for its whole lifetime. All handlers run
    /// against the shared region manager and container, so views it creates outlive the handler
    /// call that created them.
    /// </summary>
    public class CustomsWarehousingModuleController : IDisposable
    {
        /// <summary>
        /// One logger for the type, resolved from the declaring type of the current method, which
        /// here is the static initializer of this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Collaborators supplied once by the constructor and never reassigned; every handler below
        /// resolves views, presenters and service clients through them.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;
        private readonly IRegionManager m_RegionManager;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISubscriptionService m_SubscriptionService;
        private readonly IEventPublicationService m_EventPublicationService;

        private readonly ISequoiaEntityLookupService m_LookupService;

        private readonly IModalDialogService m_ModalDialogService;

        /// <summary>
        /// Set at the end of Dispose(bool) so that a second Dispose call returns immediately
        /// instead of unsubscribing twice.
        /// </summary>
        private bool m_Disposed = false;

        /// <summary>
        /// Tokens returned by the event aggregator's Subscribe calls in BindToEvents; Dispose(bool)
        /// passes each one back to Unsubscribe on the matching event type.
        /// </summary>
        private SubscriptionToken m_OpenStockHeaderEventSubscription;
        private SubscriptionToken m_OpenStockItemEventSubscription;
        private SubscriptionToken m_ResetRemovalStateSubscription;
        private SubscriptionToken m_DeleteRemovalSubscription;
        private SubscriptionToken m_OpenStockRemovalEventSubscription;
        private SubscriptionToken m_OpenDeclarationEventSubscription;
        private SubscriptionToken m_GetListOfRemovalsEventSubscription;
        private SubscriptionToken m_GetListOfRemovalsForCdsEventSubscription;
        /// <summary>
        /// Token for the server-side "stockRemovalDeleted" message subscription; unlike the
        /// aggregator tokens, it is created here and then handed to the subscription service.
        /// </summary>
        private SubscriptionServiceToken m_RemovalDeleteSubscriptionServiceToken;
        private SubscriptionToken m_OpenJobEventSubscription;
        private SubscriptionToken m_DutyAndVatLiabilityReportEventSubscription;
        private SubscriptionToken m_StockAuditReportEventSubscription;
        /// <summary>
        /// Last list of stock item ids passed to DutyAndVatLiabilityReportHandler;
        /// GetReportDataSource reads it when the preview asks for data.
        /// </summary>
        private IList<Guid> m_DutyAndVatLiabilityStockItemsIds;
        /// <summary>
        /// Last stock identifier passed to StockAuditReportEventHandler, including null;
        /// GetAuditReportDataSource reads it when the preview requests its rows.
        /// </summary>
        private IEntityIdentifier m_AuditReportStockIdentifier;
        /// <summary>
        /// Token for the stock-item-updated server message, subscribed in BindToEvents with
        /// UpdateStockItemHandler as the callback.
        /// </summary>
        private SubscriptionServiceToken m_StockItemUpdatedToken;
        private SubscriptionToken m_RemoveGoodsByProductCodeEventSubscription;
        private SubscriptionToken m_ImportRemovalDataFromFileEventSubscription;
        private SubscriptionToken m_OpenExternalRemovalHeaderEventSubscription;
        private SubscriptionToken m_ProcessRemovalDeclarationsEventSubscription;

        /// <summary>
        /// The public setter means the OpenStockHeaderEvent path executes whatever command is
        /// assigned here, not necessarily the one CreateCommands built.
        /// </summary>
        public ICommand OpenStockRecordEditorCommand { get; set; }

        /// <summary>
        /// OpenStockItemEventHandler executes whatever command this property holds at the time the
        /// event arrives.
        /// </summary>
        public ICommand OpenStockItemEditorCommand { get; set; }

        public ICommand FindStockRecordCommand { get; private set; }

        public ICommand FindStockRemovalCommand { get; private set; }

        public ICommand ActivateMainPageCommand { get; private set; }
        
        public ICommand ProcessRemovalDeclarationsCommand { get; private set; }

        public ICommand CreateDutyPaidStockCommand { get; private set; }

        /// <summary>
        /// Publishes RemoveGoodsByProductCodeEvent with a null payload; the work itself happens in
        /// RemoveGoodsByProductCodeEventHandler.
        /// </summary>
        public ICommand RemoveGoodsByProductCodeCommand { get; set; }

        public ICommand ImportRemovalDataFromFileCommand { get; set; }

        /// <summary>
        /// The call order matters. CreateCommands runs before BindToEvents because the stock header
        /// and stock item event handlers execute OpenStockRecordEditorCommand and
        /// OpenStockItemEditorCommand. Subscribing first could let an event reach a handler while
        /// those properties are still null.
        /// </summary>
        public CustomsWarehousingModuleController(IUnityContainer unityContainer, IRegionManager regionManager, IEventAggregator eventAggregator, IMessageBoxService messageBoxService, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ISubscriptionService subscriptionService, IEventPublicationService eventPublicationService, ISequoiaEntityLookupService lookupService, IModalDialogService modalDialogService)
        {
            m_UnityContainer = unityContainer;
            m_RegionManager = regionManager;
            m_EventAggregator = eventAggregator;
            m_MessageBoxService = messageBoxService;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_SubscriptionService = subscriptionService;
            m_EventPublicationService = eventPublicationService;
            m_LookupService = lookupService;
            m_ModalDialogService = modalDialogService;

            CreateCommands();
            RegisterEvents();
            BindToEvents();
        }

        private void RegisterEvents()
        {
            // Registers the transmit-declaration event under its URI with a list of entity
            // identifiers as payload; NullArgument.NotAllowed is passed so the publication service
            // is told null payloads are not accepted.
            m_EventPublicationService.RegisterEvent<SendDeclarationEvent, IList<IEntityIdentifier>>("event://declaration/transmit", NullArgument.NotAllowed);
        }

        private void BindToEvents()
        {
            // Each aggregator subscription keeps its token in a field so Dispose(bool) can remove
            // exactly that handler later.
            m_OpenStockHeaderEventSubscription = m_EventAggregator.GetEvent<OpenStockHeaderEvent>().Subscribe(OpenStockHeaderEventHandler);
            m_OpenStockItemEventSubscription = m_EventAggregator.GetEvent<OpenStockItemEvent>().Subscribe(OpenStockItemEventHandler);
            m_ResetRemovalStateSubscription = m_EventAggregator.GetEvent<RequestResetStockRemovalStateEvent>().Subscribe(ResetStockRemovalStateHandler);
            m_DeleteRemovalSubscription = m_EventAggregator.GetEvent<RequestDeleteStockRemovalEvent>().Subscribe(DeleteStockRemovalHandler);
            m_OpenStockRemovalEventSubscription = m_EventAggregator.GetEvent<OpenStockRemovalEvent>().Subscribe(OpenStockRemovalEventHandler);
            m_OpenDeclarationEventSubscription = m_EventAggregator.GetEvent<OpenDeclarationEvent>().Subscribe(OpenDeclarationEventHandler);
            m_DutyAndVatLiabilityReportEventSubscription = m_EventAggregator.GetEvent<DutyVatLiabilityReportEvent>().Subscribe(DutyAndVatLiabilityReportHandler);

            // The server subscription service delivers this message as serialized bytes to
            // RemovalDeletedHandler, which turns it into an aggregator event.
            m_RemovalDeleteSubscriptionServiceToken = new SubscriptionServiceToken("stockRemovalDeleted");
            m_SubscriptionService.Subscribe(m_RemovalDeleteSubscriptionServiceToken, RemovalDeletedHandler);

            // Both removal-list events open the same presenter type, one keyed by a CDS
            // declaration identifier and the other by a declaration Guid.
            m_GetListOfRemovalsForCdsEventSubscription = m_EventAggregator.GetEvent<GetListOfRemovalsForCdsDeclarationEvent>().Subscribe(GetListOfRemovalsForCdsEventHandler);
            m_GetListOfRemovalsEventSubscription = m_EventAggregator.GetEvent<GetListOfRemovalsEvent>().Subscribe(GetListOfRemovalsEventHandler);

            m_OpenJobEventSubscription = m_EventAggregator.GetEvent<OpenJobEvent>().Subscribe(OpenJobEventHandler);
            m_StockAuditReportEventSubscription = m_EventAggregator.GetEvent<AuditReportEvent>().Subscribe(StockAuditReportEventHandler);

            // The message name comes from SubscriptionMessageNames rather than a literal, unlike
            // the stockRemovalDeleted token above.
            m_StockItemUpdatedToken = new SubscriptionServiceToken(SubscriptionMessageNames.StockItemUpdatedMessageName);
            m_SubscriptionService.Subscribe(m_StockItemUpdatedToken, UpdateStockItemHandler);

            m_RemoveGoodsByProductCodeEventSubscription = m_EventAggregator.GetEvent<RemoveGoodsByProductCodeEvent>().Subscribe(RemoveGoodsByProductCodeEventHandler);
            m_ImportRemovalDataFromFileEventSubscription = m_EventAggregator.GetEvent<ImportRemovalDataFromFileEvent>().Subscribe(ImportRemovalDataFromFileEventHandler);
            m_OpenExternalRemovalHeaderEventSubscription = m_EventAggregator.GetEvent<OpenExternalRemovalHeaderEvent>().Subscribe(OpenExternalRemovalHeaderEventHandler);

            // The event and ProcessRemovalDeclarationsCommand both end in
            // DoProcessRemovalDeclarations.
            m_ProcessRemovalDeclarationsEventSubscription = m_EventAggregator.GetEvent<ProcessRemovalDeclarationsEvent>().Subscribe(ProcessRemovalDeclarationsEventHandler);
        }

        /// <summary>
        /// The payload is ignored; there is a single remove-by-product-code page with a fixed view
        /// name, so a second request activates the existing page instead of creating another.
        /// </summary>
        private void RemoveGoodsByProductCodeEventHandler(object obj)
        {
            const string viewName = "presenter://removeByProductCodePageUri";

            var region = m_RegionManager.Regions["region://childForms"];
            var view = region.GetView(viewName) as IRemoveByProductCodeView;
            if (view == null)
            {
                // On first use the view is added to the region under its name before Open is
                // called, and only then activated at the end of the method.
                var presenter = m_UnityContainer.SafeResolve<IRemoveByProductCodePresenter>();

                region.Add(presenter.View, viewName);

                presenter.Open(); 

                view = presenter.View;
            }
            region.Activate(view);
        }

        /// <summary>
        /// Runs when the server pushes a stock-item-updated message. The content is expected to be
        /// a byte array holding a serialized entity identifier.
        /// </summary>
        private void UpdateStockItemHandler(object sender, MessageReceivedEventArgs e)
        {
            var bytes = e.Content as byte[];
            var entityIdentifier = Utilities.BinaryDeserializeObject<IEntityIdentifier>(bytes);

            // The publish is handed to the shell view through its ISynchronizeInvoke interface,
            // which WinForms uses to run work on the thread owning the window. That way
            // StockItemUpdatedEvent subscribers touching controls run on that thread rather than
            // on the subscription callback's thread.
            var synchronizeInvoke = m_UnityContainer.Resolve<IShellView>() as ISynchronizeInvoke;
            synchronizeInvoke.SafeInvokeAsync(x => 
                m_EventAggregator.GetEvent<StockItemUpdatedEvent>().Publish(entityIdentifier));
        }

        /// <summary>
        /// The identifier is stored before the null check. A null request therefore clears the
        /// previous value, and GetAuditReportDataSource would then return null.
        /// </summary>
        private void StockAuditReportEventHandler(IEntityIdentifier entityIdentifier)
        {
            m_AuditReportStockIdentifier = entityIdentifier;

            if (entityIdentifier == null) return;

            // The preview receives a callback rather than data, so the service call in
            // GetAuditReportDataSource happens only when the preview asks for rows, using the
            // identifier stored above.
            var previewPresenter = m_UnityContainer.Resolve<IExportableTabularReportPreviewPresenter>();
            previewPresenter.PreviewReportDialog<IAuditReportRow>(GetAuditReportDataSource,
                                                                  new ExportableTabularReportPreviewServiceOptions
                                                                      {
                                                                          ViewCaption = Resources.CustomsWarehousingStockAuditReportCaption,
                                                                          DialogSize = new Size(800, 600),
                                                                          ViewName = "auditReport",
                                                                          ViewDescription = Resources.CustomsWarehousingAuditReportDescritpion,
                                                                          DefaultFileName = "CustomsWarehousingAuditReport_",
                                                                          GridBuilderName = "grid://auditReportGrid"
                                                                      });
        }

        /// <summary>
        /// Returns null without calling the service when no identifier is stored; otherwise a fresh
        /// service client fetches the audit report for that stock.
        /// </summary>
        private object GetAuditReportDataSource()
        {
            if (m_AuditReportStockIdentifier == null) return null;

            var serviceClient = m_ServiceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>();
            return serviceClient.GetAuditReport(m_AuditReportStockIdentifier);
        }

        /// <summary>
        /// Like the audit report, the ids are stored first and read later by GetReportDataSource; a
        /// null or empty list is stored too and stops the preview from opening.
        /// </summary>
        private void DutyAndVatLiabilityReportHandler(IList<Guid> stockItemIds)
        {
            m_DutyAndVatLiabilityStockItemsIds = stockItemIds;

            if (m_DutyAndVatLiabilityStockItemsIds == null || m_DutyAndVatLiabilityStockItemsIds.Any() == false) return;

            var previewPresenter = m_UnityContainer.Resolve<IExportableTabularReportPreviewPresenter>();
            previewPresenter.PreviewReportDialog<IDutyVatLiabilityReportRow>(GetReportDataSource,
                                                                             new ExportableTabularReportPreviewServiceOptions
                                                                             {
                                                                                 ViewCaption = Resources.DutyAndVatLiabilityReportCaption,
                                                                                 DialogSize = new Size(800, 600),
                                                                                 ViewName = "dutyVatLiabilityReport",
                                                                                 ViewDescription = Resources.DutyAndVatLiabilityReportDescription,
                                                                                 DefaultFileName = "DutyAndVatLiabilityReport_",
                                                                                 GridBuilderName = "grid://dutyVatLiabilityReportGrid"
                                                                             });
        }

        private object GetReportDataSource()
        {
            // Repeats the null-or-empty check so the callback returns null instead of calling the
            // service, even if the field changed after the preview opened.
            if (m_DutyAndVatLiabilityStockItemsIds == null || !m_DutyAndVatLiabilityStockItemsIds.Any()) return null;
            
            var serviceClient = m_ServiceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>();
            return serviceClient.GetDutyVatLiabilityReport(m_DutyAndVatLiabilityStockItemsIds);
        }

        /// <summary>
        /// Asks the entity linking service for the job linked to the stock header. When no job is
        /// linked, the user gets an alert and nothing is published.
        /// </summary>
        private void OpenJobEventHandler(IEntityIdentifier stockHeaderIdentifier)
        {
            var serviceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
            
            var job = serviceClient.GetJobLinkedToStockHeader(stockHeaderIdentifier);
            if (job == null)
            {
                m_MessageBoxService.Alert(Resources.OpenJobFromFindWarehouseStockCaption, 
                    Resources.OpenJobFromFindWarehouseStockMessage, Resources.OpenJobFromFindWarehouseStockCodeExplaination);
                return;
            }

            // The job entity is converted to an identifier because the openJobById event takes an
            // identifier, not the entity itself.
            var jobIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(job);
            // Opening the job is left to whichever module handles this event URI.
            m_EventPublicationService.PublishEvent("event://job/openJobById", jobIdentifier);
        }

        private void GetListOfRemovalsForCdsEventHandler(IEntityIdentifier cdsDeclarationIdentifier)
        {
            var viewName = string.Format("{0}_{1}", "presenter://getListOfRemovals", cdsDeclarationIdentifier.Id);

            var region = m_RegionManager.Regions["region://childForms"];
            var view = region.GetView(viewName) as IRemovalListView;
            if (view == null)
            {
                // On first open the view is added under its name and then set up for the CDS
                // declaration; a later request with the same Id finds it through GetView and skips
                // this block.
                var presenter = m_UnityContainer.SafeResolve<IRemovalListPresenter>();

                region.Add(presenter.View, viewName);

                presenter.SetupToShowRemovalsAssociatedToCdsDeclaration(cdsDeclarationIdentifier);

                view = presenter.View;
            }
            if(view != null)
            {
                region.Activate(view);
            }
        }

        /// <summary>
        /// Uses the same prefix and underscore format as the CDS handler, with the raw declaration
        /// Guid as the suffix.
        /// </summary>
        private void GetListOfRemovalsEventHandler(Guid declarationId)
        {
            var viewName = string.Format("{0}_{1}", "presenter://getListOfRemovals", declarationId);

            var region = m_RegionManager.Regions["region://childForms"];
            var view = region.GetView(viewName) as IRemovalListView;
            if (view == null)
            {
                var presenter = m_UnityContainer.SafeResolve<IRemovalListPresenter>();

                region.Add(presenter.View, viewName);

                // The presenter's setup method takes an identifier, so the Guid is wrapped into an
                // IEntityIdentifier through the domain entities provider first.
                var declarationIdentifier = m_DomainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>(declarationId);
                presenter.SetupToShowRemovalsAssociatedToDeclaration(declarationIdentifier);

                view = presenter.View;
            }
            if(view != null)
            {
                region.Activate(view);
            }
        }

        /// <summary>
        /// Turns the server's stockRemovalDeleted message into an aggregator ObjectDeletedEvent
        /// carrying the deserialized identifier, so views listening on the aggregator can react to
        /// the deletion.
        /// </summary>
        private void RemovalDeletedHandler(object sender, MessageReceivedEventArgs e)
        {
            var deserialisedEntityIdentifier = Utilities.BinaryDeserializeObject<IEntityIdentifier>(e.Content as byte[]);

            m_EventAggregator.GetEvent<ObjectDeletedEvent<IEntityIdentifier>>().Publish(deserialisedEntityIdentifier);
        }

        /// <summary>
        /// Deletion needs explicit confirmation: any prompt result other than Delete returns
        /// without calling the service.
        /// </summary>
        private void DeleteStockRemovalHandler(IEntityIdentifier removalIdentifier)
        {
            var messageBoxResult = m_MessageBoxService.PromptDelete(Resources.CustomsWarehousingModuleControllerDeleteStockRemovalObjectToDelete, Resources.DeleteStockRemovalExplanation);
            if (messageBoxResult != PromptDeleteResult.Delete) return;

            // The catch order matters. The two typed service faults come first so each gets its
            // own explanation, and the general Exception handler catches everything else.
            try
            {
                var serviceClient = m_ServiceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>();
                serviceClient.DeleteRemoval(removalIdentifier);
            }
            catch (FaultException<StockRemovalStatePreventingDeletingFault> ex)
            {
                // The fault carries only a state id. It is looked up as a stock removal state so
                // the message can show the state's description instead of the raw id.
                var removalState = m_LookupService.GetSingleLookup<IStockRemovalStateLookup>("Id = '{0}'", ex.Detail.RemovalStateId);
                var formattedMessage = string.Format(Resources.StockRemovalStatePreventingDeletingFaultMessageFormat, removalState.Description);
                m_MessageBoxService.Alert(Resources.DeleteStockRemovalTitle, Resources.DeleteStockRemovalExceptionMessage, formattedMessage);
            }
            catch (FaultException<StockRemovalAssociatedToOutOfWarehouseDeclarationPreventingDeletingFault>)
            {
                // This fault has no detail to format, so a fixed explanation is shown.
                m_MessageBoxService.Alert(Resources.DeleteStockRemovalTitle, Resources.DeleteStockRemovalExceptionMessage, Resources.StockRemovalAssociatedToOutOfWarehouseDeclarationPreventingDeletingFaultExplanation);
            }
            catch (Exception ex)
            {
                // Unexpected failures are logged with the exception and shown to the user only as
                // a generic delete error.
                Logger.Info(x => x.Message("An error occured when deleting a stock removal record").Exception(ex));
                m_MessageBoxService.Alert(Resources.DeleteStockRemovalTitle, Resources.DeleteStockRemovalExceptionMessage, Resources.DeleteStockRemovalExceptionExplanation);
            }
        }

        /// <summary>
        /// Chooses a path by the removal's current state id. Two state ids go straight to the reset
        /// confirmation. A third state id is reset only when the removal is linked to neither kind
        /// of declaration. Any other state produces the reset error alert.
        /// </summary>
        private void ResetStockRemovalStateHandler(RequestRemovalStateChangePayload removalState)
        {
            if(removalState.RemovalStateId == new Guid("0b94c27c-0aeb-4e45-891a-a46600bed884") || removalState.RemovalStateId == new Guid("b9df27cf-7bb6-4c0c-b2e6-8982cf1e951b"))
            {
                ProceedWithResettingRemovalState(removalState);
            }
            else if(removalState.RemovalStateId == Guid.Parse("7541d65c-acfa-4725-ae6c-a46600bee81d"))
            {
                // Applies only to the third state id; when the removal is linked, the user sees
                // the linked-to-declaration message instead of a confirmation prompt.
                bool isNotLinkedToADeclaration = RemovalNotLinkedToADeclaration(removalState);
                if(isNotLinkedToADeclaration)
                {
                    ProceedWithResettingRemovalState(removalState);
                }
                else
                {
                    NotifyUserThatRemovalLinkedToADelarationAndCannotBeReset();
                }
            }
            else
            {
                m_MessageBoxService.Alert(Resources.ResetRemovalStateTitle, Resources.ResetStateErrorMessage, Resources.ResetStateErrorExplanation);
            }
        }

        /// <summary>
        /// Shared by the linked-declaration branch above and by the
        /// RemovalStateDoesNotAllowResetFault catch, so both cases show the same explanation.
        /// </summary>
        private void NotifyUserThatRemovalLinkedToADelarationAndCannotBeReset()
        {
            m_MessageBoxService.Alert(Resources.ResetRemovalStateTitle, 
                Resources.ResetStateErrorMessage, Resources.CustomsWarehousingModuleControllerNotifyUserThatRemovalLinkedToADelarationAndCannotBeResetWhenLinkedToADeclarationExplanation);
        }

        /// <summary>
        /// A removal counts as unlinked only when both the declaration id and the CDS declaration
        /// id are null; either one being set blocks the reset.
        /// </summary>
        private bool RemovalNotLinkedToADeclaration(RequestRemovalStateChangePayload removalState)
        {
            return removalState.AssociatedDeclarationId == null && 
                   removalState.AssoicatedCdsDeclarationId == null;
        }

        /// <summary>
        /// Only a Yes answer continues. The service returns the reset removal, and that returned
        /// object is what gets published.
        /// </summary>
        private void ProceedWithResettingRemovalState(RequestRemovalStateChangePayload removalState)
        {
            var messageBoxResult = m_MessageBoxService.PromptQuestion(Resources.ResetRemovalStateTitle, Resources.ResetStateQuestion, Resources.ResetStateExplanation);
            if (messageBoxResult != PromptQuestionResult.Yes) return;

            try
            {
                var serviceClient = m_ServiceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>();
                var updatedRemoval = serviceClient.ResetRemovalState(removalState.StockRemovalId);
                // StockRemovalUpdatedEvent subscribers receive the server's copy of the removal
                // after the reset, not the payload this handler was given.
                m_EventAggregator.GetEvent<StockRemovalUpdatedEvent>().Publish(updatedRemoval);
            }
            catch(FaultException<RemovalStateDoesNotAllowResetFault>) //While this means that there is a client/server side integrity issue, we should not cause the user a fault - the service will have logged the issue already
            {
                Logger.Debug(x => x.Message("Call to Customs warehousing service indicated that Stock Removal ID [{0}] could not be reset. Notifying user", removalState.StockRemovalId));
                NotifyUserThatRemovalLinkedToADelarationAndCannotBeReset();
            }
            catch(Exception ex)
            {
                // Any other failure is logged at debug level with the removal id and exception,
                // then shown as a generic unable-to-reset alert.
                Logger.Debug(x => x.Message("Error occurred while resetting removal state for Stock Removal ID [{0}]", removalState.StockRemovalId).Exception(ex));
                m_MessageBoxService.Alert(Resources.ResetRemovalStateTitle, Resources.UnableToResetStateExceptionMesage, Resources.UnableToResetStateExceptionExplanation);
            }
        }

        /// <summary>
        /// Routes the event through the command so the event path and the command path share
        /// OpenStockItemEditorCommandHandler.
        /// </summary>
        private void OpenStockItemEventHandler(string stockLotNumber)
        {
            OpenStockItemEditorCommand.Execute(stockLotNumber);
        }

        /// <summary>
        /// Same routing as the stock item event, through OpenStockRecordEditorCommand, so the
        /// W-prefix handling in its handler applies here too.
        /// </summary>
        private void OpenStockHeaderEventHandler(string stockNumber)
        {
            OpenStockRecordEditorCommand.Execute((stockNumber));
        }

        /// <summary>
        /// A new editor is resolved for each request and shown modally. It is not placed in a
        /// region, and the dialog's result is ignored.
        /// </summary>
        private void OpenStockRemovalEventHandler(IEntityIdentifier stockRemovalIdentifer)
        {
            var editor = m_UnityContainer.Resolve<IRemoveFromSingleStockItemPresenter>();

            editor.OpenEntity(stockRemovalIdentifer);

            object result;
            m_UnityContainer.Resolve<IModalDialogService>().ShowDialog(editor, out result);
        }

        /// <summary>
        /// Forwards the declaration Guid to whichever module handles the openDeclaration event URI.
        /// </summary>
        private void OpenDeclarationEventHandler(Guid declarationId)
        {
            m_EventPublicationService.PublishEvent("event://customsUk/openDeclaration", declarationId);
        }

        /// <summary>
        /// Builds every command through the factory. Five of them also get an ActionCommandNames
        /// value; ActivateMainPage, FindStockRecord, FindStockRemoval and ImportRemovalDataFromFile
        /// are created without one. Both editor commands share ViewStockRecord.
        /// </summary>
        private void CreateCommands()
        {
            var commandFactory = m_UnityContainer.SafeResolve<IDelegateCommandFactory>();
            ActivateMainPageCommand = commandFactory.CreateDelegateCommand<INavigationFolderNode>(ActivateMainPageHandler);
            FindStockRecordCommand = commandFactory.CreateDelegateCommand<object>(FindStockRecordCommandHandler);
            OpenStockRecordEditorCommand = commandFactory.CreateDelegateCommand<string>(OpenStockRecordEditorCommandHandler, ActionCommandNames.ViewStockRecord);
            OpenStockItemEditorCommand = commandFactory.CreateDelegateCommand<string>(OpenStockItemEditorCommandHandler, ActionCommandNames.ViewStockRecord);
            ProcessRemovalDeclarationsCommand = commandFactory.CreateDelegateCommand<object>(ProcessRemovalDeclarationsCommandHandler, ActionCommandNames.ProcessRemovalDeclarations);
            FindStockRemovalCommand = commandFactory.CreateDelegateCommand<object>(FindStockRemovalCommandHandler);
            CreateDutyPaidStockCommand = commandFactory.CreateDelegateCommand<object>(CreateDutyPaidStockCommandHandler, ActionCommandNames.CreateStockRecord);
            RemoveGoodsByProductCodeCommand = commandFactory.CreateDelegateCommand<object>(RemoveGoodsByProductCodeCommandHandler, ActionCommandNames.RemoveStockRecord);
            ImportRemovalDataFromFileCommand = commandFactory.CreateDelegateCommand<object>(ImportRemovalDataFromFileCommandHandler);
        }

        /// <summary>
        /// The command and ImportRemovalDataFromFileEvent both run DoImportRemovalDataFromFile, so
        /// either entry point behaves the same.
        /// </summary>
        private void ImportRemovalDataFromFileCommandHandler(object obj)
        {
            DoImportRemovalDataFromFile();
        }

        private void ImportRemovalDataFromFileEventHandler(object obj)
        {
            DoImportRemovalDataFromFile();
        }

        /// <summary>
        /// Setup runs before the dialog is shown. Only an OK result goes on, and the dialog's
        /// result object is then treated as the identifier of the imported removal header.
        /// </summary>
        private void DoImportRemovalDataFromFile()
        {
            var importRemovalDataFromFilePresenter = m_UnityContainer.Resolve<IImportWarehouseRemovalDataPresenter>();
            importRemovalDataFromFilePresenter.Setup();

            object result;
            var dialogResult = m_ModalDialogService.ShowDialog(importRemovalDataFromFilePresenter, out result);
            if (dialogResult != MessageDialogResult.OK) return;

            // If the dialog result is not an IEntityIdentifier, the cast yields null and
            // ShowImportedWarehouseRemovalDataEditor returns without opening anything.
            ShowImportedWarehouseRemovalDataEditor(result as IEntityIdentifier);
        }

        private void OpenExternalRemovalHeaderEventHandler(IEntityIdentifier identifier)
        {
            ShowImportedWarehouseRemovalDataEditor(identifier);
        }

        private void ShowImportedWarehouseRemovalDataEditor(IEntityIdentifier externalRemovalHeaderIdentifier)
        {
            if (externalRemovalHeaderIdentifier == null) return;

            const string editorViewNameFormat = "view://importedRemovalsEditor_{0}";

            var viewName = string.Format(editorViewNameFormat, externalRemovalHeaderIdentifier.Id);

            var region = m_RegionManager.Regions["region://childForms"];
            var view = region.GetView(viewName) as IImportedRemovalsView;
            if (view == null)
            {
                var presenter = m_UnityContainer.SafeResolve<IImportedRemovalsPresenter>();
                // If SafeResolve yields no presenter, the method returns before touching the
                // region.
                if (presenter == null) return;

                // The view is added under its name before Open, so later requests for the same
                // header find it through GetView.
                region.Add(presenter.View, viewName);

                presenter.Open(externalRemovalHeaderIdentifier);

                view = presenter.View;
            }

            region.Activate(view);
        }

        /// <summary>
        /// Publishing a null payload hands the work to RemoveGoodsByProductCodeEventHandler, the
        /// same path other modules use when they publish this event.
        /// </summary>
        private void RemoveGoodsByProductCodeCommandHandler(object obj)
        {
            m_EventAggregator.GetEvent<RemoveGoodsByProductCodeEvent>().Publish(null);
        }

        /// <summary>
        /// Each run adds a new duty-paid stock editor without a view name; unlike the other
        /// editors, no existing view is looked up.
        /// </summary>
        private void CreateDutyPaidStockCommandHandler(object obj)
        {
            var viewPresenter = m_UnityContainer.Resolve<IStockRecordEditorHostPresenter>();
            viewPresenter.CreateDutyPaidStock();

            m_RegionManager.Regions["region://childForms"].Add(viewPresenter.View);
        }

        private void FindStockRemovalCommandHandler(object obj)
        {
            // Uses the same view name as the findWarehouseStockRemoval navigation node, so the
            // command and navigation share one tab.
            DisplayFindWarehouseRemovalsView(Resources.FindStockRecordsTabName, "presenter://findWarehouseStockRemoval");
        }

        /// <summary>
        /// Finds the named view in the main panel. A new presenter is resolved by that name from
        /// the container, added, and then initialised. An existing view is activated and its
        /// presenter initialised again with the same caption.
        /// </summary>
        private void DisplayFindWarehouseRemovalsView(string caption, string viewName)
        {
            var region = m_RegionManager.Regions["region://mainPanel"];
            var view = region.GetView(viewName) as IQueryHostSplitViewControl<IFindStockRemovalsPresenter>;
            if (view == null)
            {
                // The container lookup uses viewName as the registration name, so a named
                // registration must exist for this string.
                var presenter = m_UnityContainer.Resolve<IFindStockRemovalsPresenter>(viewName);

                region.Add(presenter.View, viewName);

                presenter.Initialise(caption, caption);
            }
            else
            {
                region.Activate(view);
                view.Presenter.Initialise(caption, caption);
            }
        }

        private void ProcessRemovalDeclarationsCommandHandler(object obj)
        {
            DoProcessRemovalDeclarations();
        }

        private void ProcessRemovalDeclarationsEventHandler(object obj)
        {
            DoProcessRemovalDeclarations();
        }

        /// <summary>
        /// A new presenter is resolved on each call, and ProcessStockRemovals does the work; the
        /// controller adds no view itself.
        /// </summary>
        private void DoProcessRemovalDeclarations()
        {
            var processRemovalDeclarationsPresenter = m_UnityContainer.Resolve<IProcessRemovalDeclarationsPresenter>();
            processRemovalDeclarationsPresenter.ProcessStockRemovals();
        }

        private void OpenStockItemEditorCommandHandler(string stockLotNumber)
        {
            var viewName = string.Format("{0}{1}", "view://stockItemRecordEditor/", stockLotNumber);

            var region = m_RegionManager.Regions["region://childForms"];
            var view = region.GetView(viewName) as IStockItemRecordEditorView;
            if (view == null)
            {
                var presenter = m_UnityContainer.SafeResolve<IStockItemRecordEditorPresenter>();
                if (presenter == null) return;

                // The view is added only when OpenEntity reports success. On failure, view stays
                // null, and the final check skips activation, so nothing is shown.
                if (presenter.OpenEntity(stockLotNumber))
                {
                    region.Add(presenter.View, viewName);

                    view = presenter.View;
                }
            }
            if (view != null)
            {
                region.Activate(view);
            }
        }

        /// <summary>
        /// stockNumber must not be null, since StartsWith is called on it directly.
        /// </summary>
        private void OpenStockRecordEditorCommandHandler(string stockNumber)
        {
            // A leading W is dropped, ignoring case. W12345, w12345 and 12345 all become 12345 and
            // so map to the same editor view and the same OpenEntity argument.
            var stockIdentifier = stockNumber.StartsWith("W", StringComparison.OrdinalIgnoreCase) ? stockNumber.Substring(1) : stockNumber;
            var viewName = string.Format("{0}{1}", "view://stockRecordEditor/", stockIdentifier);

            var region = m_RegionManager.Regions["region://childForms"];
            var view = region.GetView(viewName) as IStockRecordEditorHostView;
            if (view == null)
            {
                var presenter = m_UnityContainer.SafeResolve<IStockRecordEditorHostPresenter>();
                if (presenter == null) return;

                // As with stock items, the view is registered only when the presenter manages to
                // open the entity; otherwise nothing is added or activated.
                if (presenter.OpenEntity(stockIdentifier))
                {
                    region.Add(presenter.View, viewName);

                    view = presenter.View;
                }
            }
            if (view != null)
            {
                region.Activate(view);
            }
        }

        /// <summary>
        /// A null node is ignored. Otherwise the node's ViewUri picks the page, and a URI not
        /// listed here does nothing.
        /// </summary>
        private void ActivateMainPageHandler(INavigationFolderNode targetNode)
        {
            if (targetNode == null) return;

            if (targetNode.ViewUri == "presenter://incompleteStock") 
                DisplayIncompeteStockDetailsView("presenter://incompleteStock", targetNode);
            else if (targetNode.ViewUri == "presenter://findWarehouseStockRecord")
                FindStockRecordCommand.Execute(null);
            else if (targetNode.ViewUri == "presenter://stockRemovalExceptions")
                DisplayStockRemovalExceptionsView("presenter://stockRemovalExceptions", targetNode);
            else if (targetNode.ViewUri == "presenter://findWarehouseStockRemoval")
                DisplayFindWarehouseRemovalsView(Resources.FindStockRecordsTabName, "presenter://findWarehouseStockRemoval");
            else if (targetNode.ViewUri == "presenter://declarationsAwaitingAcceptance")
                DisplayDeclarationAwaitingAcceptanceView("presenter://declarationsAwaitingAcceptance", targetNode);
            else if(targetNode.ViewUri == "presenter://externalStockRemovalsProcessing")
                DisplayExternalStockRemovalsListView("presenter://externalStockRemovalsProcessing", targetNode);
        }

        /// <summary>
        /// Find-or-create pattern shared by the main-page views below. A new presenter is resolved
        /// under viewName, added to the main panel, then initialised with the navigation node. An
        /// existing view is activated and its presenter initialised again with the node.
        /// </summary>
        private void DisplayExternalStockRemovalsListView(string viewName, INavigationFolderNode targetNode)
        {
            var region = m_RegionManager.Regions["region://mainPanel"];
            var view = region.GetView(viewName) as ISplitViewControl<IExternalRemovalDataMainPagePresenter>;
            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<IExternalRemovalDataMainPagePresenter>(viewName);

                region.Add(presenter.View, viewName);

                presenter.Initialise(targetNode);
            }
            else
            {
                region.Activate(view);
                view.Presenter.Initialise(targetNode);
            }
        }

        private void FindStockRecordCommandHandler(object context)
        {
            DisplayFindWarehouseStockView(Resources.FindWarehouseStockCaption, "presenter://findWarehouseStockRecord");
        }

        /// <summary>
        /// Same find-or-create pattern as DisplayExternalStockRemovalsListView, for the
        /// declarations awaiting acceptance page.
        /// </summary>
        private void DisplayDeclarationAwaitingAcceptanceView(string viewName, INavigationFolderNode targetNode)
        {
            var region = m_RegionManager.Regions["region://mainPanel"];
            var view = region.GetView(viewName) as ISplitViewControl<IDeclarationsAwaitingAcceptanceMainPagePresenter>;
            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<IDeclarationsAwaitingAcceptanceMainPagePresenter>(viewName);

                region.Add(presenter.View, viewName);

                presenter.Initialise(targetNode);
            }
            else
            {
                region.Activate(view);
                view.Presenter.Initialise(targetNode);
            }
        }

        /// <summary>
        /// Same pattern as DisplayFindWarehouseRemovalsView; the single caption is passed twice to
        /// Initialise.
        /// </summary>
        private void DisplayFindWarehouseStockView(string caption, string viewName)
        {
            var region = m_RegionManager.Regions["region://mainPanel"];
            var view = region.GetView(viewName) as IQueryHostSplitViewControl<IFindWarehouseStockRecordPresenter>;
            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<IFindWarehouseStockRecordPresenter>(viewName);

                region.Add(presenter.View, viewName);

                presenter.Initialise(caption, caption);
            }
            else
            {
                region.Activate(view);
                view.Presenter.Initialise(caption, caption);
            }
        }

        private void DisplayIncompeteStockDetailsView(string viewName, INavigationFolderNode targetNode)
        {
            var region = m_RegionManager.Regions["region://mainPanel"];
            var view = region.GetView(viewName) as ISplitViewControl<IIncompleteStockDetailsMainPagePresenter>;
            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<IIncompleteStockDetailsMainPagePresenter>(viewName);

                region.Add(presenter.View, viewName);

                presenter.Initialise(targetNode);
            }
            else
            {
                region.Activate(view);
                view.Presenter.Initialise(targetNode);
            }
        }

        /// <summary>
        /// Same find-or-create pattern, for the stock removal exceptions page.
        /// </summary>
        private void DisplayStockRemovalExceptionsView(string viewName, INavigationFolderNode targetNode)
        {
            var region = m_RegionManager.Regions["region://mainPanel"];
            var view = region.GetView(viewName) as ISplitViewControl<IStockRemovalExceptionsMainPagePresenter>;
            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<IStockRemovalExceptionsMainPagePresenter>(viewName);

                region.Add(presenter.View, viewName);

                presenter.Initialise(targetNode);
            }
            else
            {
                region.Activate(view);
                view.Presenter.Initialise(targetNode);
            }
        }

        #region IDisposable

        /// <summary>
        /// Standard dispose pattern: the managed cleanup runs, then finalization is suppressed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false, no subscriptions are touched and only the flag is set. Each token
        /// is checked for null so a subscription that was never made is skipped.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed) return;

            if (disposing)
            {
                if (m_OpenStockHeaderEventSubscription != null) m_EventAggregator?.GetEvent<OpenStockHeaderEvent>().Unsubscribe(m_OpenStockHeaderEventSubscription);
                if (m_OpenStockItemEventSubscription != null) m_EventAggregator?.GetEvent<OpenStockItemEvent>().Unsubscribe(m_OpenStockItemEventSubscription);

                if (m_ResetRemovalStateSubscription != null) m_EventAggregator?.GetEvent<RequestResetStockRemovalStateEvent>().Unsubscribe(m_ResetRemovalStateSubscription);
                if (m_DeleteRemovalSubscription != null) m_EventAggregator?.GetEvent<RequestDeleteStockRemovalEvent>().Unsubscribe(m_DeleteRemovalSubscription);
                if (m_OpenStockRemovalEventSubscription != null) m_EventAggregator?.GetEvent<OpenStockRemovalEvent>().Unsubscribe(m_OpenStockRemovalEventSubscription);

                if (m_OpenDeclarationEventSubscription != null) m_EventAggregator?.GetEvent<OpenDeclarationEvent>().Unsubscribe(m_OpenDeclarationEventSubscription);

                if (m_DutyAndVatLiabilityReportEventSubscription != null) m_EventAggregator?.GetEvent<DutyVatLiabilityReportEvent>().Unsubscribe(m_DutyAndVatLiabilityReportEventSubscription);
                if (m_GetListOfRemovalsEventSubscription != null) m_EventAggregator?.GetEvent<GetListOfRemovalsEvent>().Unsubscribe(m_GetListOfRemovalsEventSubscription);
                if (m_GetListOfRemovalsForCdsEventSubscription != null) m_EventAggregator?.GetEvent<GetListOfRemovalsForCdsDeclarationEvent>().Unsubscribe(m_GetListOfRemovalsForCdsEventSubscription);
                if (m_OpenJobEventSubscription != null) m_EventAggregator?.GetEvent<OpenJobEvent>().Unsubscribe(m_OpenJobEventSubscription);
                if (m_StockAuditReportEventSubscription != null) m_EventAggregator?.GetEvent<AuditReportEvent>().Unsubscribe(m_StockAuditReportEventSubscription);
                // The removal-deleted subscription lives in the server subscription service, so it
                // is released there instead of through the aggregator.
                if (m_RemovalDeleteSubscriptionServiceToken != null) m_SubscriptionService?.Unsubscribe(m_RemovalDeleteSubscriptionServiceToken);
                if (m_RemoveGoodsByProductCodeEventSubscription != null) m_EventAggregator?.GetEvent<RemoveGoodsByProductCodeEvent>().Unsubscribe(m_RemoveGoodsByProductCodeEventSubscription);
                if (m_ImportRemovalDataFromFileEventSubscription != null) m_EventAggregator?.GetEvent<ImportRemovalDataFromFileEvent>().Unsubscribe(m_ImportRemovalDataFromFileEventSubscription);
                if (m_ProcessRemovalDeclarationsEventSubscription != null) m_EventAggregator?.GetEvent<ProcessRemovalDeclarationsEvent>().Unsubscribe(m_ProcessRemovalDeclarationsEventSubscription);
                if (m_OpenExternalRemovalHeaderEventSubscription != null) m_EventAggregator?.GetEvent<OpenExternalRemovalHeaderEvent>().Unsubscribe(m_OpenExternalRemovalHeaderEventSubscription);
            }

            // Set after cleanup so any later call returns at the first check.
            m_Disposed = true;
        }   
        #endregion
    }    
}
