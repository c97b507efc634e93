/*
 * Routes the customs declaration module's requests. Requests arrive as event aggregator events or
 * as messages from the subscription service. Each one becomes a dialog, a view in a region, a
 * service call, or a re-published event. The constructor stores the injected services, builds the
 * menu commands and then subscribes its handlers, so events are handled from the moment the
 * controller exists. Most open handlers name their view after a reference or identifier, so a
 * repeated request reactivates the existing view. Service clients are created lazily and cached,
 * and Dispose removes a set of the subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.CDS.ArriveDeclaration;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineExportDeclaration.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineImportDeclaration.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.DeclarationReportsDialog;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.OfflineExportMessageLogViewerEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.DeclarationStateEditor.DeclarationStateHostControl;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.DeclarationErrorEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.FinalSupplementaryDeclarationReport;
using CYRETIX.Sequoia.Client.Customs.CDS.FindOleDeclaration;
using CYRETIX.Sequoia.Client.Customs.CDS.FsdCalculation;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.DeclarationReportsDialog;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.FindSafetyAndSecurityDeclaration;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Validation;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal;
using CYRETIX.Sequoia.Client.Ics;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Client.Interface.Errors;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.DeclarationReplicator;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;



namespace CYRETIX.Sequoia.Client.Customs.CDS
{
    /// <summary>
    /// The controller holds no view state of its own. The region manager tracks what is open, under
    /// the view names each handler builds. The fields hold only injected services, lazily created
    /// service clients and the subscription tokens that are handed back when unsubscribing.
    /// </summary>
    internal class CdsModuleController : IDisposable
    {
        #region Fields

        /// <summary>
        /// Resolves a new presenter for almost every view or dialog. A few handlers also resolve
        /// services through it instead of using the injected fields. Dispose disposes it.
        /// </summary>
        private readonly IUnityContainer m_Container;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IRegionManager m_RegionManager;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICdsDeclarationReplicator m_CdsDeclarationReplicator;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly ISubscriptionService m_SubscriptionService;
        /// <summary>
        /// Set by the first Dispose(bool) call, so the unsubscription work runs only once however
        /// often Dispose is called.
        /// </summary>
        private bool m_Disposed;
        /// <summary>
        /// Created in BindEvents and kept so UnsubscribeEventAggregatorEvents can pass the same
        /// token instance back to the subscription service.
        /// </summary>
        private SubscriptionServiceToken m_ReportGeneratedSubscriptionServiceToken;
        private SubscriptionServiceToken m_SavetyAndSecurityReportGeneratedSubscriptionServiceToken;
        private SubscriptionServiceToken m_CdsTaxNotificationReceivedServiceToken;
        private SubscriptionServiceToken m_CdsDeclarationValidationCacheExpiredSubscriptionServiceToken;
        private SubscriptionServiceToken m_SafetyAndSecurityDeclarationValidationCacheExpiredSubscriptionServiceToken;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IConfigurableCheckBoxMessageBoxService m_ConfigurableCheckBoxMessageBoxService;
        /// <summary>
        /// Backing field for the CdsDeclarationServiceClient property. It stays null until that
        /// property is first read.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private SubscriptionServiceToken m_CdsUploadDocumentModifiedEventServiceToken;
        /// <summary>
        /// Backing field for the warehousing client property. In the shown code only the
        /// declaration deletion handler reads that property.
        /// </summary>
        private ICustomsWarehousingServiceClient m_CustomsWarehousingServiceClient;
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        private readonly IValidationDialogService m_ValidationDialogService;

        #endregion

        #region Constructor

        /// <summary>
        /// The command factory is used only during construction and is not stored. The assignments
        /// must stay above CreateCommands and BindEvents. BindEvents reads m_EventAggregator and
        /// m_SubscriptionService, and the handlers it registers read the other fields.
        /// </summary>
        public CdsModuleController(IUnityContainer container,
                                   IDelegateCommandFactory delegateCommandFactory,
                                   IMessageBoxService messageBoxService,
                                   IEventAggregator eventAggregator,
                                   IRegionManager regionManager,
                                   IModalDialogService modalDialogService,
                                   IDomainEntitiesProvider domainEntitiesProvider,
                                   ICdsDeclarationReplicator cdsDeclarationReplicator,
                                   ISubscriptionService subscriptionService,
                                   IXmlSerialization xmlSerialization,
                                   IServiceClientFactory serviceClientFactory,
                                   IConfigurableCheckBoxMessageBoxService configurableCheckBoxMessageBoxService,
                                   ISequoiaEntityLookupService sequoiaEntityLookupService,
                                   IValidationDialogService validationDialogService)
        {
            m_Container = container;
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            m_RegionManager = regionManager;
            

            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_CdsDeclarationReplicator = cdsDeclarationReplicator;
            m_SubscriptionService = subscriptionService;
            m_XmlSerialization = xmlSerialization;
            m_ServiceClientFactory = serviceClientFactory;
            m_ConfigurableCheckBoxMessageBoxService = configurableCheckBoxMessageBoxService;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
            m_ValidationDialogService = validationDialogService;
            m_ModalDialogService = modalDialogService;

            CreateCommands(delegateCommandFactory);

            // From this call on, events published on the aggregator and messages on the subscribed
            // tokens reach the handlers below.
            BindEvents();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Static and shared by every instance. The declaring type is taken by reflection from the
        /// method running this initializer, so log entries are attributed to CdsModuleController.
        /// </summary>
        internal static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Assigned once in CreateCommands during construction. The public setters are not used by
        /// the shown code.
        /// </summary>
        public ICommand ShowGoodsLocationListCommand { get; set; }

        public ICommand ShowDeclarationTemplatesListCommand { get; set; }
 
        public ICommand CreateNewTestCustomsDeclarationCommand { get; set; }

        public ICommand FindSafetyAndSecurityDeclarationCommand { get; set; }

        public ICommand FindCdsOleDeclarationCommand { get; set; }

        /// <summary>
        /// The first read asks the factory for a client and caches it, and later reads reuse it for
        /// the controller's lifetime. The template-delete and goods-location-delete handlers do not
        /// use this property and obtain their own client instead.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
        }

        /// <summary>
        /// Same lazy create-and-cache pattern as CdsDeclarationServiceClient, for the customs
        /// warehousing client.
        /// </summary>
        private ICustomsWarehousingServiceClient CustomsWarehousingServiceClientServiceClient
        {
            get { return m_CustomsWarehousingServiceClient ?? (m_CustomsWarehousingServiceClient = m_ServiceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>()); }
        }

        #endregion


        #region Queries

        #endregion

        #region Commands

        /// <summary>
        /// Every handler bound here takes an object parameter that it ignores. Only the goods
        /// location command is created with an extra command URI argument.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            ShowGoodsLocationListCommand = delegateCommandFactory.CreateDelegateCommand<object>(ShowGoodsLocationListCommandHandler, "command://openCdsGoodsLocationList");
            ShowDeclarationTemplatesListCommand = delegateCommandFactory.CreateDelegateCommand<object>(ShowFullTemplatesListCommandHandler);
            CreateNewTestCustomsDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(CreateNewTestCustomsDeclarationCommandHandler);
            FindSafetyAndSecurityDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(FindSafetyAndSecurityDeclarationCommandHandler);
            FindCdsOleDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(FindCdsOleDeclarationCommandHandler);
        }

        /// <summary>
        /// Shares DisplayCdsOleDeclarationFindView with the event path. Here the view URI comes
        /// from resources rather than from a payload.
        /// </summary>
        private void FindCdsOleDeclarationCommandHandler(object obj)
        {
            DisplayCdsOleDeclarationFindView(Resources.FindCdsOleDeclarationViewUri);
        }

        /// <summary>
        /// Same pattern as the offline export find command, but for the safety and security find
        /// view.
        /// </summary>
        private void FindSafetyAndSecurityDeclarationCommandHandler(object obj)
        {
            DisplaySafetyAndSecurityDeclarationFindView(Resources.FindSafetyAndSecurityDeclarationViewUri);
        }
       
        /// <summary>
        /// Each invocation resolves a new creation presenter, sets it up and shows it as a dialog.
        /// No region or view name is involved.
        /// </summary>
        private void CreateNewTestCustomsDeclarationCommandHandler(object obj)
        {
            var presenter = m_Container.Resolve<ICdsDeclarationTraderDressRehearsalCreationHostPresenter>();
            presenter.SetupPresenter();
            presenter.ShowDialog();
        }
        
        private void ShowFullTemplatesListCommandHandler(object obj)
        {

            IRegion mainRegion = m_RegionManager.Regions["region://childForms"];
            const string uriName = "presenter://CdsFullTemplates";
            // Reads the region from the manager again by the same key, so this is the same region
            // object as mainRegion.
            object view = m_RegionManager.Regions["region://childForms"].GetView(uriName);
            if(view == null)
            {
                IStaticDataListPresenter<ICdsDeclarationTemplate> cdsFullTemplatesListPresenter = m_Container.Resolve<IStaticDataListPresenter<ICdsDeclarationTemplate>>();
                cdsFullTemplatesListPresenter.LoadStaticDataList();
                view = cdsFullTemplatesListPresenter.View;
                mainRegion.Add(view, uriName);
            }
            mainRegion.Activate(view);
        }
        /// <summary>
        /// Unlike the templates list, no view name is given and no lookup is made. Each invocation
        /// loads a new list presenter and adds another view, which is not explicitly activated
        /// here.
        /// </summary>
        private void ShowGoodsLocationListCommandHandler(object obj)
        {
            var presenter = m_Container.Resolve<IStaticDataListPresenter<ICdsGoodsLocation>>();
            presenter.LoadStaticDataList();
           
           

            IRegion mainRegion = m_RegionManager.Regions["region://childForms"];
            
            mainRegion.Add(presenter.View);
        }
        #endregion

        #region Commands Handlers

        /// <summary>
        /// Uses two subscription mechanisms. Event aggregator events carry typed payloads raised
        /// within the client. SubscriptionServiceTokens carry MessageReceivedEventArgs whose
        /// Content each handler reads in its own form: XML text, a plain string, or a byte array.
        /// </summary>
        private void BindEvents()
        {
            m_EventAggregator.GetEvent<NewCdsDeclarationEvent>().Subscribe(NewCdsDeclarationEventHandler);
            m_EventAggregator.GetEvent<OpenCdsDeclarationEvent>().Subscribe(OpenCdsDeclarationEventHandler);
            m_EventAggregator.GetEvent<ShowCdsDeclarationDataElementsEvent>().Subscribe(ShowCdsDeclarationDataElementsEventHandler);
            m_EventAggregator.GetEvent<ShowCrmAlertsEvent>().Subscribe(ShowCrmAlertsEventHandler);
            m_EventAggregator.GetEvent<DeleteCdsDeclarationEvent>().Subscribe(DeleteCdsDeclarationEventHandler);
            m_EventAggregator.GetEvent<ShowAncillaryChargesExplanationEvent>().Subscribe(ShowAncillaryChargesExplanationHandler);
            m_EventAggregator.GetEvent<ShowDeclarationReportsDialogEvent>().Subscribe(ShowDeclarationReportsHandler);
            m_EventAggregator.GetEvent<Infrastructure.Events.ShowRevenueDetailsEvent>().Subscribe(ShowDeclarationRevenueHandler);
            
            m_EventAggregator.GetEvent<DeleteCdsGoodsLocationEvent>().Subscribe(DeleteGoodsLocationHandler);
            m_EventAggregator.GetEvent<Infrastructure.Events.CopyCdsDeclarationEvent>().Subscribe(CopyCdsDeclarationEventHandler);
            m_EventAggregator.GetEvent<ShowDeclarationStateEvent>().Subscribe(ShowDeclarationStateEventHandler);
            m_EventAggregator.GetEvent<ShowDeclarationMessagesEvent>().Subscribe(ShowDeclarationMessagesEventHandler);
            m_EventAggregator.GetEvent<ShowOfflineExportDeclarationMessagesEvent>().Subscribe(ShowOfflineExportDeclarationMessagesEventHandler);
            m_EventAggregator.GetEvent<ShowCdsDeclarationErrorsEvent>().Subscribe(ShowCdsDeclarationErrorsEventHandler);

            m_EventAggregator.GetEvent<CreateCdsDeclarationTemplateEvent>().Subscribe(NewCdsDeclarationTemplateHandler);
            m_EventAggregator.GetEvent<DeleteCdsDeclarationTemplateEvent>().Subscribe(DeleteCdsDeclarationTemplateEventHandler);
            m_EventAggregator.GetEvent<OpenCdsDeclarationTemplateEvent>().Subscribe(OpenCdsDeclarationTemplateEventHandler);

            m_EventAggregator.GetEvent<NewCdsDeclarationTraderDressRehearsalEvent>().Subscribe(NewCdsDeclarationTraderDressRehearsalEvenHandler);

            m_EventAggregator.GetEvent<CopyCdsDeclarationToTemplateEvent>().Subscribe(CopyCdsDeclarationToTemplateEventHandler);

            m_EventAggregator.GetEvent<NewCdsOliDeclarationEvent>().Subscribe(NewCdsOliDeclarationEventHandler);
            m_EventAggregator.GetEvent<OpenCdsOfflineImportDeclarationEvent>().Subscribe(OpenCdsOliDeclarationEventHandler);
            m_EventAggregator.GetEvent<DeleteCdsOfflineImportDeclarationEvent>().Subscribe(DeleteCdsOfflineImportDeclarationEventHandler);
            m_EventAggregator.GetEvent<ShowCdsDeclarationDocumentsUploadEvent>().Subscribe(ShowCdsDeclarationDocumentsUploadEventHandler);

            m_EventAggregator.GetEvent<ShowCdsFsdCalculationEditorEvent>().Subscribe(ShowCdsFsdCalculationEditorEventHandler);
            m_EventAggregator.GetEvent<ShowFsdDeclarationReportEvent>().Subscribe(ShowFsdDeclarationReportHandler);

            m_EventAggregator.GetEvent<NewCdsOleDeclarationEvent>().Subscribe(NewCdsOleDeclarationEventHandler);
            m_EventAggregator.GetEvent<DeleteCdsOfflineExportDeclarationEvent>().Subscribe(DeleteCdsOfflineExportDeclarationEventHandler);
            m_EventAggregator.GetEvent<OpenCdsOfflineExportDeclarationEvent>().Subscribe(OpenCdsOfflineExportDeclarationEventHandler);

            m_EventAggregator.GetEvent<ShowCdsDeclarationValidationResultsEvent>().Subscribe(ShowCdsDeclarationValidationResultsEventHandler);
            
            // The string given to the token names the message stream. The token is stored in a
            // field so the identical instance can later be passed to Unsubscribe.
            m_CdsTaxNotificationReceivedServiceToken = new SubscriptionServiceToken("cdsTaxNotificationReceived");
            m_SubscriptionService.Subscribe(m_CdsTaxNotificationReceivedServiceToken, CdsTaxNotificationReceivedEventHandler);

            m_ReportGeneratedSubscriptionServiceToken = new SubscriptionServiceToken("cdsDeclarationReportGenerated");
            m_SubscriptionService.Subscribe(m_ReportGeneratedSubscriptionServiceToken, ReportGeneratedHandler);

            m_SavetyAndSecurityReportGeneratedSubscriptionServiceToken = new SubscriptionServiceToken("SafetyAndSecurityDeclarationReportGenerated");
            m_SubscriptionService.Subscribe(m_SavetyAndSecurityReportGeneratedSubscriptionServiceToken, SafetyAndSecurityDeclarationReportGeneratedHandler);

            m_CdsDeclarationValidationCacheExpiredSubscriptionServiceToken = new SubscriptionServiceToken("CdsDeclarationValidationCacheExpiredEvent");
            m_SubscriptionService.Subscribe(m_CdsDeclarationValidationCacheExpiredSubscriptionServiceToken, CdsDeclarationValidationCacheExpiredHandler);

            m_CdsUploadDocumentModifiedEventServiceToken = new SubscriptionServiceToken("cdsUploadDocumentModifiedEvent");
            m_SubscriptionService.Subscribe(m_CdsUploadDocumentModifiedEventServiceToken, CdsUploadDocumentModifiedHandler);

            // The remaining aggregator subscriptions follow the same pattern as above: one handler
            // method per event type, with the payload type fixed by the event.
            m_EventAggregator.GetEvent<OpenPrePopulatedCdsDeclarationEvent>().Subscribe(OpenPrePopulatedCdsDeclarationEventHandler);

            m_EventAggregator.GetEvent<ShowArriveNonInventoryLinkedDeclarationEvent>().Subscribe(ShowArriveNonInventoryLinkedDeclarationEventHandler);

            m_EventAggregator.GetEvent<CreateSafetyAndSecurityDeclarationEvent>().Subscribe(CreateSafetyAndSecurityDeclarationHandler);

            m_EventAggregator.GetEvent<OpenCdsOfflineExportDeclarationDataEvent>().Subscribe(OpenCdsOfflineExportDeclarationDataEventHandler);
            m_EventAggregator.GetEvent<CreateCdsOfflineExportDeclarationDataEvent>().Subscribe(CreateCdsOfflineExportDeclarationDataEventHandler);

            m_EventAggregator.GetEvent<OpenSafetyAndSecurityDeclarationEvent>().Subscribe(OpenSafetyAndSecurityDeclarationEventHandler);

            m_EventAggregator.GetEvent<DeleteSafetyAndSecurityDeclarationEvent>().Subscribe(DeleteSafetyAndSecurityDeclarationEventHandler);
            m_EventAggregator.GetEvent<DeleteCdsOfflineExportDeclarationDataEvent>().Subscribe(DeleteCdsOfflineExportDeclarationDataHandler);
            m_EventAggregator.GetEvent<ShowSafetyAndSecurityDeclarationFindViewEvent>().Subscribe(ShowSafetyAndSecurityDeclarationFindViewEventHandler);

            m_EventAggregator.GetEvent<ShowSafetyAndSecurityErrorsEvent>().Subscribe(ShowSafetyAndSecurityErrorsEventHandler);

            // Like the CDS cache-expiry token above, this one's handler republishes the message on
            // the shell's thread.
            m_SafetyAndSecurityDeclarationValidationCacheExpiredSubscriptionServiceToken = new SubscriptionServiceToken("SafetyAndSecurityDeclarationValidationCacheExpiredEvent");
            m_SubscriptionService.Subscribe(m_SafetyAndSecurityDeclarationValidationCacheExpiredSubscriptionServiceToken, SafetyAndSecurityDeclarationValidationCacheExpiredEventHandler);

            m_EventAggregator.GetEvent<ShowSafetyAndSecurityDeclarationValidationResultsEvent>().Subscribe(ShowSafetyAndSecurityDeclarationValidationResultsEventHandler);

            m_EventAggregator.GetEvent<ShowCdsOleDeclarationFindViewEvent>().Subscribe(ShowCdsOleDeclarationFindViewEventHandler);

            // The event type is fully qualified to select the safety and security version of
            // ShowSafetyAndSecurityDeclarationReportDialogEvent.
            m_EventAggregator.GetEvent<CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Events.ShowSafetyAndSecurityDeclarationReportDialogEvent>().Subscribe(ShowSafetyAndSecurityDeclarationReportDialogEventHandler);
        }

        /// <summary>
        /// Deletes the CDS declaration associated with an offline export, identified by both the
        /// declaration identifier and the MRN. There is no confirmation prompt in this handler. A
        /// state fault shows an informational alert. Any other exception is logged and shown as an
        /// error alert.
        /// </summary>
        private void DeleteCdsOfflineExportDeclarationDataHandler(DeleteCdsOfflineExportDeclarationDataEventPayload eventPayload)
        {
            // The null-conditional makes a null payload take the same early return as a missing
            // identifier or an empty MRN. For example, a payload with an identifier but
            // MovementReferenceNumber "" is only logged.
            if (eventPayload?.DeclarationIdentifier == null || string.IsNullOrEmpty(eventPayload.MovementReferenceNumber))
            {
                Logger.Debug(x => x.Message("DeleteCdsOfflineExportDeclarationDataEventPayload is missing details to identify offline export associated declaration to delete. Nothing to do."));
                return;
            }

            try
            {
                Logger.Debug(x => x.Message("Invoking CdsDeclarationServiceClient to DeleteCdsDeclaration matching CDS offline export associated declaration Movement Reference Number : [{0}]", eventPayload.MovementReferenceNumber));

                // The second argument is passed as null; the declaration is located by the
                // identifier and the MRN.
                CdsDeclarationServiceClient.DeleteCdsDeclaration(eventPayload.DeclarationIdentifier, null, eventPayload.MovementReferenceNumber);

                // Published only after the service call returned without throwing, so listeners
                // never hear of a deletion the service refused.
                m_EventAggregator.GetEvent<CdsDeclarationDeletedEvent>().Publish(eventPayload.DeclarationIdentifier);
            }
            catch (FaultException<CdsDeclarationStateDoesNotAllowDeletionFault>)
            {
                m_MessageBoxService.Alert(Resources.CdsDeclarationStateDoesNotAllowDeletionCaption,
                                          Resources.CdsOfflineExportAssociatedDeclarationDoesNotAllowDeletionMessage,
                                          Resources.CdsOfflineExportAssociatedDeclarationDoesNotAllowDeletionExplanation,
                                          true);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to delete offline export associated declaration").Exception(ex));
                m_MessageBoxService.Alert(Resources.CdsDeclarationStateDoesNotAllowDeletionCaption,
                                                    Resources.CdsOfflineExportAssociatedDeclarationUnableToDeletionMessage,
                                                    Resources.CdsOfflineExportAssociatedDeclarationDoesUnableToDeletionDetails,
                                                    DialogIcon.Error);
            }
        }

        private void OpenCdsOfflineExportDeclarationDataEventHandler(OpenCdsOfflineExportDeclarationDataEventPayload openCdsOfflineExportDeclarationDataEventPayload)
        {
            if (string.IsNullOrEmpty(openCdsOfflineExportDeclarationDataEventPayload.MovementReferenceNumber))
            {
                return;
            }

            var viewName = ("view://cds/offlineExportDeclarationDataEditor" + openCdsOfflineExportDeclarationDataEventPayload.MovementReferenceNumber);
            var region = m_RegionManager.Regions["region://childForms"];
            var view = region.GetView(viewName);
            if (view == null)
            {
                var cdsOfflineExportDeclarationPresenter = m_Container.Resolve<ICdsOfflineExportDeclarationDataEditorHostPresenter>();
                // Open runs with the MRN before the view is added under viewName. A later open or
                // create for the same MRN finds this view and only activates it.
                cdsOfflineExportDeclarationPresenter.Open(openCdsOfflineExportDeclarationDataEventPayload.MovementReferenceNumber);
                region.Add(cdsOfflineExportDeclarationPresenter.View, viewName);
                view = cdsOfflineExportDeclarationPresenter.View;
            }
            region.Activate(view);
        }

        /// <summary>
        /// Uses the same view name as the open handler. A create request for an MRN whose editor is
        /// already open just activates that editor and does not call Create again. A later open
        /// request also finds the editor made here.
        /// </summary>
        private void CreateCdsOfflineExportDeclarationDataEventHandler(CreateCdsOfflineExportDeclarationDataEventPayload createCdsOfflineExportDeclarationDataEventPayload)
        {
            if (string.IsNullOrEmpty(createCdsOfflineExportDeclarationDataEventPayload.MovementReferenceNumber))
            {
                return;
            }

            var viewName = ("view://cds/offlineExportDeclarationDataEditor" + createCdsOfflineExportDeclarationDataEventPayload.MovementReferenceNumber);
            var region = m_RegionManager.Regions["region://childForms"];
            var view = region.GetView(viewName);
            if (view == null)
            {
                var cdsOfflineExportDeclarationPresenter = m_Container.Resolve<ICdsOfflineExportDeclarationDataEditorHostPresenter>();
                cdsOfflineExportDeclarationPresenter.Create(createCdsOfflineExportDeclarationDataEventPayload.MovementReferenceNumber);

                region.Add(cdsOfflineExportDeclarationPresenter.View, viewName);
                view = cdsOfflineExportDeclarationPresenter.View;
            }
            region.Activate(view);
        }

        /// <summary>
        /// Resolves a fresh reports presenter, fills its setup arguments from the payload's LRN,
        /// identifier and trader reference, and shows the view modally. If the resolve returns
        /// null, the failure is logged and nothing is shown.
        /// </summary>
        private void ShowSafetyAndSecurityDeclarationReportDialogEventHandler(ShowSafetyAndSecurityDeclarationReportDialogEventPayload payload)
        {
            var presenter = m_Container.Resolve<ISafetyAndSecurityDeclarationReportsDialogPresenter>();
            if (presenter == null)
            {
                Logger.Error("Unable to resolve ENS Declaration Reports Presenter");
                return;
            }

            presenter.SetPresenter(new SafetyAndSecurityReportPresenterSetupArgs
                                            {
                                                LocalReferenceNumber = payload.LocalReferenceNumber,
                                                SafetyAndSecurityDeclarationIdentifier = payload.SafetyAndSecurityIdentifier,
                                                TraderReference = payload.TraderReference
                                            });

            m_ModalDialogService.ShowDialog(presenter.View);
        }
        /// <summary>
        /// Subscription-service callback. The string form of Content is deserialized as
        /// ReportInformation XML, and a null result ends the handler silently. Otherwise the Id is
        /// wrapped in an entity identifier typed for ISafetyAndSecurityDeclaration and published
        /// directly. Unlike the cache-expiry handlers, nothing is marshalled onto the shell's
        /// thread.
        /// </summary>
        private void SafetyAndSecurityDeclarationReportGeneratedHandler(object sender, MessageReceivedEventArgs e)
        {
            var info = m_XmlSerialization.DeserializeFromXml<ReportInformation>(e.Content.ToString());

            if (info == null)
            {
                return;
            }
            var identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ISafetyAndSecurityDeclaration>(info.Id);
            Logger.Debug(x => x.Message("About to publish SafetyAndSecurityDeclarationReportGeneratedEvent for declaration with ID:[{0}]", identifier.Id));
            m_EventAggregator.GetEvent<SafetyAndSecurityDeclarationReportGeneratedEvent>().Publish(identifier);

        }

        /// <summary>
        /// Shows validation results per LRN, under the resource prefix plus the LRN. If no view
        /// exists and no errors were found, the handler alerts and adds nothing. If no view exists
        /// and errors were found, a new presenter builds the view. An existing view is reactivated
        /// whatever ValidationErrorsDetected says.
        /// </summary>
        private void ShowSafetyAndSecurityDeclarationValidationResultsEventHandler(ShowSafetyAndSecurityDeclarationValidationResultsEventArgs showSafetyAndSecurityDeclarationValidationResults)
        {
            SafetyAndSecurityDeclarationViewObject viewObject = showSafetyAndSecurityDeclarationValidationResults.ViewObject;
            IRegion mainRegion = m_Container.Resolve<IRegionManager>().Regions["region://childForms"];
            var uriName = Resources.SafetyAndSecurityDeclarationValidationResultsView + viewObject.LocalReferenceNumber;
            var view = mainRegion.GetView(uriName);

            // This check runs only when no results view exists yet. A clean result therefore never
            // closes or replaces a results view that is already open.
            if (view == null && !showSafetyAndSecurityDeclarationValidationResults.ValidationErrorsDetected)
            {
                m_MessageBoxService.Alert(Resources.SafetyAndSecurityDeclarationValidationRuleCaption,
                                          Resources.SafetyAndSecurityDeclarationValidationRuleMessage,
                                          Resources.SafetyAndSecurityDeclarationValidationRuleExplanation);
                return;
            }

            if (view == null)
            {
                var validationPresenter = m_Container.Resolve<ISafetyAndSecurityDeclarationValidationPresenter>();
                validationPresenter.ShowValidationResults(viewObject);

                view = validationPresenter.View;
                mainRegion.Add(view, uriName);
            }

            // Deactivating first means the following Activate changes the region's active view
            // even when this view was already the active one.
            mainRegion.Deactivate(view);
            mainRegion.Activate(view);
        }

        /// <summary>
        /// Fetches errors from the service only when no errors view exists for the LRN. Later
        /// events for the same LRN reactivate the existing view without fetching again, so it keeps
        /// the errors loaded when it was first opened.
        /// </summary>
        private void ShowSafetyAndSecurityErrorsEventHandler(ShowSafetyAndSecurityErrorsEventPayload payload)
        {
            try
            {
                string viewName = "view://safetyAndSecurity/declarationErrorsView" + payload.LocalReferenceNumber;
                IRegion region = m_RegionManager.Regions["region://childForms"];
                object view = region.GetView(viewName);

                if (view == null)
                {
                    // Queried by LRN and message id. This is the only service call in the handler
                    // and is skipped when the view already exists.
                    var declarationErrors = CdsDeclarationServiceClient.GetSafetyAndSecurityDeclarationErrors(payload.LocalReferenceNumber, payload.MessageId);

                    // A null result and an empty result are treated alike: an alert is shown, and
                    // no view is created or added.
                    if (declarationErrors == null || !declarationErrors.Any())
                    {
                        m_MessageBoxService.Alert(Resources.EnsDeclarationErrorsViewCaption, Resources.EnsDeclarationHasNoErrorsInstructions, Resources.EnsDeclarationHasNoErrorsMessage);
                        return;
                    }

                    // Each service error becomes one ErrorDataObject. A null AdditionalInformation
                    // stays null through the ?. operator rather than becoming an empty list.
                    var errors = declarationErrors
                        .Select(safetyAndSecurityDeclarationError => new ErrorDataObject
                                                                         {
                                                                             ErrorMessage = safetyAndSecurityDeclarationError.ErrorMessage,
                                                                             AdditionalInformation = safetyAndSecurityDeclarationError.AdditionalInformation?.Select(x => new AdditionalInformation(x)).ToList()
                                                                         }).ToList();

                    var errorPresenter = m_Container.Resolve<IErrorAdditionalInformationPresenter>();
                    // The presenter receives the mapped errors, literal title and heading strings,
                    // and the LRN.
                    errorPresenter.SetupPresenter(new ErrorPresenterDataObject(errors, "ENS Declaration Errors", "Errors Reported", "The most recently reported errors for this declaration", payload.LocalReferenceNumber));
                    view = errorPresenter.View;
                    region.Add(view, viewName);
                }

                region.Activate(view);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred while retrieving Errors Reported").Exception(ex));
                m_MessageBoxService.Alert(Resources.EnsDeclarationErrorsViewCaption,
                                          Resources.EnsDeclarationErrorsOccurrued,
                                          Resources.EnsDeclarationUnexpectedErrorsOccurruedShowingErrors);
            }
        }

        /// <summary>
        /// The message content is not read, so the event is published with a null payload.
        /// Publication goes through SafeInvokeAsync on the shell view cast to ISynchronizeInvoke,
        /// so subscribers run through the shell's invoke mechanism rather than on the callback's
        /// thread.
        /// </summary>
        private void SafetyAndSecurityDeclarationValidationCacheExpiredEventHandler(object sender, MessageReceivedEventArgs e)
        {
            Logger.Debug("About to publish SafetyAndSecurityValidationCacheExpiredEvent for CdsDeclarationValidationCache.");
            (m_Container.Resolve<IShellView>() as ISynchronizeInvoke).SafeInvokeAsync(x => { m_EventAggregator.GetEvent<SafetyAndSecurityDeclarationValidationCacheExpiredEvent>().Publish(null); });
        }

        /// <summary>
        /// Thin wrapper so the event path and the menu command share one implementation. The
        /// payload supplies the URI.
        /// </summary>
        private void ShowCdsOleDeclarationFindViewEventHandler(ShowCdsOleDeclarationFindViewEventPayload payload)
        {
            DisplayCdsOleDeclarationFindView(payload.ViewUri);
        }

        private void DisplayCdsOleDeclarationFindView(string viewUri)
        {
            IRegion region = m_RegionManager.Regions["region://mainPanel"];
            var cdsFindOleDeclarationQueryControl = region.GetView(viewUri) as IQuerySplitViewControl<IFindOleDeclarationPresenter>;

            if (cdsFindOleDeclarationQueryControl == null)
            {
                var findCdsOleDeclarationPresenter = m_Container.Resolve<IFindOleDeclarationPresenter>(viewUri);
                region.Add(findCdsOleDeclarationPresenter.View, viewUri);
                // Initialise runs after the view is already in the region.
                findCdsOleDeclarationPresenter.Initialise();
                return;
            }

            region.Activate(cdsFindOleDeclarationQueryControl);
        }

        /// <summary>
        /// Thin wrapper passing the payload's URI to the shared display method.
        /// </summary>
        private void ShowSafetyAndSecurityDeclarationFindViewEventHandler(ShowSafetyAndSecurityDeclarationFindViewEventPayload eventPayload)
        {
            DisplaySafetyAndSecurityDeclarationFindView(eventPayload.ViewUri);
        }

        /// <summary>
        /// Same flow as DisplayCdsOleDeclarationFindView, for the safety and security find
        /// presenter in the main panel.
        /// </summary>
        private void DisplaySafetyAndSecurityDeclarationFindView(string viewUri)
        {
            IRegion region = m_RegionManager.Regions["region://mainPanel"];
            var ensFindDeclarationQueryControl = region.GetView(viewUri) as IQuerySplitViewControl<IFindSafetyAndSecurityDeclarationPresenter>;
            if (ensFindDeclarationQueryControl == null)
            {
                var findCdsDeclarationPresenter = m_Container.Resolve<IFindSafetyAndSecurityDeclarationPresenter>(viewUri);
                region.Add(findCdsDeclarationPresenter.View, viewUri);
                findCdsDeclarationPresenter.Initialise();
                return;
            }

            region.Activate(ensFindDeclarationQueryControl);
        }

        /// <summary>
        /// Deletes by LRN without a confirmation prompt in this handler.
        /// SafetyAndSecurityDeclarationDeletedEvent is published only if the service call succeeds.
        /// A validation fault is shown as a list of fatal results. Any other failure is logged and
        /// shown as an error alert.
        /// </summary>
        private void DeleteSafetyAndSecurityDeclarationEventHandler(string localReferenceNumber)
        {
            try
            {
                CdsDeclarationServiceClient.DeleteSafetyAndSecurityDeclaration(localReferenceNumber);
                m_EventAggregator.GetEvent<SafetyAndSecurityDeclarationDeletedEvent>().Publish(localReferenceNumber);
            }
            catch (FaultException<SafetyAndSecurityDeclarationValidationFault> ex)
            {
                // Each message string in the fault detail becomes one fatal
                // FailedValidationResult. For example, two strings produce two fatal entries for
                // CheckAndNotify to display.
                var errorList = ex.Detail.ValidationErrors.Select(x => new FailedValidationResult {ErrorMessage = x, ErrorType = FailedValidationType.Fatal});
                m_ValidationDialogService.CheckAndNotify(errorList);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to delete safety and security declaration").Exception(ex));
                m_MessageBoxService.Alert(Resources.DeleteSafetyAndSecurityDeclarationEventHandlerDeleteFailedCaption,
                                                    Resources.DeleteSafetyAndSecurityDeclarationEventHandlerDeleteFailedMessage,
                                                    Resources.DeleteSafetyAndSecurityDeclarationEventHandlerDeleteFailedDetail,
                                                    DialogIcon.Error);
            }
        }

        /// <summary>
        /// Opens or reactivates the safety and security editor under the editor prefix plus the
        /// LRN. The presenter is opened with that LRN only when no such view exists.
        /// </summary>
        private void OpenSafetyAndSecurityDeclarationEventHandler(string localReferenceNumber)
        {
           var viewName = "view://safetyAndSecurity/declarationEditor" + localReferenceNumber;
            var region = m_RegionManager.Regions["region://childForms"];
            var view = region.GetView(viewName);
            if (view == null)
            {
                var environmentalHealthOfficerDeclarationEditorHostPresenter = m_Container.Resolve<ISafetyAndSecurityDeclarationEditorHostPresenter>();
                environmentalHealthOfficerDeclarationEditorHostPresenter.Open(localReferenceNumber);
                region.Add(environmentalHealthOfficerDeclarationEditorHostPresenter.View, viewName);
                view = environmentalHealthOfficerDeclarationEditorHostPresenter.View;
            }
            region.Activate(view);
        }

        /// <summary>
        /// Creates a safety and security editor from the payload's source objects. The view name
        /// ends with the Id of the first CDS declaration identifier among them, or a fresh Guid if
        /// there is none. For example, creating twice from the same declaration activates the first
        /// editor. Creating twice from objects with no CDS declaration produces two editors.
        /// </summary>
        private void CreateSafetyAndSecurityDeclarationHandler(CreateSafetyAndSecurityDeclarationEventPayload args)
        {
            var businessObjects = GetEntityIdentifiersFromPayload(args);
            string viewName = "view://safetyAndSecurity/declarationEditor";
            
            // Matches by comparing EntityType with the string "ICdsDeclaration", the Name of the
            // interface type.
            var onlyCdsDeclarationEntityIdentifier = businessObjects.FirstOrDefault(x => x.EntityType == typeof(ICdsDeclaration).Name);
            // With no match, ?. yields null and ?? substitutes a new Guid. That name cannot
            // already exist, so the lookup below always misses in that case.
            viewName += onlyCdsDeclarationEntityIdentifier?.Id ?? Guid.NewGuid();
            
            var region = m_RegionManager.Regions["region://childForms"];
            
            var view = region.GetView(viewName);
            if (view != null)
            {
                region.Activate(view);
                return;
            }
            
            // Create receives the full identifier list, not just the CDS declaration used for the
            // name.
            var presenter = m_Container.Resolve<ISafetyAndSecurityDeclarationEditorHostPresenter>();
            presenter.Create(businessObjects);
            m_RegionManager.Regions["region://childForms"].Add(presenter.View, viewName);
            m_RegionManager.Regions["region://childForms"].Activate(presenter.View);
        }
       
        /// <summary>
        /// Offline export editor keyed by UCR. NewCdsOleDeclarationEventHandler names its views
        /// with a Guid under the same prefix, so an editor opened by creation is not found by this
        /// lookup.
        /// </summary>
        private void OpenCdsOfflineExportDeclarationEventHandler(string uniqueConsignmentReference)
        {
            var viewName = ("view://cdsOfflineExportDeclarationEditor" + uniqueConsignmentReference);
            var region = m_RegionManager.Regions["region://childForms"];
            var view = region.GetView(viewName);
            if (view == null)
            {
                var cdsOfflineExportDeclarationPresenter = m_Container.Resolve<ICdsOfflineExportDeclarationPresenter>();
                cdsOfflineExportDeclarationPresenter.Open(uniqueConsignmentReference);
                region.Add(cdsOfflineExportDeclarationPresenter.View, viewName);
                view = cdsOfflineExportDeclarationPresenter.View;
            }
            region.Activate(view);
        }

        /// <summary>
        /// Only an explicit Yes proceeds, so any other prompt result cancels. The service call is
        /// not wrapped in try/catch, and no deleted event is published here.
        /// </summary>
        private void DeleteCdsOfflineExportDeclarationEventHandler(IEntityIdentifier offlineExportIdentifier)
        {
            var deleteConfirmed = m_MessageBoxService.PromptDelete("this offline export declaration");
            if(deleteConfirmed != PromptDeleteResult.Yes)
            {
                return;
            }
            CdsDeclarationServiceClient.DeleteCdsOfflineExportDeclaration(offlineExportIdentifier);
        }

        /// <summary>
        /// A null payload skips the fetch and leaves declaration null, so ValidateDeclarationData
        /// shows the status alert. A failed fetch is logged and rethrown. Only a declaration that
        /// passes both validation checks reaches the arrive dialog.
        /// </summary>
        private void ShowArriveNonInventoryLinkedDeclarationEventHandler(IEntityIdentifier payload)
        {
            ICdsDeclaration declaration = null;

            if (payload != null)
            {
                try
                {
                    declaration = CdsDeclarationServiceClient.GetDeclaration(payload);
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("An unexpected error occurred when attempting to GetDeclaration").Exception(ex));
                    throw;
                }
            }
            

            if (!ValidateDeclarationData(declaration))
            {
                return;
            }

            m_Container.Resolve<IArriveDeclarationPresenter>().ShowDialog(declaration);
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, so the user sees at most one alert.
        /// The null test short-circuits before DeclarationStatus is read. The status check, which
        /// calls the service, runs before the previous-document check.
        /// </summary>
        private bool ValidateDeclarationData(ICdsDeclaration declaration)
        {
            if (declaration == null || !IsDeclarationStateLodged(declaration.DeclarationStatus.Id, declaration.LocalReferenceNumber))
            {
                m_MessageBoxService.Alert(Resources.CdsModuleControllerDeclarationStatusProhibitsArrivalCaption,
                                          Resources.CdsModuleControllerDeclarationStatusProhibitsArrivalMessage,
                                          Resources.CdsModuleControllerDeclarationStatusProhibitsArrivalDetail);
                return false;
            }

            if (DoesDeclarationContainMcrPreviousDocument(declaration))
            {
                m_MessageBoxService.Alert(Resources.CdsModuleControllerCannotArriveInventoryLinkedDeclarationCaption,
                                          Resources.CdsModuleControllerCannotArriveInventoryLinkedDeclarationMessage,
                                          Resources.CdsModuleControllerCannotArriveInventoryLinkedDeclarationDetail);
                return false;
            }

            return true;
        }

        /// <summary>
        /// A null PreviousDocuments collection counts as having none and returns false. The
        /// comparison is exact and case-sensitive: a document with Category "z" does not match.
        /// </summary>
        private bool DoesDeclarationContainMcrPreviousDocument(ICdsDeclaration declaration)
        {
            if (declaration.PreviousDocuments != null)
            {
                // Category 'Z' and Type 'MCR' means inventory linked 
                return declaration.PreviousDocuments.Any(x => x.Category == "Z" && x.Type == "MCR");
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the status id is in the fixed list and none of the LRN's messages
        /// has MessageType "ACC". The messages are fetched even when the status is not in the list.
        /// For example, messages of types "X" and "Y" with a listed status give true. Adding one
        /// "ACC" message gives false. An empty message list satisfies All and counts as passing.
        /// </summary>
        private bool IsDeclarationStateLodged(Guid declarationStatusId, string localReferenceNumber)
        {
            // Rebuilt on every call. Membership is exact Guid equality against the declaration's
            // status Id.
            var lodgedDeclarationStates = new List<Guid>
                                              {
                                                  Guid.Parse("CE4617EC-29C3-4B99-A640-A8F0010176F6"),
                                                  Guid.Parse("71B0E8CA-6A1E-42AB-86BB-FA2CED586529"),
                                                  Guid.Parse("6589AFD5-B912-454D-A3A5-AF87D9881F60"),
                                                  Guid.Parse("63040700-6207-4481-9716-D96CA34C5C2A"),
                                                  Guid.Parse("06B03354-3451-4EFD-AE57-7349C42E547C"),
                                                  Guid.Parse("DA57AC15-53A8-4770-8A67-A8F001018299"),
                                                  Guid.Parse("4E250FF3-EAAD-4CD9-9B4F-CEDC0B139A72"),
                                                  Guid.Parse("4CF011B5-B959-4935-9898-B8F186C864A4"),
                                                  Guid.Parse("59E32C7A-8CA1-4960-9E59-13A681509C4A"),
                                                  Guid.Parse("15D69E96-2D4A-4392-BFC9-C6E30D93F306"),
                                                  Guid.Parse("00FFDD63-172C-4788-8B18-B68184C6C770"),
                                                  Guid.Parse("D7FF12C1-6C24-463F-B68A-6792F5FFC119"),
                                                  Guid.Parse("B8723B82-3AAF-4064-B36A-74AFD63C2E8E"),
                                                  Guid.Parse("02D6A7FD-C3EB-430F-879E-9EC516FD69B9"),
                                                  Guid.Parse("4C1064B4-BE82-4000-B983-9B9E74494384"),
                                                  Guid.Parse("EFE4BBEC-259B-4646-BC30-6FA0B14E409C"),
                                                  Guid.Parse("505512E3-A7C1-4110-AACF-7B9B4B2D296F"),
                                                  Guid.Parse("B36A21A0-48F8-43C3-8CE6-BE7F83183838"),
                                                  Guid.Parse("5BA245F6-5227-4CAF-87FC-7733F0889E3D"),
                                                  Guid.Parse("14419B5D-AD45-45C4-BBE8-E3FD0430B8C4"),
                                                  Guid.Parse("5EE8399D-5F6F-45E9-BECF-39FB17463FE3"),
                                                  Guid.Parse("81B79B5E-1A49-42B4-9376-A73F2B386193")
                                              };
            bool isDeclarationLodged = lodgedDeclarationStates.Contains(declarationStatusId);

            var messages = CdsDeclarationServiceClient.GetCdsMessages(localReferenceNumber);
            bool isDeclarationAccepted = messages.All(x => x.MessageType != "ACC"); // could still have a CDS error even when declaration status is correct, when they arrive one has to accept CDS error as part of process.
            return isDeclarationAccepted && isDeclarationLodged;
        }

        /// <summary>
        /// Each call opens a new editor under a fresh Guid name, so passing the same declaration
        /// twice gives two editors. The view is added but not activated here.
        /// </summary>
        private void OpenPrePopulatedCdsDeclarationEventHandler(ICdsDeclaration prePopulatedDeclaration)
        {
            var viewName = "view://cdsDeclarationEditor" + Guid.NewGuid();
            var region = m_RegionManager.Regions["region://childForms"];
            var cdsDeclarationPresenter = m_Container.Resolve<ICdsDeclarationEditorHostPresenter>();
            cdsDeclarationPresenter.Open(prePopulatedDeclaration);
            var view = cdsDeclarationPresenter.View;
            region.Add(view, viewName);
        }

        /// <summary>
        /// A single FSD calculation view under a resource-defined name; the payload is ignored. The
        /// presenter is resolved and set up only on first show. The view is then deactivated and
        /// reactivated so it comes forward even if already active.
        /// </summary>
        private void ShowCdsFsdCalculationEditorEventHandler(object obj)
        {
            IRegion mainRegion = m_Container.Resolve<IRegionManager>().Regions["region://childForms"];

            var uriName = Resources.CdsFsdCalculationView;
            var view = mainRegion.GetView(uriName);
            if (view == null)
            {
                var cdsFsdCalculationViewPresenter = m_Container.Resolve<FsdCalculationViewPresenter>();
                cdsFsdCalculationViewPresenter.SetupPresenter();

                view = cdsFsdCalculationViewPresenter.View;
                mainRegion.Add(view, uriName);
            }

            mainRegion.Deactivate(view);
            mainRegion.Activate(view);
        }

        /// <summary>
        /// Delegates the whole report display to the report controller, passing only the payload's
        /// LRN.
        /// </summary>
        private void ShowFsdDeclarationReportHandler(ShowFsdDeclarationReportEventPayload payload)
        {
            var fsdReportService = m_Container.Resolve<ICdsFinalSupplementaryDeclarationReportController>();
            fsdReportService.ShowFsdReport(payload.LocalReferenceNumber);
        }

        /// <summary>
        /// Same three cases as the safety and security results handler. The view name is the
        /// resource string formatted with the view object's UniqueViewObjectId. A clean validation
        /// alerts only when no results view is open yet.
        /// </summary>
        private void ShowCdsDeclarationValidationResultsEventHandler(ShowCdsDeclarationValidationResultsEventArgs showCdsDeclarationValidationResults)
        {
            CdsDeclarationViewObject cdsDeclarationViewObject = showCdsDeclarationValidationResults.ViewObject;
            IRegion mainRegion = m_Container.Resolve<IRegionManager>().Regions["region://childForms"];
            var uriName = string.Format(Resources.CdsDeclarationValidationResultsView, cdsDeclarationViewObject.UniqueViewObjectId);
            var view = mainRegion.GetView(uriName);
            if (view == null && !showCdsDeclarationValidationResults.ValidationErrorsDetected)
            {
                m_MessageBoxService.Alert(Resources.DeclarationValidationRuleCaption,
                                          Resources.DeclarationValidationRuleMessage,
                                          Resources.DeclarationValidationRuleExplanation);
                return;
            }
            if (view == null)
            {
                var validationPresenter = m_Container.Resolve<ICdsDeclarationValidationPresenter>();
                validationPresenter.ShowValidationResults(cdsDeclarationViewObject);
                view = validationPresenter.View;
                mainRegion.Add(view, uriName);
            }
            // Deactivating before activating makes the view become the region's active view again
            // even when it already was.
            mainRegion.Deactivate(view);
            mainRegion.Activate(view);
        }

        /// <summary>
        /// Same marshalling as the safety and security cache handler: the content is ignored and a
        /// null payload is published through the shell view's SafeInvokeAsync.
        /// </summary>
        private void CdsDeclarationValidationCacheExpiredHandler(object sender, MessageReceivedEventArgs e)
        {
            Logger.Debug("About to publish CdsDeclarationValidationCacheExpiredEvent for CdsDeclarationValidationCache.");
            (m_Container.Resolve<IShellView>() as ISynchronizeInvoke).SafeInvokeAsync(x => { m_EventAggregator.GetEvent<CdsDeclarationValidationCacheExpiredEvent>().Publish(null); });
        }

        /// <summary>
        /// Content is taken as a byte array and binary-deserialized into the identifier of the
        /// modified upload document. The result is published directly, without marshalling onto the
        /// shell's thread.
        /// </summary>
        private void CdsUploadDocumentModifiedHandler(object sender, MessageReceivedEventArgs e)
        {
            var uploadDocumentIdentifier = CYRETIX.Common.Utilities.BinaryDeserializeObject<IEntityIdentifier>(e.Content as byte[]);
            Logger.Debug("About to publish cdsUploadDocumentModifiedEvent.");
            m_EventAggregator.GetEvent<CdsUploadDocumentModifiedEvent>().Publish(uploadDocumentIdentifier);
        }

        /// <summary>
        /// Cancels only when ConfirmDelete sees an explicit No. The second argument to the delete
        /// call is false. A stock-record-link fault becomes one fatal validation result. Other
        /// failures are logged with the identifier and shown as an error alert. The deleted event
        /// follows only a successful call.
        /// </summary>
        private void DeleteCdsOfflineImportDeclarationEventHandler(DeleteCdsOfflineImportDeclarationEventPayload payload)
        {
            if(! ConfirmDelete("this offline import declaration"))
            {
                return;
            }
            try
            {
                CdsDeclarationServiceClient.DeleteOfflineImportDeclaration(payload.DeclarationIdentifier, false);
                m_EventAggregator.GetEvent<CdsOfflineImportDeclarationDeletedEvent>().Publish(payload.DeclarationIdentifier);
            }
            catch (FaultException<CdsOfflineImportDeclarationLinkedToStockRecordFault>)
            {
                var errorList = new List<IFailedValidationResult>{new FailedValidationResult
                                        {
                                            ErrorMessage = Resources.DeleteCdsOfflineImportDeclarationEventHandlerCannotDeleteCdsOliLinkedToStockRecordErrorMessage,
                                            ErrorType = FailedValidationType.Fatal
                                        }};
                // The validation dialog service is resolved from the container here, whereas the
                // safety and security delete uses the injected field.
                m_Container.Resolve<IValidationDialogService>().CheckAndNotify(errorList);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred deleting a CDS Offline Declaration with ID: [{0}]", payload.DeclarationIdentifier.Id).Exception(ex));

                m_MessageBoxService.Alert(Resources.DeleteCdsOfflineImportDeclarationMessageCaption,
                                                    Resources.DeleteCdsOfflineImportDeclarationMessageMainInstruction,
                                                    Resources.DeleteCdsOfflineImportDeclarationeMessageText,
                                                    DialogIcon.Error);
            }
        }

        /// <summary>
        /// Offline import editor keyed by the identifier's Id. Views created by
        /// NewCdsOliDeclarationEventHandler carry a Guid name under the same prefix, so this lookup
        /// does not find them.
        /// </summary>
        private void OpenCdsOliDeclarationEventHandler(IEntityIdentifier olIdentifier)
        {
            var viewName = ("view://cdsOfflineImportDeclarationEditor" + olIdentifier.Id);
            var region = m_RegionManager.Regions["region://childForms"];
            var view = region.GetView(viewName);
            if (view == null)
            {
                var cdsDeclarationPresenter = m_Container.Resolve<ICdsOfflineImportDeclarationPresenter>();
                cdsDeclarationPresenter.Open(olIdentifier);
                view = cdsDeclarationPresenter.View;
                region.Add(view, viewName);
            }
            region.Activate(view);
        }

        /// <summary>
        /// Create a new offline import declaration
        /// </summary>
        private void NewCdsOliDeclarationEventHandler(IEntityIdentifier jobHeaderIdentifier)
        {
            // Create runs with the job header identifier before the view is added. The view name
            // gets a fresh Guid, so every request opens a new editor, which is then activated.
            var hostPresenter = m_Container.Resolve<ICdsOfflineImportDeclarationPresenter>();
            hostPresenter.Create(jobHeaderIdentifier);

            var viewName = ("view://cdsOfflineImportDeclarationEditor" + Guid.NewGuid());
            m_RegionManager.Regions["region://childForms"].Add(hostPresenter.View, viewName);
            m_RegionManager.Regions["region://childForms"].Activate(hostPresenter.View);
        }

        /// <summary>
        /// Same flow as the offline import creation, using the offline export presenter and its
        /// prefix. Every request gives a new, activated editor.
        /// </summary>
        private void NewCdsOleDeclarationEventHandler(IEntityIdentifier jobHeaderIdentifier)
        {
            var hostPresenter = m_Container.Resolve<ICdsOfflineExportDeclarationPresenter>();
            hostPresenter.Create(jobHeaderIdentifier);

            var viewName = "view://cdsOfflineExportDeclarationEditor" + Guid.NewGuid();
            m_RegionManager.Regions["region://childForms"].Add(hostPresenter.View, viewName);
            m_RegionManager.Regions["region://childForms"].Activate(hostPresenter.View);
        }
        
        /// <summary>
        /// The replicator turns the declaration into a template object, which the template editor
        /// opens. The view uses the declaration editor prefix with a fresh Guid and is added
        /// without being activated.
        /// </summary>
        private void CopyCdsDeclarationToTemplateEventHandler(ICdsDeclaration declarationToCopy)
        {
            var copiedDeclaration = m_CdsDeclarationReplicator.CopyDeclarationToTemplate(declarationToCopy);
            var presenter = m_Container.Resolve<ICdsDeclarationTemplateEditorHostPresenter>();
            presenter.Open(copiedDeclaration);
            var viewName = "view://cdsDeclarationEditor" + Guid.NewGuid();
            m_RegionManager.Regions["region://childForms"].Add(presenter.View, viewName);
        }

        /// <summary>
        /// Obtains a separate declaration client from the factory on every call instead of the
        /// cached property. Any failure shows the alert and then logs with the template Id. The
        /// deleted event is published only after a successful delete.
        /// </summary>
        private void DeleteCdsDeclarationTemplateEventHandler(IEntityIdentifier templateIdentifier)
        {
            var client = m_Container.Resolve<IServiceClientFactory>().GetServiceClient<ICdsDeclarationServiceClient>();
            try
            {
                client.DeleteCdsDeclarationTemplate(templateIdentifier);
                m_EventAggregator.GetEvent<CdsDeclarationTemplateDeletedEvent>().Publish(templateIdentifier);
            }
            catch (Exception e)
            {
                m_MessageBoxService.Alert(Resources.DeleteCdsTemplateMessageCaption,
                                            Resources.DeleteCdsTemplateMessageMainInstruction,
                                            Resources.DeleteCdsTemplateMessageText);
                Logger.Error(x => x.Message("An unexpected error occurred deleting a CDS template with ID: [{0}]", templateIdentifier.Id).Exception(e));
            }
        }

        /// <summary>
        /// Error view keyed by the CDS message id. The errors come from the payload and are not
        /// fetched. An existing view is reused as is, keeping the errors it was first set up with.
        /// </summary>
        private void ShowCdsDeclarationErrorsEventHandler(ShowCdsDeclarationErrorsEventPayload payload)
        {
            var viewName = "view://cdsDeclarationErrorView" + payload.CdsMessageId;
            var region = m_RegionManager.Regions["region://childForms"];
            var view = region.GetView(viewName) as IDeclarationErrorView;
            if (view == null)
            {
                var presenter = m_Container.Resolve<IDeclarationErrorPresenter>();
                presenter.SetErrors(payload.Errors, payload.LocalReferenceNumber, payload.MovementReferenceNumber);
                view = presenter.View;
                region.Add(view, viewName);
            }
            region.Activate(view);
        }

        /// <summary>
        /// A new state dialog presenter is set up with the LRN and shown modally. The dialog's out
        /// result is read into a local and not used.
        /// </summary>
        private void ShowDeclarationStateEventHandler(ShowDeclarationStateEventPayload obj)
        {
            var hostPresenter = m_Container.Resolve<ICdsDeclarationStateHostDialogPresenter>();
            if (hostPresenter == null)
            {
                Logger.Error("Unable to resolve Declaration State Host dialog Presenter");
                return;
            }
            hostPresenter.Setup(obj.LocalReferenceNumber);

            object result;
            m_ModalDialogService.ShowDialog(hostPresenter, out result);
        }

        /// <summary>
        /// Same pattern as the state dialog, but the messages presenter's view is shown. A null
        /// resolve is logged and ends the handler.
        /// </summary>
        private void ShowDeclarationMessagesEventHandler(ShowDeclarationMessagesEventPayload obj)
        {
            var hostPresenter = m_Container.Resolve<ICdsDeclarationMessagesHostDialogPresenter>();
            if (hostPresenter == null)
            {
                Logger.Error("Unable to resolve Declaration Messages Host dialog Presenter");
                return;
            }
            hostPresenter.Setup(obj.LocalReferenceNumber);

            m_ModalDialogService.ShowDialog(hostPresenter.View);
        }

        /// <summary>
        /// Offline export variant of the messages dialog, set up by UCR instead of LRN.
        /// </summary>
        private void ShowOfflineExportDeclarationMessagesEventHandler(ShowOfflineExportDeclarationMessagesEventPayload obj)
        {
            var hostPresenter = m_Container.Resolve<ICdsOleDeclarationMessagesHostDialogPresenter>();
            if (hostPresenter == null)
            {
                Logger.Error("Unable to resolve Offline export Declaration Messages Host dialog Presenter");
                return;
            }
            hostPresenter.Setup(obj.UniqueConsignmentReference);

            m_ModalDialogService.ShowDialog(hostPresenter.View);
        }

        /// <summary>
        /// Same flow as the safety and security report handler. The XML content is deserialized to
        /// ReportInformation, nothing happens on null, and otherwise an ICdsDeclaration identifier
        /// is built from its Id and published directly.
        /// </summary>
        private void ReportGeneratedHandler(object sender, MessageReceivedEventArgs e)
        {
            var info = m_XmlSerialization.DeserializeFromXml<ReportInformation>(e.Content.ToString());

            if (info == null)
            {
                return;
            }
            var identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(info.Id);
            Logger.Debug(x => x.Message("About to publish CdsDeclarationReportGeneratedEvent for declaration with ID:[{0}]", identifier.Id));
            m_EventAggregator.GetEvent<CdsDeclarationReportGeneratedEvent>().Publish(identifier);
        }

        /// <summary>
        /// The LRN is Content cast with as string, so non-string content yields a payload whose
        /// LocalReferenceNumber is null. The debug log formats Content as received.
        /// </summary>
        private void CdsTaxNotificationReceivedEventHandler(object sender, MessageReceivedEventArgs e)
        {
            Logger.Debug(x => x.Message("About to publish CdsTaxNotificationReceivedEvent for declaration with LRN: [{0}]",e.Content));
            m_EventAggregator.GetEvent<CdsTaxNotificationReceivedEvent>().Publish(new CdsTaxNotificationReceivedEventPayload
                                                                                      {
                                                                                          LocalReferenceNumber = e.Content as string
                                                                                      });
        }

        /// <summary>
        /// Replicates first, then asks about export inventory linking. Answering with Button2
        /// discards the replica and opens nothing. Dress rehearsal copies and non-export types skip
        /// the dialog. Because of the &amp;&amp; order, the setting lookup in
        /// ShouldDisplayCustomDialogWithCheckBox runs only when both earlier conditions hold.
        /// </summary>
        private void CopyCdsDeclarationEventHandler(CopyCdsDeclarationEventPayload copyCdsDeclarationEventPayload)
        {
            var newCdsDeclaration = m_CdsDeclarationReplicator.ReplicateDeclaration(copyCdsDeclarationEventPayload.declarationToCopy);

            if (newCdsDeclaration.InternalDeclarationType.Id.IsDeclarationExportType() && !copyCdsDeclarationEventPayload.IsTraderDressRehearsal  && ShouldDisplayCustomDialogWithCheckBox())
            {
                var result = ShowCustomDialog();
                if (result == PrompCustomCheckBoxDialogResult.Button2)
                {
                    return;
                }
            }

            // Set after the dialog check, copying the rehearsal flag from the payload onto the
            // replica before the editor opens it.
            newCdsDeclaration.IsTraderDressRehearsal = copyCdsDeclarationEventPayload.IsTraderDressRehearsal;

            var viewName = "view://cdsDeclarationEditor" + Guid.NewGuid();
            var region = m_RegionManager.Regions["region://childForms"];
            var cdsDeclarationPresenter = m_Container.Resolve<ICdsDeclarationEditorHostPresenter>();
            cdsDeclarationPresenter.Open(newCdsDeclaration);
            var view = cdsDeclarationPresenter.View;
            // Each copy gets a new Guid-named editor that is added but not activated here.
            region.Add(view, viewName);
        }

        /// <summary>
        /// Resolves a fresh reports presenter and passes the payload's status, LRN, FSD flag,
        /// identifier and import flag to it, then shows it modally. A null resolve is logged and
        /// shows nothing.
        /// </summary>
        private void ShowDeclarationReportsHandler(ShowDeclarationReportDialogEventPayload obj)
        {
            var presenter = m_Container.Resolve<IDeclarationReportsDialogPresenter>();
            if (presenter == null)
            {
                Logger.Error("Unable to resolve Declaration Reports Presenter");
                return;
            }
            
            presenter.SetPresenter(new PresenterSetupArgs
                                       {
                                           DeclarationStatus = obj.DeclarationStatus,
                                           LocalReferenceNumber = obj.LocalReferenceNumber,
                                           IsFinalSupplementaryDeclaration= obj.IsFinalSupplementaryDeclaration,
                                           CdsDeclarationIdentifier = obj.DeclarationEntityIdentifier,
                                           IsImport = obj.IsImport
                                       });

            m_ModalDialogService.ShowDialog(presenter.View);
        }

        /// <summary>
        /// Revenue view keyed by LRN. On first show, the LRN's messages are fetched and the first
        /// one of type "TAX" supplies the MRN for the presenter. If there is no such message, an
        /// alert is shown and no view is created. A newly added view is not activated here; an
        /// existing one is.
        /// </summary>
        private void ShowDeclarationRevenueHandler(ShowRevenueDetailsEventPayload eventPayload)
        {
            var region = m_Container.Resolve<IRegionManager>().Regions["region://childForms"];
            var sectionViewUri = string.Format("view://declarationRevenueDetailsView/{0}", eventPayload.LocalReferenceNumber);
            var view = region.GetView(sectionViewUri);

            if (view == null)
            {
                var messageLogs = CdsDeclarationServiceClient.GetCdsMessages(eventPayload.LocalReferenceNumber);
                var taxMessage = messageLogs.FirstOrDefault(msg => msg.MessageType == "TAX");
                if (taxMessage == null)
                {
                    // no revenue details for this declaration
                    m_MessageBoxService.Alert(Resources.CdsDeclarationNoRevenueInformationCaption, Resources.CdsDeclarationNoRevenueInformationInformation, null);
                    return;
                }
                var revenuePresenter = m_Container.Resolve<IRevenueDetailsHostPresenter>();
                // Reads the MRN from the TAX message's Notification. Other messages are not
                // consulted.
                var movementReferenceNumber = taxMessage.Notification.MovementReferenceNumber;

                revenuePresenter.SetupPresenter(eventPayload.LocalReferenceNumber, movementReferenceNumber);

                region.Add(revenuePresenter.View, sectionViewUri);
                return;
            }
            region.Activate(view);
        }

        /// <summary>
        /// View keyed by the declaration's Id. The presenter is resolved and its view added without
        /// any setup call, so the identifier only shapes the view name. A new view is not activated
        /// here; an existing one is.
        /// </summary>
        private void ShowAncillaryChargesExplanationHandler(IEntityIdentifier cdsDeclarationIdentifier)
        {
            var region = m_Container.Resolve<IRegionManager>().Regions["region://childForms"];
            var sectionViewUri = string.Format("view://ancillaryCharges/{0}", cdsDeclarationIdentifier.Id);
            var view = region.GetView(sectionViewUri);

            if (view == null)
            {
                var exportAncillaryChargesPresenter = m_Container.Resolve<IAncillaryChargesExplanationPresenter>();
                region.Add(exportAncillaryChargesPresenter.View, sectionViewUri );
                return;
            }
            region.Activate(view);
        }

        /// <summary>
        /// All deletion work happens in a new HandleDeleteCdsDeclarationController. Reading both
        /// client properties here creates the cached clients if they do not exist yet.
        /// </summary>
        private void DeleteCdsDeclarationEventHandler(IEntityIdentifier cdsDeclarationIdentifier)
        {
             new HandleDeleteCdsDeclarationController(m_MessageBoxService,
                m_EventAggregator,
                m_Container,
                m_ModalDialogService,
                CdsDeclarationServiceClient,
                CustomsWarehousingServiceClientServiceClient)
            .HandleDeleteCdsDeclaration(cdsDeclarationIdentifier);
        }

        /// <summary>
        /// Only an explicit No returns false, so any other prompt result counts as confirmation.
        /// The offline export delete handler instead requires Yes. The action text is passed
        /// straight to PromptDelete.
        /// </summary>
        internal bool ConfirmDelete(string action)
        {
            var deleteConfirmed = m_MessageBoxService.PromptDelete(action);
            if (deleteConfirmed == PromptDeleteResult.No)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A fresh account note presenter shows the payload's party identifiers for its alert type.
        /// There is no region or view name.
        /// </summary>
        private void ShowCrmAlertsEventHandler(CrmAlertInformation crmAlertInformation)
        {
            var presenter = m_Container.Resolve<ICdsAccountNotePresenter>();
            presenter.ShowAccountAlertNotes(crmAlertInformation.PartyIdentifiers, crmAlertInformation.AlertType);
        }

        /// <summary>
        /// Only an explicit No cancels. The client is resolved from the container rather than taken
        /// from the cached property. A default-goods-location fault shows an explanatory alert. Any
        /// other failure is logged and shown with literal text. The deleted event follows only a
        /// successful delete.
        /// </summary>
        private void DeleteGoodsLocationHandler(IEntityIdentifier goodsLocationIdentifier)
        {
            var deleteConfirmed = m_MessageBoxService.PromptDelete("goods location");
            if (deleteConfirmed == PromptDeleteResult.No)
            {
                return;
            }

            try
            {
                m_Container.Resolve<ICdsDeclarationServiceClient>().DeleteGoodsLocation(goodsLocationIdentifier);
                m_EventAggregator.GetEvent<CdsGoodsLocationDeletedEvent>().Publish(goodsLocationIdentifier);
            }
            catch (FaultException<UnableToAmendDefaultGoodsLocationFault>)
            {
                m_MessageBoxService.Alert(Resources.DeleteGoodsLocationCaption, Resources.DefaultGoodsLocationMessage, Resources.DefaultGoodsLocationExplanation);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An error occured when deleting a goods location record").Exception(ex));
                m_MessageBoxService.Alert("Delete Goods Location", "Unable to delete goods location", "An unexpected error occured while trying to delete the goods location. See error log for details");
            }
        }

        /// <summary>
        /// Data-element view keyed by the declaration type's Id. The presenter loads the elements
        /// for that type only on first show, and later requests reactivate the same view.
        /// </summary>
        private void ShowCdsDeclarationDataElementsEventHandler(ICdsInternalDeclarationTypeLookup declarationType)
        {
            var viewName = "view://cdsDeclarationDataElementsEditor" + declarationType.Id;
            var region = m_RegionManager.Regions["region://childForms"];
            IDeclarationDataElementView view = region.GetView(viewName) as IDeclarationDataElementView;
            if (view == null)
            {
                var presenter = m_Container.Resolve<IDeclarationDataElementPresenter>();
                presenter.ShowDataElements(declarationType);
                view = presenter.View;
                region.Add(view, viewName);
            }
            region.Activate(view);
        }

        /// <summary>
        /// Declaration editor keyed by the identifier's Id. Information is fetched only when no
        /// editor is open. A null result is reported as a deleted declaration. Otherwise the
        /// presenter opens with the identifier, the internal type and the rehearsal flag read from
        /// that information.
        /// </summary>
        private void OpenCdsDeclarationEventHandler(OpenCdsDeclarationEventPayload payload)
        {
            string viewName = "view://cdsDeclarationEditor" + payload.DeclarationIdentifier.Id;

            IRegion region = m_RegionManager.Regions["region://childForms"];
            object view = region.GetView(viewName);

            if (view == null)
            {
                CdsDeclarationInformation declaration = GetDeclarationInformation(payload.DeclarationIdentifier);
                if (declaration == null)
                {
                    m_MessageBoxService.Alert(Resources.OpenDeletedCdsDeclarationWindowCaption, Resources.OpenDeletedCdsDeclarationMainInstructions, Resources.OpenDeletedCdsDeclarationMessage);
                    return;
                }
                var cdsDeclarationPresenter = m_Container.Resolve<ICdsDeclarationEditorHostPresenter>();
                cdsDeclarationPresenter.Open(payload.DeclarationIdentifier, declaration.InternalDeclarationType, declaration.IsTraderDressRehearsal);
                view = cdsDeclarationPresenter.View;
                region.Add(view, viewName);
            }
            region.Activate(view);
        }

        /// <summary>
        /// Uploads require an MRN: a null or empty one shows an alert and stops. The view is keyed
        /// by the declaration identifier's Id. The presenter receives the MRN, the identifier and
        /// the LRN only on first show.
        /// </summary>
        private void ShowCdsDeclarationDocumentsUploadEventHandler(ShowCdsDeclarationDocumentsUploadEventPayload payload)
        {
            if (string.IsNullOrEmpty(payload.MovementReferenceNumber))
            {      
                m_MessageBoxService.Alert(Resources.CdsDeclarationDocumentUploadWindowCaption, Resources.CdsDeclarationDocumentUploadMainInstruction, Resources.CdsDeclarationDocumentUploadMessageText);
                return;
            }
            
            string viewName = "view://cds/declarationDocumentUploadView" + payload.DeclarationIdentifier.Id;
            
            IRegion region = m_RegionManager.Regions["region://childForms"];
            object view = region.GetView(viewName);
            
            if(view == null)
            {
                var cdsDocumentUploadPresenter = m_Container.Resolve<ICdsDocumentUploadPresenter>();
                cdsDocumentUploadPresenter.SetupPresenter(payload.MovementReferenceNumber, payload.DeclarationIdentifier, payload.LocalReferenceNumber);
                view = cdsDocumentUploadPresenter.View;
                m_RegionManager.Regions["region://childForms"].Add(cdsDocumentUploadPresenter.View, viewName);   
            }

            region.Activate(view);
        }

        /// <summary>
        /// Builds a query string from the Id; for example, Id g gives "DeclarationID = 'g'".
        /// Returns the first match, or null when none matches, which OpenCdsDeclarationEventHandler
        /// treats as deleted. Failures are logged and rethrown.
        /// </summary>
        private CdsDeclarationInformation GetDeclarationInformation(IEntityIdentifier declarationIdentifier)
        {
            try
            {
                return
                    CdsDeclarationServiceClient.GetCdsDeclarationInformation(
                        new SequoiaQuery(string.Format("DeclarationID = '{0}'", declarationIdentifier.Id)))
                        .FirstOrDefault();
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message(
                        "An unexpected error occurred attempting to fetch CDS Declaration Information for Declaration with ID: [{0}]",
                        declarationIdentifier.Id).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Template editor keyed by the template identifier's Id. NewCdsDeclarationTemplateHandler
        /// uses the same prefix with a Guid, so a template created there is not found by this
        /// lookup.
        /// </summary>
        private void OpenCdsDeclarationTemplateEventHandler(OpenCdsDeclarationTemplateEventArgs payload)
        {
            var viewName = "view://cds/declarationTemplateEditor" + payload.CdsDeclarationTemplateEntityIdentifier.Id;
            var region = m_RegionManager.Regions["region://childForms"];
            var view = region.GetView(viewName);
            if (view == null)
            {
                var cdsTemplatePresenter = m_Container.Resolve<ICdsDeclarationTemplateEditorHostPresenter>();
                cdsTemplatePresenter.Open(payload.CdsDeclarationTemplateEntityIdentifier, payload.CdsInternalDeclarationTypeLookup);
                view = cdsTemplatePresenter.View;
                m_RegionManager.Regions["region://childForms"].Add(cdsTemplatePresenter.View, viewName);
            }
            region.Activate(view);
        }

        /// <summary>
        /// The template is optional. Without one, an empty list is passed. Create receives true as
        /// its third argument, where NewCdsDeclarationEventHandler passes false. Each request gets
        /// a new activated editor.
        /// </summary>
        private void NewCdsDeclarationTraderDressRehearsalEvenHandler(NewCdsDeclarationTraderDressRehearsalEventPayload payload)
        {
            var hostPresenter = m_Container.Resolve<ICdsDeclarationEditorHostPresenter>();
            var params1 = new List<IEntityIdentifier>();
            
            if (payload.TemplateIdentifier != null)
            {
                params1.Add(payload.TemplateIdentifier);
            }

            hostPresenter.Create(payload.TypeOfCdsDeclarationToCreate, params1, true);

            var viewName = "view://cdsDeclarationEditor" + Guid.NewGuid();
            m_RegionManager.Regions["region://childForms"].Add(hostPresenter.View, viewName);
            m_RegionManager.Regions["region://childForms"].Activate(hostPresenter.View);
        }

        /// <summary>
        /// For export types, the setting check may show the inventory-linking dialog, and Button2
        /// abandons creation. Source objects are then turned into identifiers, and a new Guid-named
        /// editor is created and activated. Non-export types skip the setting lookup entirely.
        /// </summary>
        private void NewCdsDeclarationEventHandler(NewCdsDeclarationEventPayload payload)
        {
            var cdsDeclarationType = payload.TypeOfCdsDeclarationToCreate;

            if (cdsDeclarationType.Id.IsDeclarationExportType() && ShouldDisplayCustomDialogWithCheckBox())
            {
                var result = ShowCustomDialog();
                if(result == PrompCustomCheckBoxDialogResult.Button2)
                {
                    return;
                }
            }

            var declarations = GetEntityIdentifiersFromPayload(payload);
            var hostPresenter = m_Container.Resolve<ICdsDeclarationEditorHostPresenter>();
            hostPresenter.Create(cdsDeclarationType, declarations, false);

            var viewName = "view://cdsDeclarationEditor" + Guid.NewGuid();
            m_RegionManager.Regions["region://childForms"].Add(hostPresenter.View, viewName);
            m_RegionManager.Regions["region://childForms"].Activate(hostPresenter.View);
        }

        /// <summary>
        /// Reads the distributed setting with key EnableCdsExportsInventoryLinking. Its value must
        /// parse as a DateTime; otherwise InvalidOperationException reports the raw value. Returns
        /// true, meaning show the dialog, while the current time is not yet past that date.
        /// </summary>
        private bool ShouldDisplayCustomDialogWithCheckBox()
        {
            IDistributedClientSettingLookup lookup =
                m_SequoiaEntityLookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'EnableCdsExportsInventoryLinking'");

            DateTime inventoryLinkedExportsAllowedFromDate;

            if (!DateTime.TryParse(lookup.Value, out inventoryLinkedExportsAllowedFromDate))
            {
                throw new InvalidOperationException(string.Format("Unable to parse {0} to {1}", lookup.Value, typeof(DateTime)));
            }

            return !ExportInventoryLinkingAllowed(inventoryLinkedExportsAllowedFromDate);
        }

        /// <summary>
        /// A strict comparison against local time. A setting equal to DateTime.Now counts as not
        /// allowed; one already in the past returns true, and the dialog is skipped.
        /// </summary>
        private static bool ExportInventoryLinkingAllowed(DateTime exportInventoryLinkingAllowed)
        {
            if (DateTime.Now > exportInventoryLinkingAllowed)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// All texts come from resources. The constant key is passed to the check-box message box
        /// service together with the dialog.
        /// </summary>
        private PrompCustomCheckBoxDialogResult ShowCustomDialog()
        {
            string title = Resources.InventoryLinkedExportsUnavailableWindowsTitle;
            string mainInstruction = Resources.InventoryLinkedExportsUnavailableMainInstruction;
            string text = Resources.InventoryLinkedExportsUnavailableMessageText;
            string checkBoxCaption = Resources.InventoryLinkedExportsUnavailableCheckBoxCaption;
            string acceptButtonCaption = Resources.InventoryLinkedExportsUnavailableDeclarationCreateButtonActionCaption;
            string cancelButtonCaption = Resources.InventoryLinkedExportsUnavailableDeclarationCancelButtonActionCaption;
            const string userSettingsKey = "DoNotShowInventoryLinkedExportsIsUnavailableDialog";
            return DisplayCustomCheckBoxDialog(title, mainInstruction, text, checkBoxCaption, acceptButtonCaption, cancelButtonCaption, userSettingsKey);
        }

        /// <summary>
        /// Button1 carries the accept caption and Button2 the cancel caption, each with its enum
        /// value cast to int as the button id. Callers treat a Button2 result as cancel.
        /// </summary>
        private PrompCustomCheckBoxDialogResult DisplayCustomCheckBoxDialog(string title,
                                                                            string mainInstruction,
                                                                            string text,
                                                                            string checkBoxCaption,
                                                                            string acceptButtonCaption,
                                                                            string cancelButtonCaption,
                                                                            string userSettingsKey)
        {
            var customDialogConfig = new CustomDialogConfig
            {
                WindowTitle = title,
                MainInstruction = mainInstruction,
                MessageText = text,
                CheckBoxText = checkBoxCaption,
                Buttons = new[]
                                                    {
                                                        new CustomDialogButton((int) PrompCustomCheckBoxDialogResult.Button1,acceptButtonCaption),
                                                        new CustomDialogButton((int) PrompCustomCheckBoxDialogResult.Button2, cancelButtonCaption)
                                                    }
            };

            return m_ConfigurableCheckBoxMessageBoxService.PromptCustom(customDialogConfig, userSettingsKey, (int)PrompCustomCheckBoxDialogResult.Button1, (int)PrompCustomCheckBoxDialogResult.Button2);
        }

        /// <summary>
        /// The template editor is created from the internal type and the template account, named
        /// with a fresh Guid and activated. Each request gives a new editor.
        /// </summary>
        private void NewCdsDeclarationTemplateHandler(CreateCdsDeclarationTemplateEventArgs payload)
        {
            var type = payload.CdsInternalDeclarationTypeLookup;
            var hostPresenter = m_Container.Resolve<ICdsDeclarationTemplateEditorHostPresenter>();
            hostPresenter.Create(type, payload.TemplateAccount);

            var viewName = "view://cds/declarationTemplateEditor" + Guid.NewGuid();
            m_RegionManager.Regions["region://childForms"].Add(hostPresenter.View, viewName);
            m_RegionManager.Regions["region://childForms"].Activate(hostPresenter.View);
        }

        /// <summary>
        /// A null payload or null ObjectsToCreateFrom gives an empty list. Each element is tested
        /// as an identifier, then a domain entity, then a business object, and null elements are
        /// skipped. For example, [null, identifier A, JobHeader business object with key K] gives
        /// [A, IJobHeader K]. A business object of an unmapped type adds nothing.
        /// </summary>
        private IList<IEntityIdentifier> GetEntityIdentifiersFromPayload(NewCdsDeclarationEventPayload payload)
        {
            if (payload?.ObjectsToCreateFrom == null)
            {
                return new List<IEntityIdentifier>();
            }

            IList<IEntityIdentifier> businessObjects = new List<IEntityIdentifier>();

            foreach (var o in payload.ObjectsToCreateFrom)
            {
                if (o == null)
                {
                    continue;
                }

                var entityIdentifier = o as IEntityIdentifier;
                if (entityIdentifier != null)
                {
                    businessObjects.Add(entityIdentifier);
                    continue;
                }

                var sequoiaEntity = o as ISequoiaEntity;
                if (sequoiaEntity != null)
                {
                    businessObjects.Add(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(sequoiaEntity));
                    continue;
                }

                var businessObject = o as CYRETIXBusinessObject;
                if (businessObject != null)
                {
                    // The business object's entity type Name selects the mapping. The value under
                    // PrimaryKeyName is unboxed as Guid, so keys of any other type throw
                    // InvalidCastException.
                    var entityIdentiffier = GenerateEntityIdentifierFromBusinessObjectName(businessObject.PrimaryKey.EntityType.Name, (Guid)businessObject[businessObject.PrimaryKeyName]);
                    if (entityIdentiffier != null)
                    {
                        businessObjects.Add(entityIdentiffier);
                    }
                }
            }
            return businessObjects;
        }

        /// <summary>
        /// Identical logic to the NewCdsDeclarationEventPayload overload, differing only in payload
        /// type. Changes to one should be mirrored in the other.
        /// </summary>
        private IList<IEntityIdentifier> GetEntityIdentifiersFromPayload(CreateSafetyAndSecurityDeclarationEventPayload payload)
        {
            if (payload?.ObjectsToCreateFrom == null)
            {
                return new List<IEntityIdentifier>();
            }

            IList<IEntityIdentifier> businessObjects = new List<IEntityIdentifier>();

            foreach (var o in payload.ObjectsToCreateFrom)
            {
                if (o == null)
                {
                    continue;
                }

                var entityIdentifier = o as IEntityIdentifier;
                if (entityIdentifier != null)
                {
                    businessObjects.Add(entityIdentifier);
                    continue;
                }

                var sequoiaEntity = o as ISequoiaEntity;
                if (sequoiaEntity != null)
                {
                    businessObjects.Add(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(sequoiaEntity));
                    continue;
                }

                var businessObject = o as CYRETIXBusinessObject;
                if (businessObject != null)
                {
                    var entityIdentiffier = GenerateEntityIdentifierFromBusinessObjectName(businessObject.PrimaryKey.EntityType.Name, (Guid)businessObject[businessObject.PrimaryKeyName]);
                    if (entityIdentiffier != null)
                    {
                        businessObjects.Add(entityIdentiffier);
                    }
                }
            }
            return businessObjects;
        }

        /// <summary>
        /// An unmapped name gives an empty string and a null result, which the callers skip.
        /// Otherwise a new identifier is created and filled with the Guid and the mapped interface
        /// name.
        /// </summary>
        private IEntityIdentifier GenerateEntityIdentifierFromBusinessObjectName(string businessObjectName, Guid entityId)
        {
            string entityIdentiferName = GetSequoiaEntityNameFromBusinessObjectEntityType(businessObjectName);

            if (string.IsNullOrEmpty(entityIdentiferName))
            {
                return null;
            }

            IEntityIdentifier entityIdentifier = m_DomainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>();
            entityIdentifier.Id = entityId;
            entityIdentifier.EntityType = entityIdentiferName;
            return entityIdentifier;
        }

        /// <summary>
        /// Maps five business object type names to the Name of a matching domain interface; for
        /// example, "JobHeader" maps to "IJobHeader". Comparison is exact. Any other name returns
        /// an empty string.
        /// </summary>
        private string GetSequoiaEntityNameFromBusinessObjectEntityType(string businessObjectName)
        {
            if (businessObjectName == typeof(JobHeader).Name)
            {
                return typeof(IJobHeader).Name;
            }

            if (businessObjectName == typeof(Shipment).Name)
            {
                return typeof(CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipment).Name;
            }

            if (businessObjectName == typeof(Consolidation).Name)
            {
                return typeof(CYRETIX.Sequoia.Common.Domain.Entities.Consolidation.IConsolidation).Name;
            }

            if (businessObjectName == typeof (AgentInventory).Name)
            {
                return typeof (CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory.IAgentInventory).Name;
            }

            if (businessObjectName == typeof(JobTaskStatus).Name)
            {
                return typeof(CYRETIX.Sequoia.Common.Domain.Entities.Job.IJobTaskStatus).Name;
            }

            return string.Empty;
        }



        #endregion
        #region IDisposable implementation

        /// <summary>
        /// Disposes the container first, then runs Dispose(true), whose flag check makes the
        /// unsubscription happen once.
        /// </summary>
        public void Dispose()
        {
            m_Container?.Dispose();
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is not consulted. Either call path marks the instance disposed and
        /// unsubscribes.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed)
            {
                return;
            }
            m_Disposed = true;
            UnsubscribeEventAggregatorEvents();
        }

        /// <summary>
        /// Removes the event aggregator handlers listed below and each subscription token that was
        /// created. The same handler delegates used in BindEvents are passed, so the aggregator can
        /// match them.
        /// </summary>
        private void UnsubscribeEventAggregatorEvents()
        {
            if (m_EventAggregator == null)
            {
                return;
            }
            m_EventAggregator.GetEvent<ShowDeclarationReportsDialogEvent>().Unsubscribe(ShowDeclarationReportsHandler);
            m_EventAggregator.GetEvent<Infrastructure.Events.ShowRevenueDetailsEvent>().Unsubscribe(ShowDeclarationRevenueHandler);
            m_EventAggregator.GetEvent<CreateCdsDeclarationTemplateEvent>().Unsubscribe(NewCdsDeclarationTemplateHandler);
            m_EventAggregator.GetEvent<OpenCdsDeclarationTemplateEvent>().Unsubscribe(OpenCdsDeclarationTemplateEventHandler);
            m_EventAggregator.GetEvent<DeleteCdsDeclarationTemplateEvent>().Unsubscribe(DeleteCdsDeclarationTemplateEventHandler);
            m_EventAggregator.GetEvent<NewCdsDeclarationTraderDressRehearsalEvent>().Unsubscribe(NewCdsDeclarationTraderDressRehearsalEvenHandler);
            m_EventAggregator.GetEvent<NewCdsOleDeclarationEvent>().Unsubscribe(NewCdsOleDeclarationEventHandler);
            m_EventAggregator.GetEvent<DeleteCdsOfflineExportDeclarationEvent>().Unsubscribe(DeleteCdsOfflineExportDeclarationEventHandler);
            m_EventAggregator.GetEvent<OpenCdsOfflineExportDeclarationEvent>().Unsubscribe(OpenCdsOfflineExportDeclarationEventHandler);
            m_EventAggregator.GetEvent<CreateSafetyAndSecurityDeclarationEvent>().Unsubscribe(CreateSafetyAndSecurityDeclarationHandler);
            m_EventAggregator.GetEvent<CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Events.ShowSafetyAndSecurityDeclarationReportDialogEvent>().Unsubscribe(ShowSafetyAndSecurityDeclarationReportDialogEventHandler);

            // Each token is unsubscribed only when BindEvents created it, and only if the
            // subscription service exists.
            if (m_ReportGeneratedSubscriptionServiceToken != null)
            {
                m_SubscriptionService?.Unsubscribe(m_ReportGeneratedSubscriptionServiceToken);
            }
            if (m_CdsDeclarationValidationCacheExpiredSubscriptionServiceToken != null)
            {
                m_SubscriptionService?.Unsubscribe(m_CdsDeclarationValidationCacheExpiredSubscriptionServiceToken);
            }
            if (m_CdsTaxNotificationReceivedServiceToken != null)
            {
                m_SubscriptionService?.Unsubscribe(m_CdsTaxNotificationReceivedServiceToken);
            }
            if (m_SafetyAndSecurityDeclarationValidationCacheExpiredSubscriptionServiceToken != null)
            {
                m_SubscriptionService?.Unsubscribe(m_SafetyAndSecurityDeclarationValidationCacheExpiredSubscriptionServiceToken);
            }
            if (m_SavetyAndSecurityReportGeneratedSubscriptionServiceToken != null)
            {
                m_SubscriptionService?.Unsubscribe(m_SavetyAndSecurityReportGeneratedSubscriptionServiceToken);
            }
        }

        #endregion
    }
}
