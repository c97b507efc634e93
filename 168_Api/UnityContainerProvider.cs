/*
 * Builds and returns the application's Unity dependency-injection container. Its one public method
 * takes a container from UnityContainerFactory and maps each service interface to the concrete
 * class the container should build for it. Most mappings are transient, so each Resolve creates a
 * new object. The session factories, the persistence controller provider and the volumetrics
 * client are each held as one shared instance per container. Many interfaces are registered
 * several times under string names, and callers pick an implementation by passing that exact name
 * to Resolve, such as a mapping key or a publication event name. Of the registered services, only
 * the volumetrics client is constructed here; every other object is built when it is resolved.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Non_Generated.Services;
using CYRETIX.Sequoia.Api.Proxies;
using CYRETIX.Sequoia.Api.Publication;
using CYRETIX.Sequoia.Api.Services;
using CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration.CrmDeclarationPopulators;
using CYRETIX.Sequoia.Api.XmlMapping;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Lookup;
using CYRETIX.Sequoia.Server.Client.QuanebexService;
using CYRETIX.Sequoia.Server.Client.LookupService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Server.Client.VolumetricsService;
using CYRETIX.Sequoia.Service.Common.QueryToken;
using CYRETIX.Sequoia.Service.Common.Services;
using CYRETIX.Sequoia.Service.Common.Session;
using CYRETIX.Sequoia.Service.Common.Session.Callback;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api
{
    /// <summary>
    /// Holds no state besides the static logger, so every call to GetUnityContainer repeats all
    /// registrations on the container the factory returns and creates a new volumetrics client.
    /// </summary>
    public class UnityContainerProvider
    {
        /// <summary>
        /// Created once, when the class is first used. Inside a static field initializer,
        /// GetCurrentMethod returns the type initializer, so DeclaringType is
        /// UnityContainerProvider and log entries are attributed to this class.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Registrations only describe how to build each type, and the dependencies of registered
        /// classes are resolved when a caller asks for them. The order of the calls below matters
        /// only where the same interface and name appear again, and then the later registration is
        /// the one Unity uses.
        /// </summary>
        public IUnityContainer GetUnityContainer()
        {
            Logger.Debug("Initializing injection container...");
            // Every registration below is added to this one container, which is also the returned
            // value, so callers resolve from exactly what is set up here.
            var container = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");

            // Session Creation
            container.RegisterType<ISessionCreationFactory, PersistenceManagerSessionCreationFactory>(
                "session://persistenceManager",
                new ContainerControlledLifetimeManager());

            container.RegisterType<ISessionCreationFactory, CallbackChannelSessionCreationFactory>(
                "session://callbackChannel",
                        new ContainerControlledLifetimeManager());

            // This is a default (unnamed) singleton, so every consumer taking
            // IPersistenceControllerProvider gets the same instance. The container disposes it
            // with itself if it implements IDisposable.
            container.RegisterType<IPersistenceControllerProvider, PersistenceControllerProvider>(
                    new ContainerControlledLifetimeManager());

            // With no lifetime manager, Unity uses its transient default, so a new validator is
            // built for every Resolve or injected dependency.
            container.RegisterType<IXmlDocumentValidator, XmlDocumentValidator>();

            // The two publishers differ only by their name key, which is matched as a literal
            // string, so a resolver must keep the text after http exactly as written.
            container.RegisterType<IApiMessagePublisher, CallbackMessagePublisher>("publisher://http//dual");
            container.RegisterType<IApiMessagePublisher, MailboxMessagePublisher>("publisher://http//single");

            container.RegisterType<IApiMessageFactory, ApiMessageFactory>();

            // Register the client identity
            container.RegisterType<IClientIdentityService, ApiClientIdentityService>();

            // Register the SendMessageService
            container.RegisterType<ISendMessageService, SendMessageService>();

            // Register the declaration gateway resolver
            container.RegisterType<IDeclarationGatewayResolver, DeclarationGatewayResolver>();

            // Register LookupServices
            container.RegisterType<ILookupServiceClient, LookupServiceClient>(
                new InjectionConstructor("endPointLookupServiceNetTcp"));

            // The lookup client registration just above fixes its constructor argument with
            // InjectionConstructor. Any of these lookup services that depends on
            // ILookupServiceClient therefore gets a fresh client built with the
            // endPointLookupServiceNetTcp string, instead of one whose constructor Unity picks.
            container.RegisterType<IReferenceDataLookupService, ReferenceDataLookupService>();
            container.RegisterType<ISequoiaEntityLookupService, SequoiaEntityLookupService>();
            container.RegisterType<ISequoiaEntityLookupServerService, SequoiaEntityLookupServerService>();

            //Register wcf endpoint Clients client
            container.RegisterType<IQuanebexMessageProcessingServiceClient, QuanebexMessageProcessingServiceClient>();
            // These clients and proxies are transient, so each consumer gets its own object.
            // Unlike the lookup client, no InjectionConstructor is given, so Unity selects and
            // fills the constructor on its own.
            container.RegisterType<IQuanebexServiceClient, QuanebexServiceClient>();
            container.RegisterType<IQuanebexProxy, QuanebexProxy>();
            container.RegisterType<IExportProxy, ExportProxy>();
            container.RegisterType<IJobProxy, JobProxy>();

            container.RegisterType<ICdsDeclarationCrmAdditionalInformationPopulator,
                CdsDeclarationCrmAdditionalInformationPopulator>();

            container.RegisterType<IPersistenceControllerProvider, PersistenceControllerProvider>(
                new ContainerControlledLifetimeManager());

            container.RegisterType<IQueryTokenManagerProvider, QueryTokenManagerProvider>();

            // Register the XML mappers
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToNewJobHeader>("mapping:\\XmlToNewJobMapper");
            // In a regular string literal the doubled backslash is one character, so this key
            // reads mapping:\XmlToExistingJobMapper. That is the same form the verbatim @ keys
            // further down produce, so a caller must use a single backslash either way.
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToExistingJobHeader>("mapping:\\XmlToExistingJobMapper");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToJobHeaderForDeletion>("mapping:\\MapXmlToJobHeaderForDeletion");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToShipmentForDeletion>("mapping:\\MapXmlToShipmentForDeletion");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToAccount>("mapping:\\XmlToAccountMapper");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToNewShipment>("mapping:\\XmlToNewShipmentMapper");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToExistingShipment>("mapping:\\XmlToExistingShipmentMapper");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToAddress>("mapping:\\XmlToAddressMapper");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToJobHeaderForLinkingToShipment>("mapping:\\MapXmlToJobHeaderForLinkingToShipment");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToJobHeaderForUnlinkingFromShipment>("mapping:\\MapXmlToJobHeaderForUnlinkingFromShipment");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToLinkJobAndAgentInventory>("mapping:\\MapXmlToLinkJobAndAgentInventory");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToLinkJobAndDeclaration>("mapping:\\MapXmlToLinkJobAndDeclaration");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToUnlinkJobFromAgentInventory>("mapping:\\MapXmlToUnlinkJobAndAgentInventory");
            // One mapper class serves both the import and export update keys. Each key is a
            // separate registration, so resolving either name returns a new
            // MapXmlToUpdateGbDeclaration.
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToUpdateGbDeclaration>(@"mapping:\Declaration\Gb\Import\Update");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToUpdateGbDeclaration>(@"mapping:\Declaration\Gb\Export\Update");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToGbDeclaration>(@"mapping:\Declaration\Gb\Import");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToGbDeclaration>(@"mapping:\Declaration\Gb\Import");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToGbDeclaration>(@"mapping:\Declaration\Gb\Export");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToDeleteGbDeclaration>(@"mapping:\Declaration\Gb\Delete");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToSendGbDeclaration>(@"mapping:\Declaration\Gb\Send");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToCrmAccount>(@"mapping:\XmlToCrmAccountMapper");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToCrmAccountForUpdate>(@"mapping:\XmlToCrmAccountMapperForUpdate");
            // Named keys are scoped by interface, so reusing the Gb import and export names
            // already taken under IMapXmlToBusinessObject causes no clash. Resolving
            // IMapXmlToExistingBusinessObject with mapping:\Declaration\Gb\Import also yields
            // MapXmlToGbDeclaration, as its own transient instance.
            container.RegisterType<IMapXmlToExistingBusinessObject, Api.XmlMapping.MapXmlToGbDeclaration>(@"mapping:\Declaration\Gb\Import");
            container.RegisterType<IMapXmlToExistingBusinessObject, Api.XmlMapping.MapXmlToGbDeclaration>(@"mapping:\Declaration\Gb\Export");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToSendGbDeclarationCancellation>(@"mapping:\Declaration\Gb\SendCancellation");
            // The amend keys extend the import and export paths with \Amend, in parallel with
            // \Update above, and both names map to the same class.
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToAmendAcceptedGbDeclaration>(@"mapping:\Declaration\Gb\Import\Amend");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToAmendAcceptedGbDeclaration>(@"mapping:\Declaration\Gb\Export\Amend");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToSetReferenceOnJob>("mapping:\\MapXmlToSetReferenceOnJob");
            container.RegisterType<IMapXmlToBusinessObject, Api.XmlMapping.MapXmlToNewJobReferenceType>("mapping:\\MapXmlToNewJobReferenceType");
            container.RegisterType<IJobTaskDefaulter, Api.XmlMapping.AirExportJobTaskDefaulter>("builder://export/air");
            container.RegisterType<IJobTaskDefaulter, Api.XmlMapping.OceanExportJobTaskDefaulter>("builder://export/ocean");
            container.RegisterType<IJobTaskDefaulter, Api.XmlMapping.AirImportJobTaskDefaulter>("builder://import/air");
            container.RegisterType<IJobTaskDefaulter, Api.XmlMapping.OceanImportJobTaskDefaulter>("builder://import/ocean");
            container.RegisterType<IJobTaskDefaulter, Api.XmlMapping.RoadExportJobTaskDefaulter>("builder://export/road");
            container.RegisterType<IJobTaskDefaulter, Api.XmlMapping.RoadImportJobTaskDefaulter>("builder://import/road");

            // List mappers implement IMapBusinessObjectsToXml (plural) and the single-object
            // mappers below implement IMapBusinessObjectToXml. The key alone does not select a
            // mapper, so the caller must also request the matching interface.
            container.RegisterType<IMapBusinessObjectsToXml, MapAgentInventoryListToXml>("mapping:\\MapAgentInventoryListToXml");
            container.RegisterType<IMapBusinessObjectsToXml, MapDeclarationListToXml>("mapping:\\MapDeclarationListToXml");
            container.RegisterType<IMapBusinessObjectsToXml, MapTemplateListToXml>("mapping:\\MapTemplateListToXml");

            container.RegisterType<IMapBusinessObjectToXml, MapAgentInventoryToXml>("mapping:\\MapAgentInventoryToXml");
            container.RegisterType<IMapBusinessObjectToXml, MapDeclarationResponseToXml>("mapping:\\MapDeclarationResponseToXml");
            container.RegisterType<IMapBusinessObjectToXml, MapDeclarationReportListToXml>("mapping:\\MapDeclarationReportListToXml");
            container.RegisterType<IMapBusinessObjectToXml, MapDeclarationErrorResponseListToXml>("mapping:\\MapDeclarationErrorResponseListToXml");
            // This is the only mapper here taken from the XmlMapping.FullDeclarationResponse
            // namespace, yet its key keeps the plain mapping:\MapDeclarationGbResponseToXml form.
            container.RegisterType<IMapBusinessObjectToXml, XmlMapping.FullDeclarationResponse.MapDeclarationGbResponseToXml>("mapping:\\MapDeclarationGbResponseToXml");
            container.RegisterType<IMapBusinessObjectToXml, MapDeclarationObjectGraphResponseToXml>("mapping:\\MapDeclarationObjectGraphResponseToXml");
            container.RegisterType<IMapBusinessObjectToXml, MapTemplateToDeclarationToXml>("mapping:\\MapTemplateToDeclarationToXml");
            container.RegisterType<IMapBusinessObjectToXml, MapJobHeaderObjectGraphResponseToXml>("mapping:\\MapJobHeaderObjectGraphResponseToXml");
            container.RegisterType<IMapBusinessObjectToXml, MapAccountToXml>("mapping:\\MapAccountToXml");
            container.RegisterType<IMapBusinessObjectToXml, MapAirCarrierToXml>("mapping:\\MapAirCarrierToXml");

            // Publication event to API Event mapping.

            #region Entity event mappers

            container.RegisterType<IPublicationServiceEventToApiEventMapper, ShipmentUpdateMapper>("shipmentModified");
            // Entity event mappers are keyed by publication event name. The three declaration
            // response events resolve to DeclarationResponseReceivedMapper, each as its own
            // transient instance.
            container.RegisterType<IPublicationServiceEventToApiEventMapper, DeclarationResponseReceivedMapper>("declarationResponse");
            container.RegisterType<IPublicationServiceEventToApiEventMapper, DeclarationResponseReceivedMapper>("declarationReportResponse");
            container.RegisterType<IPublicationServiceEventToApiEventMapper, DeclarationResponseReceivedMapper>("declarationErrorResponse");

            #endregion
            #region Xml event mappers

            // Xml event mappers use a different interface from the entity mappers above, so an
            // event name is only found when the caller resolves through the matching interface.
            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, QuanebexFreightNotificationEventUpdateMapper>("publishQUANEBEXStatusChange");
            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, FreightNotificationEventUpdateMapper>("publishAgentStatusChange");

            #endregion

            #region Entity identifier event mappers

            // This is the only registration of the entity identifier mapper interface, and
            // jobUpdated is its sole key.
            container.RegisterType<IEntityIdentifierPublicationServiceEventToApiEventMapper, JobUpdatedEntityIdentifierMapper>("jobUpdated");

            #endregion

            #region Xml event Mappers

            // This second Xml event region adds more keys to the same
            // IXmlPublicationServiceEventToApiEventMapper interface as the first; splitting them
            // into regions has no effect on resolution.
            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, MucrClosureNotificationEventMapper>(
                "mucrClosure");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, AssociationNotificationEventMapper>(
                "associationResponse");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, AgentInventoryModifiedEventMapper>(
                "agentInventoryModified");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, AirTransportMessageAcknowedgementEventToXml>(
                "airCarrierResponse");

            // Name keys are compared as exact strings, so airWaybillFSUStatusUpdate must be
            // resolved with its upper-case FSU.
            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, AirWaybillFsuStatusUpdateEventMapper>(
                "airWaybillFSUStatusUpdate");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, AgentInventoryStatus1SetEventMapper>(
                "agentInventoryStatus1Set");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, QuanebexInventoryStatus1SetEventMapper>(
                "quanebexInventoryStatus1Set");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, DeclarationAcceptanceNotificationEventMapper>(
                "declarationAcceptanceNotification");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, DeclarationClearanceNotificationEventMapper>(
                "declarationClearanceNotification");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, DeclarationDepartureNotificationEventMapper>(
                "declarationDepartureNotification");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, WorksheetFinalisedEventMapper>("worksheetFinalised");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, NctsMovementStatusChangedEventMapper>(
                "movementStatusNotification");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, InterShedRemovalNotificationToXmlMapper>(
                "interShedRemovalNotification");
            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, DeclarationArrivedNotificationEventMapper>(
                "declarationArrivedNotification");

            // Each CDS mapper is registered twice, under a live name and a cdsTest name, so test
            // and live notifications of the same kind go through the same mapper class.
            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, CdsDeclarationAcceptanceNotificationEventMapper>(
                "cdsDeclarationAcceptanceNotification");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, CdsDeclarationAcceptanceNotificationEventMapper>(
                "cdsTestDeclarationAcceptanceNotification");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, CdsDeclarationClearanceNotificationEventMapper>(
                "cdsDeclarationClearanceNotification");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, CdsDeclarationClearanceNotificationEventMapper>(
                "cdsTestDeclarationClearanceNotification");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, CdsDeclarationErrorNotificationEventMapper>(
                "cdsDeclarationErrorNotification");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, CdsDeclarationErrorNotificationEventMapper>(
                "cdsTestDeclarationErrorNotification");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, CdsDeclarationArrivedNotificationEventMapper>(
                "cdsDeclarationArrivedNotification");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, CdsDeclarationArrivedNotificationEventMapper>(
                "cdsTestDeclarationArrivedNotification");

            // Unlike the CDS notifications above, the status-updated event has only a live name,
            // with no cdsTest counterpart.
            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, CdsDeclarationUpdatedNotificationEventMapper>(
                "cdsDeclarationStatusUpdated");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, EnsStatusUpdateNotificationEventMapper>(
                "ensDeclarationUpdateNotification");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, TransitStatusUpdateNotificationEventMapper>(
                "transitStatusUpdateNotification");

            container.RegisterType<IXmlPublicationServiceEventToApiEventMapper, IcsDeclarationUpdateNotificationMapper>("ics2EnsDeclarationUpdateNotification");

            #endregion

            #region CrmPopulators

            // The CRM populators are default (unnamed) transient registrations with one
            // implementation per interface, so constructors taking these interfaces receive them
            // without any name.
            container.RegisterType<ICdsDeclarationCrmDocumentPopulator, CdsDeclarationCrmDocumentPopulator>();
            container.RegisterType<ICdsDeclarationCrmAdditionalInformationPopulator, CdsDeclarationCrmAdditionalInformationPopulator>();
            container.RegisterType<ICdsDeclarationCrmDefermentAndGuaranteePopulator, CdsDeclarationCrmDefermentAndGuaranteePopulator>();
            container.RegisterType<ICdsDeclarationCrmPvaPopulator, CdsDeclarationCrmPvaPopulator>();

            #endregion

            // WCF endpoint proxy registration
            var volumetricsServiceClient = new VolumetricsServiceClient("endPointVolumetricsService");
            // Unlike the RegisterType calls, this client is constructed immediately with the
            // endPointVolumetricsService string, and the same object is handed to every consumer.
            // With ContainerControlledLifetimeManager, the container owns it and disposes it along
            // with itself.
            container.RegisterInstance<IVolumetricsServiceClient>(volumetricsServiceClient, new ContainerControlledLifetimeManager());

            // Logged only after every registration has been added. If the starting message appears
            // without this one, a registration or the volumetrics client construction threw.
            Logger.Debug("Injection container initialized.");
            return container;
        }
    }
}
