/*
 * Builds the ICS2 ENS declaration update notification XML from an ICS declaration status-update
 * payload, but only for statuses whose lookup entry has ShouldPublishStatusUpdatedEvent set. For a
 * publishable status it copies the reference numbers, status and date, then calls the ICS
 * declaration service for the locally stored declaration to add its transport document number. The
 * result is serialized and checked against ics2ensDeclarationUpdateNotification.xsd. The lookup
 * service and validator are injected, while the ICS client is obtained once from the factory at
 * construction.
 */
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Ens;
using CYRETIX.Sequoia.Api.Services;
using IXmlDocumentValidator = CYRETIX.Sequoia.Api.Services.IXmlDocumentValidator;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Server.Client;
using ServiceClient = CYRETIX.Sequoia.Server.Client;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class IcsDeclarationUpdateNotificationMapper : XmlPublicationServiceEventToApiEventMapperBase<IcsDeclarationStatusUpdateEventPayload>
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Assigned only in the constructor and read once per event to decide whether it should be
        /// published.
        /// </summary>
        private ISequoiaEntityLookupService m_LookupService;
        private readonly ServiceClient.IcsDeclarationService.IIcsDeclarationServiceClient m_IcsDeclarationServiceClient;
        private readonly IXmlDocumentValidator m_XmlDocumentValidator;

        public IcsDeclarationUpdateNotificationMapper(IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService, IXmlDocumentValidator xmlDocumentValidator)
        {
            m_XmlDocumentValidator = xmlDocumentValidator;
            // The client is resolved once here and reused for every event this instance maps.
            m_IcsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ServiceClient.IcsDeclarationService.IIcsDeclarationServiceClient>();
            m_LookupService = lookupService;
        }

        protected override string GenerateResponseContentFromXmlMessage(IcsDeclarationStatusUpdateEventPayload icsDeclarationStatusUpdateEventPayload)
        {
            try
            {
                // The lookup filter is built from the status code, so a code of X yields "Code =
                // X". When the flag is false, the method returns null before any remote call,
                // serialization or validation. If the lookup returns null, dereferencing it
                // throws, and the catch block below logs and rethrows that exception.
                if (!m_LookupService.GetSingleLookup<IIcsDeclarationStatusLookup>(string.Format("Code = {0}", icsDeclarationStatusUpdateEventPayload.StatusCode)).ShouldPublishStatusUpdatedEvent)
                {
                    Logger.Debug(x => x.Message("ShouldPublishStatusUpdatedEvent is false"));
                    return null;
                }

                // Only the payload's own fields are set here. transportDocument stays unset unless
                // the stored declaration supplies one.
                var ics2ensDeclaration = new ics2ensDeclarationUpdateNotification
                {
                    localReferenceNumber = icsDeclarationStatusUpdateEventPayload.LocalReferenceNumber,
                    movementReferenceNumber = icsDeclarationStatusUpdateEventPayload.MovementReferenceNumber,
                    status = icsDeclarationStatusUpdateEventPayload.Status,
                    statusDateTime = icsDeclarationStatusUpdateEventPayload.StatusDate
                };

                Logger.Debug(x => x.Message("Invoking Ics service to get locally stored declaration local reference: [{0}]", icsDeclarationStatusUpdateEventPayload.LocalReferenceNumber ));
                // A remote call is made for each publishable event, keyed by the local reference
                // number.
                var icsDeclaration = m_IcsDeclarationServiceClient.GetLocallyStoredIcsDeclaration(icsDeclarationStatusUpdateEventPayload.LocalReferenceNumber);

                // If the declaration or its consignment is missing, or the number is null or
                // empty, the notification is still produced, just without a transport document.
                if (icsDeclaration?.Consignment != null && 
                    !string.IsNullOrEmpty(icsDeclaration.Consignment.TransportDocumentReferenceNumber))
                {
                    ics2ensDeclaration.transportDocument = icsDeclaration.Consignment.TransportDocumentReferenceNumber;
                }

                Logger.Debug(x => x.Message("Outputting IcsDeclarationStatusUpdateEventPayload:  [{0}]", icsDeclarationStatusUpdateEventPayload));
                var xmlContent = new XmlSerialization().SerializeObjectToXml(ics2ensDeclaration);

                // Any validation finding rejects the event, as in the other XML mappers.
                if (m_XmlDocumentValidator.ValidateXml(xmlContent, "ics2ensDeclarationUpdateNotification.xsd").Any())
                {
                    throw new System.Xml.Schema.XmlSchemaValidationException("The event payload does not match the ics2ensDeclarationUpdateNotification.xsd schema");
                }

                return xmlContent;
            }
            catch (System.Exception e)
            {
                // Every failure, including schema rejection and remote call errors, is logged here
                // and rethrown unchanged.
                Logger.Error(x => x.Message("Unexpected Exception thrown").Exception(e));
                throw;
            }
        }
    }
}
