/*
 * Routes the CTC module's user commands, in-process requests and server-pushed messages to the
 * right presenters and events. Commands are built and every subscription is registered in the
 * constructor, so the controller reacts as soon as it exists. Requests arrive on the event
 * aggregator as typed events. Server messages arrive through the subscription service as raw
 * content; most of their handlers deserialise it (XML, or JSON for movement status), copy fields
 * into event args and republish in-process. Most open and create handlers name a view, look that
 * name up in a region, and set up a presenter only when no view has that name. Dispose releases
 * the subscriptions, and its unsubscribe step runs only once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Security;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.ArrivalTemplateEditor.Contratcs;
using CYRETIX.Sequoia.Client.Ctc.CtGuaranteeReport;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeclarationControls.DeclarationReportsDialog;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.DeclarationResponseEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.DeclarationTemplateEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Ctc.FindArrivalTemplate;
using CYRETIX.Sequoia.Client.Ctc.FindDeclarationTemplate;
using CYRETIX.Sequoia.Client.Ctc.FindTransitMovement;
using CYRETIX.Sequoia.Client.Ctc.Managers.Error;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Ctc.SetTransitStatus;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementCreation;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.CreateArrivalFromTemplate;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.CreateDeclarationFromTemplate;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.ReusableErrorDialog;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookupDialog;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Validation;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CTC.DeclarationReplicator;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Controls.WinForms; 
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService; 
using CYRETIX.Sequoia.Server.Client.CtcService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;

namespace CYRETIX.Sequoia.Client.Ctc
{
    /// <summary>
    /// Holds no record of open windows itself: views are found again only by the names they were
    /// added to a region under, so the view-name formats built below decide whether a request
    /// reuses a window or opens another one.
    /// </summary>
    public class CtcModuleController : IDisposable
    {
        /// <summary>
        /// One logger shared by every instance, named after this class through reflection on the
        /// running method's declaring type.
        /// </summary>
        internal static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Builds the delegate commands exposed as properties; it is used only from CreateCommands.
        /// </summary>
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IRegionManager m_RegionManager;
        /// <summary>
        /// Resolves presenters, controllers and services on demand, usually only once a handler
        /// finds no matching view. Dispose also disposes this container.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// In-process bus: requests from views arrive on it, and the translated server messages are
        /// republished on it.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;
        private readonly IAuthorisationService m_AuthorisationService;
        /// <summary>
        /// Each subscription service token is kept in a field so UnsubscribeFromEvents can release
        /// it; a token stays null until BindEvents creates it.
        /// </summary>
        private SubscriptionServiceToken m_CtcDeclarationSavedServiceToken;
        private SubscriptionServiceToken m_CtcDeclarationDeletedServiceToken;
        /// <summary>
        /// Delivers server-pushed messages to the handlers registered in BindEvents, matched by the
        /// name string given to each token.
        /// </summary>
        private readonly ISubscriptionService m_SubscriptionService;
        /// <summary>
        /// Turns XML message content into payload objects; several handlers drop the message when
        /// the result is null.
        /// </summary>
        private readonly IXmlSerialization m_XmlSerialization;
        /// <summary>
        /// Set on the first Dispose(bool) call so the unsubscribe step runs once only.
        /// </summary>
        private bool m_Disposed;
        private SubscriptionServiceToken m_CtcDeclarationStatusUpdatedSubscriptionToken;
        private SubscriptionServiceToken m_CtcNotificationEventSubscriptionToken;
        private SubscriptionServiceToken m_CtcValidationCacheExpiredSubscriptionServiceToken;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Used by CopyCtcDeclarationToTemplateHandler to turn a declaration into a template
        /// object.
        /// </summary>
        private readonly ICtcDeclarationReplicator m_CtcDeclarationReplicator;
        private readonly IToastNotificationService m_ToastNotificationService;
        private readonly IValidationDialogService m_ValidationDialogService;
        private SubscriptionServiceToken m_CtcArrivalSavedServiceToken;
        private SubscriptionServiceToken m_CtcDeclarationReportGeneratedSubscriptionToken;
        /// <summary>
        /// Shows the reports dialog and the manual status dialog modally, so those handlers wait
        /// until the dialog closes.
        /// </summary>
        private readonly IModalDialogService m_ModalDialogService;
        private SubscriptionServiceToken m_CtcArrivalStatusUpdatedSubscriptionToken;
        private SubscriptionServiceToken m_CtcArrivalDeletedServiceToken;
        private SubscriptionServiceToken m_CtcUnloadingRemarksSavedServiceToken;
        private SubscriptionServiceToken m_CtcUnloadingRemarksStatusUpdateServiceToken;
        private SubscriptionServiceToken m_CtcUnloadingRemarksDeletedServiceToken;
        private SubscriptionServiceToken m_CtcMovementStatusUpdateEventServiceToken;

        /// <summary>
        /// Stores the injected services, then builds the commands and registers every handler, so
        /// construction alone is enough to start the controller; there is no separate start call.
        /// </summary>
        public CtcModuleController
        (IDelegateCommandFactory commandFactory
            , IMessageBoxService messageBoxService
            , IEventAggregator eventAggregator
            , IRegionManager regionManager
            , IUnityContainer unityContainer
            , ISubscriptionService subscriptionService
            , IEventPublicationService eventPublicationService
            , IXmlSerialization xmlSerialization
            , IModalDialogService modalDialogService
            , IDomainEntitiesProvider domainEntitiesProvider
            , IAuthorisationService authorisationService
            , ICtcDeclarationReplicator ctcDeclarationReplicator
            , IToastNotificationService toastNotificationService
            , IValidationDialogService validationDialogService
        )
        {
            m_CommandFactory = commandFactory;
            m_MessageBoxService = messageBoxService;
            m_RegionManager = regionManager;
            m_UnityContainer = unityContainer;
            m_EventAggregator = eventAggregator;
            m_SubscriptionService = subscriptionService;
            m_XmlSerialization = xmlSerialization;
            m_ModalDialogService = modalDialogService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_CtcDeclarationReplicator = ctcDeclarationReplicator;
            m_ToastNotificationService = toastNotificationService;
            m_ValidationDialogService = validationDialogService;
            EventPublicationService = eventPublicationService;
            m_AuthorisationService = authorisationService;
            CreateCommands();
            BindEvents();
        }

        /// <summary>
        /// Executed with a navigation node; ActivateMainPageCommandHandler forwards it to one of
        /// the Find commands by the node's ViewUri.
        /// </summary>
        public ICommand ActivateMainPageCommand { get; private set; }
        public ICommand CreateNewTransitMovementCommand { get; private set; }
        public ICommand CreateDeclarationTemplateCommand { get; private set; }
        public ICommand CreateArrivalTemplateCommand { get; private set; }
        public ICommand CreateCtGuaranteeReportCommand { get; private set; }
        /// <summary>
        /// Unlike the commands above these have public setters, and ActivateMainPageCommandHandler
        /// executes whichever instance is set when it runs.
        /// </summary>
        public ICommand FindCtcCommand { get; set; }
        public ICommand FindCtcDeclarationTemplateCommand { get; set; }
        public ICommand FindCtcArrivalTemplateCommand { get; set; }
        protected IEventPublicationService EventPublicationService { get; private set; }

        /// <summary>
        /// Registers two kinds of handler. Aggregator events carry typed requests from inside the
        /// client. Subscription service tokens name a server-pushed message type, and their
        /// handlers receive the raw content in MessageReceivedEventArgs. The tokens are kept in
        /// fields, apart from the fallback serial number one, which is created inline.
        /// </summary>
        private void BindEvents()
        {
            m_EventAggregator.GetEvent<OpenCtcDeclarationTemplateEvent>()
                .Subscribe(OpenCtcDeclarationTemplateEventHandler);
            m_EventAggregator.GetEvent<OpenCtcMovementEvent>()
                .Subscribe(OpenCtcMovementEventHandler);
            m_EventAggregator.GetEvent<CreateNewCtcDeclarationEvent>()
                .Subscribe(CreateNewCtcDeclarationEventHandler);
            
            // The name string is the only link between a pushed message type and this handler.
            m_CtcDeclarationSavedServiceToken = new SubscriptionServiceToken("ctcDeclarationSavedEvent");
            m_SubscriptionService.Subscribe(m_CtcDeclarationSavedServiceToken, CtcDeclarationSavedEventHandler);
        
            m_EventAggregator.GetEvent<OpenCtcDeclarationEvent>()
                .Subscribe(OpenCtcDeclarationEventHandler);
            
            m_CtcNotificationEventSubscriptionToken = new SubscriptionServiceToken("ctcNotificationEvent");
            m_SubscriptionService.Subscribe(m_CtcNotificationEventSubscriptionToken, CtcNotificationEventHandler);
        
            m_CtcDeclarationStatusUpdatedSubscriptionToken = new SubscriptionServiceToken("ctcDeclarationStatusUpdateEvent");
            m_SubscriptionService.Subscribe(m_CtcDeclarationStatusUpdatedSubscriptionToken, CtcDeclarationStatusUpdatedEventHandler);
        
            m_EventAggregator.GetEvent<ShowCtcErrorsEvent>()
                .Subscribe(ShowCtcDeclarationErrorsEventHandler);
         
            m_EventAggregator.GetEvent<ShowCtcDeclarationValidationResultsEvent>()
                .Subscribe(ShowCtcDeclarationValidationResultsEventHandler);
            
            m_CtcDeclarationDeletedServiceToken = new SubscriptionServiceToken("ctcDeclarationDeletedEvent");
            m_SubscriptionService.Subscribe(m_CtcDeclarationDeletedServiceToken, CtcDeclarationDeletedEventHandler);
            
            m_CtcValidationCacheExpiredSubscriptionServiceToken = new SubscriptionServiceToken("CtcValidationCacheExpiredEvent");
            m_SubscriptionService.Subscribe(m_CtcValidationCacheExpiredSubscriptionServiceToken, CtcValidationCacheExpiredHandler);

            m_EventAggregator.GetEvent<ShowCtcDeclarationReportsDialogEvent>()
                .Subscribe(ShowDeclarationReportsHandler);
            
            m_EventAggregator.GetEvent<CopyCtcDeclarationToTemplateEvent>()
                .Subscribe(CopyCtcDeclarationToTemplateHandler);
            
            m_CtcDeclarationReportGeneratedSubscriptionToken = new SubscriptionServiceToken("ctcDeclarationReportGenerated");
            m_SubscriptionService.Subscribe(m_CtcDeclarationReportGeneratedSubscriptionToken, CtcDeclarationTadReportGeneratedHandler);

            m_EventAggregator.GetEvent<CreateNewCtcDeclarationTemplateEvent>()
                .Subscribe(NewCdsDeclarationTemplateHandler);

            m_EventAggregator.GetEvent<DeleteCtcDeclarationTemplateEvent>()
                .Subscribe(DeleteCtcDeclarationTemplateEventHandler);

            m_EventAggregator.GetEvent<OpenCtcArrivalEvent>()
                .Subscribe(OpenCtcArrivalEventHandler);
            
            m_EventAggregator.GetEvent<OpenCtcArrivalTemplateEvent>()
                .Subscribe(OpenCtcArrivalTemplateEventHandler);
            
            m_EventAggregator.GetEvent<CreateNewCtcArrivalEvent>()
                .Subscribe(CreateNewCtcArrivalHandler);
            
            m_CtcArrivalStatusUpdatedSubscriptionToken = new SubscriptionServiceToken("ctcArrivalStatusUpdateEvent");
            m_SubscriptionService.Subscribe(m_CtcArrivalStatusUpdatedSubscriptionToken, CtcArrivalStatusUpdatedEventHandler);

            m_CtcArrivalSavedServiceToken = new SubscriptionServiceToken("ctcArrivalSavedEvent");
            m_SubscriptionService.Subscribe(m_CtcArrivalSavedServiceToken, CtcArrivalSavedEventHandler);

            m_CtcArrivalDeletedServiceToken = new SubscriptionServiceToken("ctcArrivalDeletedEvent");
            m_SubscriptionService.Subscribe(m_CtcArrivalDeletedServiceToken, CtcArrivalDeletedEventHandler);

            m_EventAggregator.GetEvent<ViewArrivedDeclarationEvent>()
                .Subscribe(ViewArrivedDeclarationEventHandler);

            m_EventAggregator.GetEvent<CreateCtcUnloadingRemarksEvent>()
                .Subscribe(CreateCtcUnloadingRemarksHandler);

            m_CtcUnloadingRemarksSavedServiceToken = new SubscriptionServiceToken("ctcUnloadingRemarksSavedEvent");
            m_SubscriptionService.Subscribe(m_CtcUnloadingRemarksSavedServiceToken, CtcUnloadingRemarksSavedEventHandler);

            m_EventAggregator.GetEvent<OpenCtcUnloadingRemarksEvent>()
                .Subscribe(OpenCtcUnloadingRemarksEventEventHandler);

            m_CtcUnloadingRemarksStatusUpdateServiceToken = new SubscriptionServiceToken("ctcUnloadingRemarksStatusUpdateEvent");
            m_SubscriptionService.Subscribe(m_CtcUnloadingRemarksStatusUpdateServiceToken, CtcUnloadingRemarksStatusUpdatedEventHandler);

            m_CtcUnloadingRemarksDeletedServiceToken = new SubscriptionServiceToken("ctcUnloadingRemarksDeletedEvent");
            m_SubscriptionService.Subscribe(m_CtcUnloadingRemarksDeletedServiceToken, CtcUnloadingRemarksDeletedEventHandler);

            m_EventAggregator.GetEvent<ShowCtcArrivalValidationResultsEvent>()
                .Subscribe(ShowCtcArrivalValidationResultsEventHandler);

            m_EventAggregator.GetEvent<ShowCtcUnloadingRemarksValidationResultsEvent>()
                .Subscribe(ShowCtcUnloadingRemarksValidationResultsEventHandler);

            // Created inline rather than stored in a field like the other tokens.
            m_SubscriptionService.Subscribe(new SubscriptionServiceToken("AvailableNctsFallbackSerialNumberCountLowEvent"),
                                            AvailableNctsFallbackSerialNumberCountLowEventHandler);

            m_EventAggregator.GetEvent<ManuallyUpdateCtcMovementStatusEvent>()
                             .Subscribe(ManuallyUpdateCtcMovementStatusEventHandler);
            
            m_CtcMovementStatusUpdateEventServiceToken = new SubscriptionServiceToken("ctcMovementStatusUpdateEvent");
            m_SubscriptionService.Subscribe(m_CtcMovementStatusUpdateEventServiceToken, CtcMovementStatusUpdateEventHandler);

            m_EventAggregator.GetEvent<CreateNewCtcArrivalTemplateEvent>()
                .Subscribe(NewCdsArrivalTemplateHandler);

            m_EventAggregator.GetEvent<DeleteCtcArrivalTemplateEvent>()
                .Subscribe(DeleteCtcArrivalTemplateEventHandler);

            m_EventAggregator.GetEvent<CancelCtGuaranteeReportEvent>()
                .Subscribe(CancelCtGuaranteeReport);

            m_EventAggregator.GetEvent<DownloadCtGuaranteeReportEvent>()
                .Subscribe(DownloadCtGuaranteeReport);
        }

        /// <summary>
        /// Resolves the download controller for each request and hands it the report and
        /// conversation identifiers from the payload; the saving itself is done by that controller.
        /// </summary>
        private void DownloadCtGuaranteeReport(DownloadCtGuaranteeReportEventPayload eventPayload)
        {
            var displayHandlerFactory = m_UnityContainer.Resolve<ICtGuaranteeReportDownloadController>();
            displayHandlerFactory.SaveCtGuaranteeReportLocally(eventPayload.ReportId, eventPayload.ConversationId);
        }
        /// <summary>
        /// Asks the user to confirm and then asks the CTC service to cancel the report. Any answer
        /// other than Yes ends the handler without contacting the service. A validation fault from
        /// the server is shown as a list of errors, and any other failure is logged and shown as a
        /// generic alert.
        /// </summary>
        private void CancelCtGuaranteeReport(CancelCtGuaranteeReportEventPayload eventPayload)
        {
            try
            {
                var messageBoxResult = m_MessageBoxService.PromptQuestion(Resources.CancelCtGuaranteeReportMessageBoxCaption,
                                                                          Resources.CancelCtGuaranteeReportMessageBoxQuestion,
                                                                          Resources.CancelCtGuaranteeReportMessageBoxDetailedQuestion,
                                                                          false);

                if (messageBoxResult == PromptQuestionResult.Yes)
                {
                    // A service client is obtained from the factory on each call rather than held
                    // in a field.
                    var serviceClientFactory = m_UnityContainer.Resolve<IServiceClientFactory>();
                    var ctcServiceClient = serviceClientFactory.GetServiceClient<ICtcServiceClient>();

                    ctcServiceClient.CancelCtGuaranteeReport(eventPayload.ReportId);
                }
            }
            catch (FaultException<CtGuaranteeReportValidationFault> exception)
            {
                // The fault carries the server's reasons as plain strings; each one becomes an
                // error-type failed validation result, so two strings in ValidationErrors give two
                // errors in the dialog under the 'Cannot cancel' title.
                var validationResults = exception.Detail.ValidationErrors
                                                .Select(validationResult => new FailedValidationResult
                                                {
                                                    ErrorMessage = validationResult,
                                                    ErrorType = FailedValidationType.Error
                                                })
                                                .Cast<IFailedValidationResult>()
                                                .ToList();

                m_ValidationDialogService.CheckAndNotify(validationResults, "Cannot cancel CT Guarantee Report");
            }
            catch (Exception ex)
            {
                // This clause follows the fault clause, so it only receives failures other than
                // validation faults, such as a communication failure; those are logged with the
                // exception and reported by an alert.
                Logger.Error(log => log.Message("An unexpected error occurred when attempting to cancel CT Guarantee Report")
                                   .Exception(ex));
                m_MessageBoxService.Alert(Resources.CancelCtGuaranteeReportFailedCaption, Resources.CancelCtGuaranteeReportFailedMessage, Resources.CancelCtGuaranteeReportFailedDetail);
            }
        }
        /// <summary>
        /// Deletes the named arrival template on the server and then announces it in-process. The
        /// deleted event is published only after the service call returns, so when the call throws,
        /// listeners hear nothing and the user gets an alert instead.
        /// </summary>
        private void DeleteCtcArrivalTemplateEventHandler(string templateName)
        {
            try
            {
                var serviceClientFactory = m_UnityContainer.Resolve<IServiceClientFactory>();
                var ctcServiceClient = serviceClientFactory.GetServiceClient<ICtcServiceClient>();

                ctcServiceClient.DeleteCtcArrivalTemplate(templateName);
                m_EventAggregator.GetEvent<CtcArrivalTemplateDeletedEvent>().Publish(templateName);
            }
            catch (Exception ex)
            {
                Logger.Error(log => log.Message("An unexpected error occurred when attempting to delete a CTC Arrival template").Exception(ex));
                m_MessageBoxService.Alert(Resources.CtcModuleControllerDeleteCtcArrivalTemplateFailedCaption, Resources.CtcModuleControllerDeleteCtcArrivalTemplateFailedMessage, Resources.CtcModuleControllerDeleteCtcArrivalTemplateFailedDetail);
            }
        }
        /// <summary>
        /// Movement status arrives as JSON, unlike the XML payloads the other handlers read; null
        /// or empty content is ignored before deserialising.
        /// </summary>
        private void CtcMovementStatusUpdateEventHandler(object sender, MessageReceivedEventArgs e)
        {
            var jsonResponse = e.Content as string;

            if (string.IsNullOrEmpty(jsonResponse)) { return; }

            var movementSummaryPayload = JsonConvert.DeserializeObject<CtcMovementStatusUpdateEventPayload>(jsonResponse);

            // The payload's declaration-named status fields are republished under movement-named
            // properties, with the trader reference identifying which movement changed.
            m_EventAggregator.GetEvent<CtcMovementStatusUpdatedEvent>().Publish(new CtcMovementStatusUpdatedEventPayload
                                                                                {
                                                                                    MovementStatus = movementSummaryPayload.DeclarationStatus,
                                                                                    MovementStatusCode = movementSummaryPayload.DeclarationStatusCode,
                                                                                    MovementStatusDate = movementSummaryPayload.DeclarationStatusDate,
                                                                                    TraderReference = movementSummaryPayload.TraderReference
                                                                                });
        }
        /// <summary>
        /// Opens the set-status dialog for the given trader reference modally. The dialog's result
        /// is not read here, so any status change is carried out by the presenter.
        /// </summary>
        private void ManuallyUpdateCtcMovementStatusEventHandler(string traderReference)
        {
            var setMovementStatusPresenter = m_UnityContainer.Resolve<ISetTransitStatusPresenter>();
            setMovementStatusPresenter.SetupPresenter(traderReference);
            object result;
            m_ModalDialogService.ShowDialog(setMovementStatusPresenter, out result);
        }
        /// <summary>
        /// Shows a warning toast when the server reports few fallback serial numbers left; the
        /// message content is placed into the text as the authorisation number, and null content
        /// shows nothing.
        /// </summary>
        private void AvailableNctsFallbackSerialNumberCountLowEventHandler(object sender, MessageReceivedEventArgs arguments)
        {
            if (arguments.Content == null) { return; }

            var popupMessage = string.Format("Low number of Transit Fallback serial numbers available for Business Continuity Authorisation Number: {0}",
                                             arguments.Content);

            m_ToastNotificationService.PopupToast("Alert", popupMessage, Resources.Warning, null, null, null);
        }
        /// <summary>
        /// Translates an unloading remarks status message into
        /// UpdateCtcUnloadingRemarksStatusEventArgs. A null deserialisation result is logged at
        /// warning level with the raw content and dropped.
        /// </summary>
        private void CtcUnloadingRemarksStatusUpdatedEventHandler(object sender, MessageReceivedEventArgs e)
        {
            var unloadingRemarksStatusUpdatedEventPayload = m_XmlSerialization.DeserializeFromXml<CtcUnloadingRemarksStatusUpdateEventPayload>(e.Content.ToString());

            if (unloadingRemarksStatusUpdatedEventPayload == null)
            {
                Logger.Warn(x => x.Message("unable to deserialise ctcUnloadingRemarksStatusUpdateEvent {0}", e.Content.ToString()));
                return;
            }

            var eventArgs = new UpdateCtcUnloadingRemarksStatusEventArgs
                            {
                                MovementReferenceNumber = unloadingRemarksStatusUpdatedEventPayload.MovementReferenceNumber,
                                Status = unloadingRemarksStatusUpdatedEventPayload.UnloadingRemarksStatus,
                                StatusCode = unloadingRemarksStatusUpdatedEventPayload.UnloadingRemarksStatusCode,
                                StatusDate = unloadingRemarksStatusUpdatedEventPayload.UnloadingRemarksStatusDate,
                                TraderReference = unloadingRemarksStatusUpdatedEventPayload.TraderReference
                            };

            m_EventAggregator.GetEvent<UpdateCtcUnloadingRemarksStatusEvent>().Publish(eventArgs);
        }
        /// <summary>
        /// Opens existing unloading remarks by movement reference number. It uses the same
        /// view-name format as CreateCtcUnloadingRemarksHandler, so an open request for a number
        /// that already has an editor reactivates that editor instead of loading a second one.
        /// </summary>
        private void OpenCtcUnloadingRemarksEventEventHandler(
            OpenCtcUnloadingRemarksEventArgs args)
        {
            var viewName = string.Concat("view://ctc/unloadingRemarksEditor/", args.MovementReferenceNumber);

            var region = m_RegionManager.Regions["region://childForms"];

            // A presenter is resolved and loaded only when the name is missing; an existing view
            // is reactivated as it is, without reloading its data.
            var newView = region.GetView(viewName);
            if (newView == null)
            {
                var presenter = m_UnityContainer.Resolve<ICtcUnloadingRemarksEditorHostPresenter>();
                presenter.Open(args.TraderReference, args.MovementReferenceNumber);
                newView = presenter.View;
                region.Add(newView, viewName);
            }

            region.Activate(newView);
        }
        /// <summary>
        /// Republishes a saved unloading remarks summary; content that deserialises to null is
        /// dropped without logging.
        /// </summary>
        private void CtcUnloadingRemarksSavedEventHandler(object sender, MessageReceivedEventArgs e)
        {
            var unloadingRemarksSummary =
                m_XmlSerialization.DeserializeFromXml<CtcUnloadingRemarksSummaryPayload>(e.Content.ToString());
            if (unloadingRemarksSummary != null)
            {
                // UnloadingComplete is a nullable flag flattened to text: true gives 'Yes', while
                // false and null both give 'No'.
                var arrivalUpdatedEventArgs = new AfterCtcUnloadingRemarksSavedEventArgs
                {
                    MovementReferenceNumber = unloadingRemarksSummary.MovementReferenceNumber,
                    Status = unloadingRemarksSummary.Status,
                    UnloadingRemarksId = unloadingRemarksSummary.UnloadingRemarksId,
                    UnloadingComplete = (unloadingRemarksSummary.UnloadingComplete.HasValue && unloadingRemarksSummary.UnloadingComplete.Value) ? "Yes":"No"
                };

                // The date is copied only when the payload has one; otherwise the property keeps
                // whatever value the args object starts with.
                if (unloadingRemarksSummary.UnloadingDate.HasValue)
                {
                    arrivalUpdatedEventArgs.UnloadingDate = unloadingRemarksSummary.UnloadingDate.Value;
                }
                m_EventAggregator.GetEvent<AfterCtcUnloadingRemarksSavedEvent>().Publish(arrivalUpdatedEventArgs);
            }
        }
        /// <summary>
        /// Same lookup as the open handler but calls Create on the presenter; if an editor with
        /// this name is already open, it is only activated and Create is not called.
        /// </summary>
        private void CreateCtcUnloadingRemarksHandler(
            CreateCtcUnloadingRemarksEventArgs args)
        {
            var viewName = string.Concat("view://ctc/unloadingRemarksEditor/", args.MovementReferenceNumber);

            var region = m_RegionManager.Regions["region://childForms"];

            var newView = region.GetView(viewName);
            if (newView == null)
            {
                var presenter = m_UnityContainer.Resolve<ICtcUnloadingRemarksEditorHostPresenter>();
                presenter.Create(args.TraderReference, args.MovementReferenceNumber);
                newView = presenter.View;
                region.Add(newView, viewName);
            }

            region.Activate(newView);
        }
        /// <summary>
        /// A deleted arrival is identified by its movement and trader references; a null payload
        /// publishes nothing.
        /// </summary>
        private void CtcArrivalDeletedEventHandler(object sender, MessageReceivedEventArgs e)
        {
            var cdsArrivalDeletedPayload = m_XmlSerialization.DeserializeFromXml<CtcArrivalDeletedPayload>(e.Content.ToString());
            if (cdsArrivalDeletedPayload != null)
            {
                var eventArgs = new CtcArrivalDeletedEventArgs
                {
                    MovementReferenceNumber = cdsArrivalDeletedPayload.MovementReferenceNumber,
                    TraderReference = cdsArrivalDeletedPayload.TraderReference
                };

                m_EventAggregator.GetEvent<CtcArrivalDeletedEvent>().Publish(eventArgs);
            }
        }
        /// <summary>
        /// Copies the saved arrival's identifiers, simplified flag and status into the args; a null
        /// payload publishes nothing.
        /// </summary>
        private void CtcArrivalSavedEventHandler(object sender, MessageReceivedEventArgs e)
        {
            var cdsArrivalSummary = m_XmlSerialization.DeserializeFromXml<CtcArrivalSummaryPayload>(e.Content.ToString());
            if (cdsArrivalSummary != null)
            {
                var arrivalUpdatedEventArgs = new AfterCtcArrivalSavedEventArgs
                {
                    MovementReferenceNumber = cdsArrivalSummary.MovementReferenceNumber,
                    IsSimplified = cdsArrivalSummary.IsSimplified,
                    Status = cdsArrivalSummary.Status,
                    StatusDate = cdsArrivalSummary.StatusDate,
                    ArrivalId = cdsArrivalSummary.ArrivalId
                };
                m_EventAggregator.GetEvent<AfterCtcArrivalSavedEvent>().Publish(arrivalUpdatedEventArgs);
            }
        }
        /// <summary>
        /// Copies the movement and trader references, status and status date from the pushed
        /// arrival status payload into the update event.
        /// </summary>
        private void CtcArrivalStatusUpdatedEventHandler(object sender, MessageReceivedEventArgs e)
        {
            var arrivalStatusUpdatedEventPayload = m_XmlSerialization.DeserializeFromXml<CtcArrivalStatusUpdateEventPayload>(e.Content as string);

            var eventArgs = new UpdateCtcArrivalStatusEventArgs
                            {
                                MovementReferenceNumber = arrivalStatusUpdatedEventPayload.MovementReferenceNumber,
                                TraderReference = arrivalStatusUpdatedEventPayload.TraderReference,
                                Status = arrivalStatusUpdatedEventPayload.ArrivalStatus,
                                StatusDate = arrivalStatusUpdatedEventPayload.ArrivalStatusDate
                            };

            m_EventAggregator.GetEvent<UpdateCtcArrivalStatusEvent>().Publish(eventArgs);
        }
        /// <summary>
        /// Replicates the declaration into a template object and opens it in a template editor. The
        /// view name carries a new GUID and no lookup is done first, so each copy gets its own
        /// editor, even several from the same declaration.
        /// </summary>
        private void CopyCtcDeclarationToTemplateHandler(ICtcDeclaration ctcDeclaration)
        {
            var templateToSave = m_CtcDeclarationReplicator.CopyDeclarationToTemplate(ctcDeclaration);

            var presenter = m_UnityContainer.Resolve<ICtcDeclarationTemplateEditorHostPresenter>();
            presenter.Open(templateToSave);

            var viewName = string.Concat("view://ctc/declarationTemplateEditorView/", Guid.NewGuid());

            var region = m_RegionManager.Regions["region://childForms"];

            object newView = presenter.View;
            region.Add(newView, viewName);
            region.Activate(newView);
        }
        /// <summary>
        /// The view name takes a new GUID on each call, so the GetView lookup finds no earlier view
        /// and each request opens a separate response editor for the given arrival and message
        /// identifiers.
        /// </summary>
        private void ViewArrivedDeclarationEventHandler(ViewArrivedDeclarationEventArgs eventArgs)
        {
            var viewName = string.Concat("view://ctc/arrivedDeclarationEditorView/", Guid.NewGuid());

            var region = m_RegionManager.Regions["region://childForms"];

            var newView = region.GetView(viewName);
            if (newView == null)
            {
                var presenter = m_UnityContainer.Resolve<ICtcDeclarationResponseEditorHostPresenter>();
                presenter.OpenArrivalResponseDeclaration(eventArgs.TraderReference, eventArgs.ArrivalId, eventArgs.MessageId);
                newView = presenter.View;
                region.Add(newView, viewName);
            }
            region.Activate(newView);
        }
        /// <summary>
        /// Deletes the named declaration template on the server, then publishes the deleted event.
        /// If the call throws, no event is published and the failure is logged and shown as an
        /// alert.
        /// </summary>
        private void DeleteCtcDeclarationTemplateEventHandler(string templateName)
        {
            try
            {
                var serviceClientFactory = m_UnityContainer.Resolve<IServiceClientFactory>();
                var ctcServiceClient = serviceClientFactory.GetServiceClient<ICtcServiceClient>();

                ctcServiceClient.DeleteCtcDeclarationTemplate(templateName);
                m_EventAggregator.GetEvent<CtcDeclarationTemplateDeletedEvent>().Publish(templateName);
            }
            catch (Exception ex)
            {
                Logger.Error(log => log.Message("An unexpected error occurred when attempting to delete a CTC declaration template").Exception(ex));
                m_MessageBoxService.Alert(Resources.CtcModuleControllerDeleteCtcDeclarationTemplateFailedCaption, Resources.CtcModuleControllerDeleteCtcDeclarationTemplateFailedMessage, Resources.CtcModuleControllerDeleteCtcDeclarationTemplateFailedDetail);
            }
        }
        /// <summary>
        /// Keyed by template name, so reopening the same name reactivates its editor. Editors
        /// opened by NewCdsDeclarationTemplateHandler or CopyCtcDeclarationToTemplateHandler are
        /// named by GUID, and this lookup does not find them.
        /// </summary>
        private void OpenCtcDeclarationTemplateEventHandler(string templateName)
        {
            var viewName = string.Concat("view://ctc/declarationTemplateEditorView/", templateName);

            var region = m_RegionManager.Regions["region://childForms"];

            var newView = region.GetView(viewName);
            if (newView == null)
            {
                var presenter = m_UnityContainer.Resolve<ICtcDeclarationTemplateEditorHostPresenter>();
                presenter.Open(templateName);
                newView = presenter.View;
                region.Add(newView, viewName);
            }

            region.Activate(newView);
        }
        /// <summary>
        /// Creates an empty arrival template editor; the GUID in the view name means every request
        /// opens a new one, with no lookup first.
        /// </summary>
        private void NewCdsArrivalTemplateHandler(object obj)
        {
            var presenter = m_UnityContainer.Resolve<ICtcArrivalTemplateEditorHostPresenter>();
            presenter.Create();

            var viewName = string.Concat("view://ctc/arrivalTemplateEditorView/", Guid.NewGuid());
            
            // The presenter's View object is passed to both Add and Activate, so activation goes
            // by the view reference rather than by its name.
            m_RegionManager.Regions["region://childForms"].Add(presenter.View, viewName);
            m_RegionManager.Regions["region://childForms"].Activate(presenter.View);
        }
        private void OpenCtcArrivalTemplateEventHandler(string templateName)
        {
            var viewName = string.Concat("view://ctc/arrivalTemplateEditorView/", templateName);

            var region = m_RegionManager.Regions["region://childForms"];

            var newView = region.GetView(viewName);
            if (newView == null)
            {
                var presenter = m_UnityContainer.Resolve<ICtcArrivalTemplateEditorHostPresenter>();
                presenter.Open(templateName);
                newView = presenter.View;
                region.Add(newView, viewName);
            }

            region.Activate(newView);
        }
        /// <summary>
        /// Creates an empty declaration template editor under a fresh GUID name, so repeated
        /// requests open separate editors.
        /// </summary>
        private void NewCdsDeclarationTemplateHandler(object obj)
        {
            var presenter = m_UnityContainer.Resolve<ICtcDeclarationTemplateEditorHostPresenter>();
            presenter.Create();

            var viewName = string.Concat("view://ctc/declarationTemplateEditorView/", Guid.NewGuid());

            m_RegionManager.Regions["region://childForms"].Add(presenter.View, viewName);
            m_RegionManager.Regions["region://childForms"].Activate(presenter.View);
        }
        /// <summary>
        /// Turns a report-generated message into an ICtcDeclaration entity identifier built from
        /// the report's Id and publishes that identifier; a null payload publishes nothing.
        /// </summary>
        private void CtcDeclarationTadReportGeneratedHandler(object sender, MessageReceivedEventArgs e)
        {
            var response = m_XmlSerialization.DeserializeFromXml<ReportInformation>(e.Content.ToString());
            if (response == null) { return; }

            var identifier =
                m_DomainEntitiesProvider.MakeEntityIdentifier<ICtcDeclaration>(response.Id);

            Logger.Debug(x => x.Message("About to publish CtcDeclarationTadReportGeneratedEvent for CTC Declaration with ID: [{0}]", identifier.Id));

            m_EventAggregator.GetEvent<CtcDeclarationReportGeneratedEvent>().Publish(identifier);
        }
        /// <summary>
        /// Opens the declaration reports dialog modally, passing the declaration identifier, LRN,
        /// trader reference and whether the new-TAD button is shown. If the container yields a null
        /// presenter, the failure is logged and no dialog appears.
        /// </summary>
        private void ShowDeclarationReportsHandler(ShowCtcDeclarationReportDialogEventPayload obj)
        {
            var presenter = m_UnityContainer.Resolve<ICtcDeclarationReportsDialogPresenter>();

            if (presenter == null)
            {
                Logger.Error("Unable to resolve CTC Declaration Reports Presenter");
                return;
            }

            presenter.SetPresenter(new PresenterSetupArgs
                                   {
                                       CtcDeclarationIdentifier = obj.RelatedEntityIdentifier,
                                       LocalReferenceNumber = obj.LocalReferenceNumber,
                                       TraderReference = obj.TraderReferenceNumber,
                                       ShowNewTadButton = obj.ShowNewTadButton
                                   });

            m_ModalDialogService.ShowDialog(presenter.View);
        }
        /// <summary>
        /// The message content is not read; the message's arrival is the signal. The publish is
        /// passed through SafeInvokeAsync on the shell view cast to ISynchronizeInvoke, the
        /// interface WinForms controls use to run a delegate on the thread that owns them.
        /// </summary>
        private void CtcValidationCacheExpiredHandler(object sender, MessageReceivedEventArgs e)
        {
            Logger.Debug("About to publish CtcValidationCacheExpiredEvent for CdsDeclarationValidationCache.");

            (m_UnityContainer.Resolve<IShellView>() as ISynchronizeInvoke).SafeInvokeAsync(x => m_EventAggregator.GetEvent<CtcValidationCacheExpiredEvent>().Publish(null));
        }
        /// <summary>
        /// A deleted declaration is identified by its LRN and trader reference; a null payload
        /// publishes nothing.
        /// </summary>
        private void CtcDeclarationDeletedEventHandler(object sender, MessageReceivedEventArgs e)
        {
            var cdsDeclarationDeletedPayload = m_XmlSerialization.DeserializeFromXml<CtcDeclarationDeletedPayload>(e.Content.ToString());
            if (cdsDeclarationDeletedPayload != null)
            {
                var eventArgs = new CtcDeclarationDeletedEventArgs
                    {
                        LocalReferenceNumber = cdsDeclarationDeletedPayload.LocalReferenceNumber,
                        TraderReference = cdsDeclarationDeletedPayload.TraderReference
                    }; 
                m_EventAggregator.GetEvent<CtcDeclarationDeletedEvent>().Publish(eventArgs);
            }
        }
        /// <summary>
        /// Shows declaration validation results in one view per trader reference, named through a
        /// resource format string. When no results view exists and no errors were detected, a
        /// message box reports a clean result and no view is created.
        /// </summary>
        private void ShowCtcDeclarationValidationResultsEventHandler(ShowCtcDeclarationValidationResultsEventArgs showCtcDeclarationValidationResultsEventArgs)
        {
            var ctcDeclarationViewObject = showCtcDeclarationValidationResultsEventArgs.ViewObject;

            var regionManager = m_UnityContainer.Resolve<IRegionManager>();
            var region = regionManager.Regions["region://childForms"];

            var viewName = string.Format(Resources.CtcDeclarationValidationResultsView, ctcDeclarationViewObject.TraderReference);

            var oldView = region.GetView(viewName);

            if (oldView == null && !showCtcDeclarationValidationResultsEventArgs.ValidationErrorsDetected)
            {
                m_MessageBoxService.Alert(Resources.CtcDeclarationValidationCaption, Resources.CtcDeclarationValidationMainInstruction, Resources.CtcDeclarationValidationMessagetext);
                return;
            }

            // Only a newly created view receives these results; a view already open for this
            // trader reference is reactivated as it is, even when the new check found no errors.
            if (oldView == null)
            {
                var presenter = m_UnityContainer.Resolve<ICtcValidationPresenter>();
                var dialogArgs = new ValidationDialogArgs
                                                            {
                                                                Caption = Resources.CtcDeclarationValidationResultsDialogCaption,
                                                                Description = Resources.CtcDeclarationValidationResultsDialogDescription,
                                                                Title = Resources.CtcDeclarationValidationResultsDialogTitle
                                                            };

                presenter.ShowDeclarationValidationResults(ctcDeclarationViewObject, dialogArgs, showCtcDeclarationValidationResultsEventArgs.RuleContext);

                oldView = presenter.View;
                region.Add(oldView, viewName);
            }

            // Deactivating first makes the following Activate act on an inactive view, so a
            // results view that is already active goes through activation again.
            region.Deactivate(oldView);
            region.Activate(oldView);
        }
        /// <summary>
        /// Whether error dialogs are shared or separate follows GetViewUri: one per related
        /// message, one per entity type and trader reference, or one shared dialog.
        /// </summary>
        private void ShowCtcDeclarationErrorsEventHandler(ShowCtcErrorsEventArgs eventArgs)
        {
            var viewName = GetViewUri(eventArgs);

            var region = m_RegionManager.Regions["region://childForms"];

            var newView = region.GetView(viewName);
            if (newView == null)
            {
                var presenter = m_UnityContainer.Resolve<IReusableErrorDialogPresenter>();
                // SetViewOptions throws for entity types other than departure, arrival and
                // unloading remarks; it runs only when a new dialog has to be built.
                presenter.SetupPresenter(SetViewOptions(eventArgs.EntityType), eventArgs.Errors, eventArgs.TraderReference);
                newView = presenter.View;

                region.Add(newView, viewName);
            }

            region.Activate(newView);
        }

        private static string GetViewUri(ShowCtcErrorsEventArgs eventArgs)
        {
            if (eventArgs.RelatedMessageId != Guid.Empty)
            {
                return "dialog://ctcErrorDialog" + eventArgs.RelatedMessageId;
            }
        
            if (!string.IsNullOrEmpty(eventArgs.TraderReference))
            {
                return "dialog://ctcErrorDialog" + Enum.GetName(typeof(CtcEntityTypeEnum), eventArgs.EntityType) + eventArgs.TraderReference;
            }

            return "dialog://ctcErrorDialog";
        }
        /// <summary>
        /// Sets a fixed dialog size, hides the print button and picks caption and title by entity
        /// type; an unlisted type raises ArgumentOutOfRangeException, which leaves the calling
        /// event handler without opening a dialog.
        /// </summary>
        private ReusableErrorDialogOptions SetViewOptions(CtcEntityTypeEnum eventArgsEntityType)
        {
            var viewOptions = new ReusableErrorDialogOptions
            {
                DialogSize = new Size(500, 209),
                HidePrinterButton = true,
                ViewName = "dialog://ctcErrorDialog",

            };

            switch (eventArgsEntityType)
            {
                case CtcEntityTypeEnum.Departure:
                    viewOptions.ErrorCaption = "NCTS Declaration Errors";
                    viewOptions.ErrorTitle = "NCTS Declaration Errors";
                    break;

                case CtcEntityTypeEnum.Arrival:
                    viewOptions.ErrorCaption = "NCTS Arrival Errors";
                    viewOptions.ErrorTitle = "NCTS Arrival Errors";
                    break;

                case CtcEntityTypeEnum.UnloadingRemarks:
                    viewOptions.ErrorCaption = "NCTS Unloading Remarks Errors";
                    viewOptions.ErrorTitle = "NCTS Unloading Remarks Errors";
                    break;

                default:
                    throw new ArgumentOutOfRangeException("eventArgsEntityType", eventArgsEntityType, null);
            }

            return viewOptions;
        }
        private void OpenCtcDeclarationEventHandler(OpenCtcDeclarationEventArgs obj)
        {
            var viewName = "view://ctc/declarationEditorView/" + obj.TraderReference + obj.LocalReferenceNumber;

            var region = m_RegionManager.Regions["region://childForms"];

            var newView = region.GetView(viewName);
            if (newView == null)
            {
                var presenter = m_UnityContainer.Resolve<ICtcDeclarationEditorHostPresenter>();
                presenter.Open(obj.TraderReference, obj.LocalReferenceNumber);
                newView = presenter.View;
                region.Add(newView, viewName);
            }
            
            region.Activate(newView);
        }
        /// <summary>
        /// Copies the saved declaration summary, including guarantee reference, reference amount
        /// and status code, into the args; a null payload publishes nothing.
        /// </summary>
        private void CtcDeclarationSavedEventHandler(object sender, MessageReceivedEventArgs e)
        {
            var cdsDeclarationSummary = m_XmlSerialization.DeserializeFromXml<CtcDeclarationSummaryPayload>(e.Content.ToString());
            if (cdsDeclarationSummary != null)
            {
                var updatedEventArgs = new AfterCtcDeclarationSavedEventArgs
                {
                    LocalReferenceNumber = cdsDeclarationSummary.LocalReferenceNumber,
                    TraderReference = cdsDeclarationSummary.TraderReference,
                    MovementReferenceNumber = cdsDeclarationSummary.MovementReferenceNumber,
                    IsSimplified = cdsDeclarationSummary.IsSimplified,
                    GuaranteeReferenceNumber = cdsDeclarationSummary.GuaranteeReferenceNumber,
                    ReferenceAmount = cdsDeclarationSummary.ReferenceAmount,
                    Status = cdsDeclarationSummary.Status,
                    StatusDate = cdsDeclarationSummary.StatusDate,
                    DeclarationId = cdsDeclarationSummary.DeclarationId,
                    StatusCode = cdsDeclarationSummary.StatusCode
                };
                m_EventAggregator.GetEvent<AfterCtcDeclarationSavedEvent>().Publish(updatedEventArgs);
            }
        }
        /// <summary>
        /// Copies LRN, trader reference, status, status date and status code from the pushed
        /// declaration status payload into the update event.
        /// </summary>
        private void CtcDeclarationStatusUpdatedEventHandler(object sender, MessageReceivedEventArgs e)
        {
            var declarationStatusUpdatedEventPayload = m_XmlSerialization.DeserializeFromXml<CtcDeclarationStatusUpdateEventPayload>(e.Content as string);

            var eventArgs = new UpdateCtcDeclarationStatusEventArgs
                            {
                                LocalReferenceNumber = declarationStatusUpdatedEventPayload.LocalReferenceNumber,
                                TraderReference = declarationStatusUpdatedEventPayload.TraderReference,
                                Status = declarationStatusUpdatedEventPayload.DeclarationStatus,
                                StatusDate = declarationStatusUpdatedEventPayload.DeclarationStatusDate,
                                StatusCode = declarationStatusUpdatedEventPayload.DeclarationStatusCode
                            };

            m_EventAggregator.GetEvent<UpdateCtcDeclarationStatusEvent>().Publish(eventArgs);
        }
        /// <summary>
        /// Republishes a declaration notification, carrying LRN, movement reference, status, status
        /// code and a UTC status time.
        /// </summary>
        private void CtcNotificationEventHandler(object sender, MessageReceivedEventArgs e)
        {
            var notificationPayload = m_XmlSerialization.DeserializeFromXml<CtcDeclarationNotificationEventPayload>(e.Content as string);

            var eventArgs = new CtcNotificationEventArgs
            {
                LocalReferenceNumber = notificationPayload.LocalReferenceNumber,
                TraderReference = notificationPayload.TraderReference,
                MovementReferenceNumber = notificationPayload.MovementReferenceNumber,
                Status = notificationPayload.Status,
                StatusCode = notificationPayload.StatusCode,
                StatusDateTimeUtc = notificationPayload.StatusDateTimeUtc
            };

            m_EventAggregator.GetEvent<CtcNotificationEvent>().Publish(eventArgs);
        }
        /// <summary>
        /// Opens a transit movement editor keyed by trader reference alone, so a repeat request for
        /// the same movement reactivates the open editor; the debug lines record the request and
        /// any presenter creation.
        /// </summary>
        private void OpenCtcMovementEventHandler(string traderReference)
        {
            Logger.Debug(x => x.Message("Received request to get and open CTC Movement with Trader Reference:[{0}].", traderReference));

            var viewName = "view://ctc/transitMovementEditorView/" + traderReference;

            var region = m_RegionManager.Regions["region://childForms"];

            object newView = region.GetView(viewName);

            if (newView == null)
            {
                Logger.Debug(x => x.Message("Resolving CTC movement host presenter to open movement with TraderReference: [{0}]", traderReference));

                var presenter = m_UnityContainer.Resolve<ICtcTransitMovementEditorHostPresenter>();
                presenter.Open(traderReference);
                newView = presenter.View;
                region.Add(newView, viewName);
            }

            region.Activate(newView);
        }
        private void ShowCtcArrivalValidationResultsEventHandler(ShowCtcArrivalValidationResultsEventArgs showCtcArrivalValidationResultsEventArgs)
        {
            var ctcArrivalViewObject = showCtcArrivalValidationResultsEventArgs.ViewObject;
            
            var regionManager = m_UnityContainer.Resolve<IRegionManager>();
            var region = regionManager.Regions["region://childForms"];

            var viewName = string.Format("view://ctcArrivalValidationResults/{0}", ctcArrivalViewObject.WrappedEntity.TraderReference);

            var oldView = region.GetView(viewName);

            // With no open view and no errors, the user gets the arrival 'no failures' alert and
            // no view is created.
            if (oldView == null && !showCtcArrivalValidationResultsEventArgs.ValidationErrorsDetected)
            {
                m_MessageBoxService.Alert(Resources.ArrivalValidationMessageCaption, Resources.ArrivalValidationNoFailureInstructions, Resources.ArrivalValidationNoFailureMessageText);
                return;
            }

            if (oldView == null)
            {
                var presenter = m_UnityContainer.Resolve<ICtcValidationPresenter>();
                var dialogArgs = new ValidationDialogArgs
                    {
                        Caption = Resources.ArrivalValidationMessageCaption,
                        Description = Resources.CtcDeclarationValidationResultsDialogDescription,
                        Title = Resources.CtcDeclarationValidationResultsDialogTitle
                    };

                presenter.ShowArrivalValidationResults(ctcArrivalViewObject, dialogArgs, showCtcArrivalValidationResultsEventArgs.RuleContext);

                oldView = presenter.View;
                region.Add(oldView, viewName);
            }

            region.Deactivate(oldView);
            region.Activate(oldView);
        }

        /// <summary>
        /// Three commands are given a second string argument, an action identifier passed to the
        /// command factory; the two template commands share one. The guarantee report command gets
        /// none and checks authorisation inside its handler.
        /// </summary>
        private void CreateCommands()
        {
            ActivateMainPageCommand = m_CommandFactory.CreateDelegateCommand<INavigationFolderNode>(ActivateMainPageCommandHandler);
            CreateNewTransitMovementCommand = m_CommandFactory.CreateDelegateCommand<object>(CreateNewTransitMovementCommandHandler, "action://ncts/createTransitMovement");
            CreateDeclarationTemplateCommand = m_CommandFactory.CreateDelegateCommand<object>(CreateDeclarationTemplateCommandHandler, "action://ncts/template/manage");
            CreateArrivalTemplateCommand = m_CommandFactory.CreateDelegateCommand<object>(CreateArrivalTemplateCommandHandler, "action://ncts/template/manage");
            FindCtcCommand = m_CommandFactory.CreateDelegateCommand<object>(FindCtcCommandHandler);
            FindCtcDeclarationTemplateCommand = m_CommandFactory.CreateDelegateCommand<object>(FindCtcDeclarationTemplateCommandHandler);
            FindCtcArrivalTemplateCommand = m_CommandFactory.CreateDelegateCommand<object>(FindCtcArrivalTemplateCommandHandler);
            CreateCtGuaranteeReportCommand = m_CommandFactory.CreateDelegateCommand<object>(CtGuaranteeReportCommandHandler);
        }
        /// <summary>
        /// Returns silently when the user is not authorised to produce the report. Otherwise one
        /// generate view, stored under a constant name, is reused if present or created and added.
        /// </summary>
        private void CtGuaranteeReportCommandHandler(object obj)
        {
            if (!m_AuthorisationService.IsAuthorised("action://ncts/produceCtGuaranteeReport", null)) { return; }

            var regionManager = m_UnityContainer.Resolve<IRegionManager>();
            var region = regionManager.Regions["region://childForms"];

            const string viewName = "CtGuaranteeReportView";

            var view = region.GetView(viewName) as IGenerateCtGuaranteeReportView;

            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<IGenerateCtGuaranteeReportPresenter>();
                presenter.SetupPresenter();

                view = presenter.View;
                region.Add(view, viewName);
            }

            region.Activate(view);
        }
        private void FindCtcArrivalTemplateCommandHandler(object obj)
        {
            DisplayFindArrivalTemplateView("presenter://findArrivalTemplates");
        }
        /// <summary>
        /// The view name is used both as the presenter's Unity registration name and as its key in
        /// the main panel. A new view is added and the method returns without calling Activate;
        /// only an existing view is activated.
        /// </summary>
        private void DisplayFindArrivalTemplateView(string viewName)
        {
            var region = m_RegionManager.Regions["region://mainPanel"];
            var view = region.GetView(viewName) as IQuerySplitViewControl<IFindArrivalTemplatePresenter>;

            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<IFindArrivalTemplatePresenter>(viewName);
                presenter.Initialise();

                region.Add(presenter.View, viewName);
                return;
            }

            region.Activate(view);
        }
        /// <summary>
        /// Opens nothing itself: it publishes CreateNewCtcArrivalTemplateEvent, which BindEvents
        /// routes to NewCdsArrivalTemplateHandler, so the command and the event reach the same
        /// code.
        /// </summary>
        private void CreateArrivalTemplateCommandHandler(object obj)
        {
            m_EventAggregator.GetEvent<CreateNewCtcArrivalTemplateEvent>().Publish(null);
        }
        private void ShowCtcUnloadingRemarksValidationResultsEventHandler(ShowCtcUnloadingRemarksValidationResultsEventArgs showCtcUnloadingRemarksValidationResultsEventArgs)
        {
            var ctcUnloadingRemarksViewObject = showCtcUnloadingRemarksValidationResultsEventArgs.ViewObject;

            var regionManager = m_UnityContainer.Resolve<IRegionManager>();
            var region = regionManager.Regions["region://childForms"];

            var viewName = string.Format("view://ctcUnloadingRemarksValidationResults/{0}", ctcUnloadingRemarksViewObject.WrappedEntity.TraderReference);

            var oldView = region.GetView(viewName);

            if (oldView == null && !showCtcUnloadingRemarksValidationResultsEventArgs.ValidationErrorsDetected)
            {
                m_MessageBoxService.Alert(Resources.UnloadingRemarksValidationMessageCaption, Resources.UnloadingRemarksValidationNoFailureInstructions, Resources.UnloadingRemarksValidationNoFailureMessageText);
                return;
            }

            if (oldView == null)
            {
                var presenter = m_UnityContainer.Resolve<ICtcValidationPresenter>();
                var dialogArgs = new ValidationDialogArgs
                {
                    Caption = Resources.UnloadingRemarksValidationMessageCaption,
                    Description = Resources.CtcDeclarationValidationResultsDialogDescription,
                    Title = Resources.CtcDeclarationValidationResultsDialogTitle
                };

                presenter.ShowUnloadingRemarksValidationResults(ctcUnloadingRemarksViewObject, dialogArgs, showCtcUnloadingRemarksValidationResultsEventArgs.RuleContext);
                oldView = presenter.View;
                region.Add(oldView, viewName);
            }

            // Deactivate then Activate re-runs activation on a results view that may already be
            // active; an existing view keeps its earlier results.
            region.Deactivate(oldView);
            region.Activate(oldView);
        }
        /// <summary>
        /// Shows or activates the declaration template search in the main panel.
        /// </summary>
        private void FindCtcDeclarationTemplateCommandHandler(object obj)
        {
            DisplayFindDeclarationTemplateView("presenter://findDeclarationTemplate");
        }
        /// <summary>
        /// Shows or activates the transit movement search in the main panel.
        /// </summary>
        private void FindCtcCommandHandler(object obj)
        {
            DisplayFindTransitMovementsView("presenter://findTransitMovement");
        }
        /// <summary>
        /// SafeResolve can yield null, and then the command does nothing; otherwise the creation
        /// presenter shows its own dialog.
        /// </summary>
        private void CreateNewTransitMovementCommandHandler(object navigationFolderNode)
        {
            var transitMovementCreationPresenter = m_UnityContainer.SafeResolve<ITransitMovementCreationPresenter>();
            if (transitMovementCreationPresenter != null) { transitMovementCreationPresenter.ShowDialog(); }
        }
        /// <summary>
        /// Publishes CreateNewCtcDeclarationTemplateEvent, which BindEvents routes to
        /// NewCdsDeclarationTemplateHandler.
        /// </summary>
        private void CreateDeclarationTemplateCommandHandler(object obj)
        {
            m_EventAggregator.GetEvent<CreateNewCtcDeclarationTemplateEvent>().Publish(null);
        }
        /// <summary>
        /// Before a new declaration editor is created, the user picks a template in a lookup
        /// dialog. If DoLookup returns anything other than a DeclarationTemplateLookupResult, null
        /// included, no editor opens. When UseTemplate is false, Create receives a null template
        /// name.
        /// </summary>
        private void CreateNewCtcDeclarationEventHandler(CreateNewCtcDeclarationEventArgs args)
        {
            // Keyed by trader reference alone, so a second request for the same movement
            // reactivates the editor already created and does not prompt for a template again.
            var viewName = "view://ctc/declarationEditorView/" + args.CtcMovement.TraderReference;

            var region = m_RegionManager.Regions["region://childForms"];

            var newView = region.GetView(viewName);
            if (newView == null)
            {
                // The lookup presenter is resolved by registration name and cast to
                // ILookupContentPresenter to reach Initialize and DoLookup; Initialize runs before
                // DoLookup.
                var templateLookup = (ILookupContentPresenter)m_UnityContainer.Resolve<ISequoiaEntityDefaultLookupPresenter>("presenter://declarationTemplateLookupPresenter");
                
                templateLookup.Initialize();
                
                var lookupResult = templateLookup.DoLookup() as DeclarationTemplateLookupResult;
                
                if (lookupResult == null) { return; }

                var templateName = lookupResult.UseTemplate ? lookupResult.TemplateName : null;

                var presenter = m_UnityContainer.Resolve<ICtcDeclarationEditorHostPresenter>();

                presenter.Create(args.CtcMovement, templateName);
                newView = presenter.View;
                region.Add(newView, viewName);
            }

            region.Activate(newView);
        }
        /// <summary>
        /// Same flow as the declaration case: an arrival template lookup, an early return when the
        /// result is not an ArrivalTemplateLookupResult, then Create with a template name or null.
        /// </summary>
        private void CreateNewCtcArrivalHandler(CreateNewCtcArrivalEventArgs args)
        {
            // This key uses the trader reference, while OpenCtcArrivalEventHandler uses the
            // movement reference number under the same prefix, so the two match only when those
            // values are equal.
            var viewName = "view://ctc/arrivalEditorView/" + args.CtcMovement.TraderReference;

            var region = m_RegionManager.Regions["region://childForms"];

            var newView = region.GetView(viewName);
            if (newView == null)
            {
                var templateLookup = (ILookupContentPresenter)m_UnityContainer.Resolve<ISequoiaEntityDefaultLookupPresenter>("presenter://arrivalTemplateLookupPresenter");

                templateLookup.Initialize();

                var lookupResult = templateLookup.DoLookup() as ArrivalTemplateLookupResult;

                if (lookupResult == null) { return; }

                var templateName = lookupResult.UseTemplate ? lookupResult.TemplateName : null;
                
                var presenter = m_UnityContainer.Resolve<ICtcArrivalEditorHostPresenter>();

                presenter.Create(args.CtcMovement, templateName);
                newView = presenter.View;
                region.Add(newView, viewName);
            }

            region.Activate(newView);
        }
        /// <summary>
        /// Opens an existing arrival editor by movement reference number, loading it through the
        /// presenter only when no view has that name.
        /// </summary>
        private void OpenCtcArrivalEventHandler(OpenCtcArrivalEventArgs args)
        {
            var viewName = "view://ctc/arrivalEditorView/" + args.CtcMovement.MovementReferenceNumber;

            var region = m_RegionManager.Regions["region://childForms"];

            var newView = region.GetView(viewName);
            if (newView == null)
            {
                var presenter = m_UnityContainer.Resolve<ICtcArrivalEditorHostPresenter>();
                presenter.Open(args.CtcMovement.TraderReference, args.CtcMovement.MovementReferenceNumber);
                newView = presenter.View;
                region.Add(newView, viewName);
            }

            region.Activate(newView);
        }
        /// <summary>
        /// A null node or a node with any other ViewUri does nothing; the three URIs are the same
        /// names the Find handlers use as view keys, so each runs exactly one command.
        /// </summary>
        private void ActivateMainPageCommandHandler(INavigationFolderNode targetNode)
        {
            if (targetNode == null) return;
            if (targetNode.ViewUri == "presenter://findTransitMovement") FindCtcCommand.Execute(null);
            if (targetNode.ViewUri == "presenter://findDeclarationTemplate") FindCtcDeclarationTemplateCommand.Execute(null);
            if (targetNode.ViewUri == "presenter://findArrivalTemplates") FindCtcArrivalTemplateCommand.Execute(null);
        }
        /// <summary>
        /// Same pattern as DisplayFindArrivalTemplateView: a new search view is added without an
        /// Activate call, and an existing one is activated.
        /// </summary>
        private void DisplayFindTransitMovementsView(string viewName)
        {
            var region = m_RegionManager.Regions["region://mainPanel"];
            var view = region.GetView(viewName) as IQuerySplitViewControl<IFindTransitMovementPresenter>;

            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<IFindTransitMovementPresenter>(viewName);
                presenter.Initialise();
                region.Add(presenter.View, viewName);
                return;
            }
            
            region.Activate(view);
        }
        /// <summary>
        /// Same pattern for the declaration template search: the name is both the registration name
        /// and the main panel key.
        /// </summary>
        private void DisplayFindDeclarationTemplateView(string viewName)
        {
            var region = m_RegionManager.Regions["region://mainPanel"];
            var view = region.GetView(viewName) as IQuerySplitViewControl<IFindDeclarationTemplatePresenter>;

            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<IFindDeclarationTemplatePresenter>(viewName);
                presenter.Initialise();
                region.Add(presenter.View, viewName);
                return;
            }
            
            region.Activate(view);
        }
        /// <summary>
        /// A deleted unloading remarks record is identified by movement and trader references; a
        /// null payload publishes nothing.
        /// </summary>
        private void CtcUnloadingRemarksDeletedEventHandler(object sender, MessageReceivedEventArgs e)
        {
            var UnloadingRemarksDeletedPayload = m_XmlSerialization.DeserializeFromXml<CtcUnloadingRemarksDeletedPayload>(e.Content.ToString());
            if (UnloadingRemarksDeletedPayload != null)
            {
                var eventArgs = new CtcUnloadingRemarksDeletedEventArgs
                {
                    MovementReferenceNumber = UnloadingRemarksDeletedPayload.MovementReferenceNumber,
                    TraderReference = UnloadingRemarksDeletedPayload.TraderReference
                };

                m_EventAggregator.GetEvent<CtcUnloadingRemarksDeletedEvent>().Publish(eventArgs);
            }
        }

        #region IDisposable members

        /// <summary>
        /// Disposes the container given at construction, then unsubscribes through Dispose(true)
        /// and suppresses finalisation.
        /// </summary>
        public void Dispose()
        {
            m_UnityContainer?.Dispose();

            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Marks the object disposed before unsubscribing, so a repeated call returns at the first
        /// check; the disposing argument is not read.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed) { return; }
            m_Disposed = true;

            UnsubscribeFromEvents();
        }

        /// <summary>
        /// Removes the listed aggregator handlers, then releases each stored server token that is
        /// not null; a token is null when BindEvents never assigned it. The null-conditional calls
        /// skip unsubscribing when there is no subscription service.
        /// </summary>
        private void UnsubscribeFromEvents()
        {
            if (m_EventAggregator == null) { return; }

            m_EventAggregator.GetEvent<OpenCtcMovementEvent>().Unsubscribe(OpenCtcMovementEventHandler);
            m_EventAggregator.GetEvent<CreateNewCtcDeclarationEvent>().Unsubscribe(CreateNewCtcDeclarationEventHandler);
            m_EventAggregator.GetEvent<ShowCtcDeclarationValidationResultsEvent>().Unsubscribe(ShowCtcDeclarationValidationResultsEventHandler);
            m_EventAggregator.GetEvent<ShowCtcDeclarationValidationResultsEvent>().Unsubscribe(ShowCtcDeclarationValidationResultsEventHandler);
            m_EventAggregator.GetEvent<CreateCtcUnloadingRemarksEvent>().Unsubscribe(CreateCtcUnloadingRemarksHandler);

            if (m_CtcDeclarationSavedServiceToken != null)
            {
                m_SubscriptionService?.Unsubscribe(m_CtcDeclarationSavedServiceToken);
            }
            if (m_CtcNotificationEventSubscriptionToken != null)
            {
                m_SubscriptionService?.Unsubscribe(m_CtcNotificationEventSubscriptionToken);
            }
            if (m_CtcDeclarationStatusUpdatedSubscriptionToken != null)
            {
                m_SubscriptionService?.Unsubscribe(m_CtcDeclarationStatusUpdatedSubscriptionToken);
            }
            if (m_CtcDeclarationDeletedServiceToken != null)
            {
                m_SubscriptionService?.Unsubscribe(m_CtcDeclarationDeletedServiceToken);
            }
            if (m_CtcValidationCacheExpiredSubscriptionServiceToken != null)
            {
                m_SubscriptionService?.Unsubscribe(m_CtcValidationCacheExpiredSubscriptionServiceToken);
            }
            if (m_CtcDeclarationReportGeneratedSubscriptionToken != null)
            {
                m_SubscriptionService?.Unsubscribe(m_CtcDeclarationReportGeneratedSubscriptionToken);
            }
            if (m_CtcArrivalStatusUpdatedSubscriptionToken != null)
            {
                m_SubscriptionService?.Unsubscribe(m_CtcArrivalStatusUpdatedSubscriptionToken);
            }
            if (m_CtcArrivalSavedServiceToken != null)
            {
                m_SubscriptionService?.Unsubscribe(m_CtcArrivalSavedServiceToken);
            }
            if (m_CtcArrivalDeletedServiceToken != null)
            {
                m_SubscriptionService?.Unsubscribe(m_CtcArrivalDeletedServiceToken);
            }
            if (m_CtcUnloadingRemarksSavedServiceToken != null)
            {
                m_SubscriptionService?.Unsubscribe(m_CtcUnloadingRemarksSavedServiceToken);
            }
            if (m_CtcUnloadingRemarksStatusUpdateServiceToken != null)
            {
                m_SubscriptionService?.Unsubscribe(m_CtcUnloadingRemarksStatusUpdateServiceToken);
            }
            if (m_CtcUnloadingRemarksDeletedServiceToken != null)
            {
                m_SubscriptionService?.Unsubscribe(m_CtcUnloadingRemarksDeletedServiceToken);
            }
            if (m_CtcMovementStatusUpdateEventServiceToken != null)
            {
                m_SubscriptionService?.Unsubscribe(m_CtcMovementStatusUpdateEventServiceToken);
            }
        } 

        #endregion
    }
}
