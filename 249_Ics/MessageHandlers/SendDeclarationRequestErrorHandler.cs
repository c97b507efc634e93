/*
 * Handles a declaration that could not be passed to Helios. It reads the local reference number
 * and HTTP status from the payload metadata and picks a failure status. It then finds the stored
 * declaration and records that status on it locally. Last, it raises a toast and publishes a
 * status-update event as XML. If no stored declaration matches, it stops before any of these
 * steps. A failed local update is only logged, so the toast and the event still go out.
 */
using System;
using System.Net;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Mpe.Ics.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using System.Linq;

namespace CYRETIX.Sequoia.Mpe.Ics.MessageHandlers
{
    public class SendDeclarationRequestErrorHandler : IHeliosRequestErrorHandler
    {
        private readonly IIcsToastNotificationGenerator m_ToastNotificationGenerator;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IIcsDeclarationServiceClient m_IcsDeclarationService;
        /// <summary>
        /// Not injected: the PublisherService property creates it on first use and reuses it after
        /// that.
        /// </summary>
        private IPublisherServiceClient m_PublisherService;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private IPublisherServiceClient PublisherService
        {
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }

        public SendDeclarationRequestErrorHandler(
            IServiceClientFactory serviceClientFactory,
            IIcsToastNotificationGenerator toastNotificationGenerator,
            ISequoiaEntityLookupService lookupService,
            IXmlSerialization xmlSerialization)
        {
            m_ToastNotificationGenerator = toastNotificationGenerator;
            m_LookupService = lookupService;
            m_XmlSerialization = xmlSerialization;
            m_IcsDeclarationService = serviceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>();
        }

        public void HandleMessage(HeliosMessagePayload messagePayload)
        {
            Logger.Debug(x => x.Message("Processing synchronous response which indicates that the request to send a safety and security declaration was not successfully passed to Helios"));

            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            var httpStatusCode = messagePayload.GetMetaDataValue("HttpStatusCode");
            // Communication error is the default, used for a missing status code and for any code
            // other than bad request.
            var status = IcsDeclarationStatus.CommunicationErrorSubmittingDeclaration;

            if (!string.IsNullOrEmpty(httpStatusCode))
            {
                // The enum converts to its name, "BadRequest", so only that exact text matches. A
                // metadata value of "400" stays a communication error.
                if (httpStatusCode == HttpStatusCode.BadRequest.ToString())
                {
                    status = IcsDeclarationStatus.FailedToBuildDeclaration;
                }
            }

            IcsDeclarationInformation icsDeclaration;
            // Without a stored declaration there is no movement reference number to keep, so the
            // handler returns before the update, the toast and the event.
            if (!TryGetLocallyStoredDeclarationInformation(localReferenceNumber, out icsDeclaration))
            {
                Logger.Warn(x => x.Message("No matching ics declaration was located with LRN: [{0}] ", localReferenceNumber));
                return;
            }
            
            // Errors are caught and logged here so that a failed status write does not stop the
            // toast or the event below.
            try
            {
                Logger.Debug(x => x.Message("Updating declaration status to [{0}] for Declaration with LRN: [{1}]", status, localReferenceNumber));
                m_IcsDeclarationService.UpdateIcsDeclarationLocally(localReferenceNumber, icsDeclaration.MovementReferenceNumber, status, DateTime.Now);
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message(string.Format("An unexpected error occurred when attempting to UpdateIcsDeclarationLocally on ICS Declaration service for LRN: [{0}]", localReferenceNumber)).Exception(ex));
            }

            // The filter uses the enum name, for example "Code = FailedToBuildDeclaration". The
            // lookup's Description and Code then fill both the toast and the event.
            var declarationStatus = m_LookupService.GetSingleLookup<IIcsDeclarationStatusLookup>(string.Format("Code = {0}", status));
            m_ToastNotificationGenerator.GenerateToastFromNotification(localReferenceNumber, declarationStatus);

            // The reference numbers come from the stored declaration, not the payload. Both
            // message fields are left null.
            var declarationUpdate = new IcsDeclarationStatusUpdateEventPayload
            {
                LocalReferenceNumber = icsDeclaration.LocalReferenceNumber,
                MovementReferenceNumber = icsDeclaration.MovementReferenceNumber,
                MessageLogIdentifier = null,
                MessageName = null,
                Status = declarationStatus.Description,
                StatusCode = declarationStatus.Code,
                StatusDate = DateTime.Now
            };
            
            // Sent as XML with the sender "MPE Service", the mode "multicast" and the name
            // "ics2EnsDeclarationUpdateNotification".
            PublisherService.PublishMessageAsync("MPE Service", "multicast", m_XmlSerialization.SerializeObjectToXml(declarationUpdate), "ics2EnsDeclarationUpdateNotification");
        }

        private bool TryGetLocallyStoredDeclarationInformation(string localReferenceNumber, out IcsDeclarationInformation matchingIcsDeclaration)
        {
            // Single quotes are doubled inside the quoted literal, so O'Neil becomes 'O''Neil'. A
            // null reference number becomes an empty literal.
            var query = new SequoiaQuery(string.Format("LocalReferenceNumber = '{0}'", (localReferenceNumber ?? string.Empty).Replace("'", "''")));
            var matchingIcsDeclarations = m_IcsDeclarationService.GetIcsDeclarations(query);
            
            // Only the first match is used; any further declarations with the same reference
            // number are ignored.
            matchingIcsDeclaration = matchingIcsDeclarations.FirstOrDefault();
            
            return matchingIcsDeclaration != null;
        }
    }
}
