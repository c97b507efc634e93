/*
 * Handles a Helios request error for an additional-information response on an ICS declaration by
 * choosing a failure status, recording it on the locally stored declaration, raising a toast for
 * the user and multicasting a status update event. The status comes from the payload's
 * HttpStatusCode metadata, and the declaration is found by its LRN. If no declaration matches,
 * handling stops after a warning. A failed local update is only logged, while a failed toast stops
 * the publish.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Mpe.Ics.Contracts;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Server.Client;
using System;
using System.Linq;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using System.Reflection;

namespace CYRETIX.Sequoia.Mpe.Ics.MessageHandlers
{
    public class AdditionalInformationQueryRequestErrorHandler : IHeliosRequestErrorHandler
    {
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IIcsToastNotificationGenerator m_ToastNotificationGenerator;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IIcsDeclarationServiceClient m_IcsDeclarationService;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Created on first access and reused after that, unlike the other clients, which come in
        /// through the constructor.
        /// </summary>
        private IPublisherServiceClient m_PublisherService;
        private IPublisherServiceClient PublisherService
        {
            get
            {
                return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient());
            }
        }

        public AdditionalInformationQueryRequestErrorHandler(
            IServiceClientFactory serviceClientFactory, 
            ISequoiaEntityLookupService lookupService, 
            IIcsToastNotificationGenerator toastNotificationGenerator,
            IXmlSerialization xmlSerialization)
        {
            m_LookupService = lookupService;
            m_ToastNotificationGenerator = toastNotificationGenerator;
            m_XmlSerialization = xmlSerialization;
            m_IcsDeclarationService = serviceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>();
        }
        public void HandleMessage(HeliosMessagePayload messagePayload)
        {
            Logger.Debug(x => x.Message("Processing synchronous response which indicates that the request to send additional information for an Import Control System declaration was not successfully passed to Helios"));

            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");

            // Default status when the HTTP code is missing or is anything other than bad request.
            int status = IcsDeclarationStatus.CommunicationErrorSubmittingInformationResponse;

            var httpStatusCode = messagePayload.GetMetaDataValue("HttpStatusCode");

            if (!string.IsNullOrEmpty(httpStatusCode))
            {
                // Compares against the enum name, so the metadata must hold "BadRequest"; a
                // numeric "400" keeps the communication error status.
                if (httpStatusCode == System.Net.HttpStatusCode.BadRequest.ToString())
                {
                    status = IcsDeclarationStatus.FailedToBuildInformationResponse;
                }
            }

            IcsDeclarationInformation matchingIcsDeclaration;

            // The helper returns true when no declaration matches, and that case ends handling
            // here with only a warning.
            if (TryGetLocallyStoredDeclarationInformation(localReferenceNumber, out matchingIcsDeclaration))
            {
                Logger.Warn(x => x.Message("No matching ics declaration was located with LRN: [{0}] ", localReferenceNumber));
                return;
            }

            // Errors here are logged as warnings and swallowed, so the toast and publish below
            // still run with the chosen status.
            try
            {
                Logger.Debug(x => x.Message("Updating declaration status to [{0}] for Declaration with LRN: [{1}]", status, localReferenceNumber));

                m_IcsDeclarationService.UpdateIcsDeclarationLocally(localReferenceNumber, matchingIcsDeclaration.MovementReferenceNumber, status, DateTime.Now);
            }
            catch (Exception e)
            {
                Logger.Warn(x => x.Message(string.Format(@"An unexpected error occurred when attempting to UpdateIcsDeclarationLocally on ICS Declaration service for LRN: [{0}]", localReferenceNumber)).Exception(e));
            }

            // For a status code n the filter reads "Code = n"; the lookup's Description and Code
            // feed both the toast and the event payload.
            var icsStatusLookup = m_LookupService.GetSingleLookup<IIcsDeclarationStatusLookup>(string.Format("Code = {0}", status));

            m_ToastNotificationGenerator.GenerateToastFromNotification(localReferenceNumber, icsStatusLookup);
            // Message log id and name are left null, the LRN and MRN come from the stored
            // declaration, and the date is the local time at publishing.
            var statusUpdatePayload = new IcsDeclarationStatusUpdateEventPayload
            {
                LocalReferenceNumber = matchingIcsDeclaration.LocalReferenceNumber,
                MovementReferenceNumber = matchingIcsDeclaration.MovementReferenceNumber,
                MessageLogIdentifier = null,
                MessageName = null,
                Status = icsStatusLookup.Description,
                StatusCode = icsStatusLookup.Code,
                StatusDate = DateTime.Now
            };
            PublisherService.PublishMessageAsync("MPE Service", "multicast", m_XmlSerialization.SerializeObjectToXml(statusUpdatePayload), "ics2EnsDeclarationUpdateNotification");
        }
        private bool TryGetLocallyStoredDeclarationInformation(string localReferenceNumber, out IcsDeclarationInformation matchingIcsDeclaration)
        {
            // Single quotes are doubled and a null LRN becomes empty, so LRN AB'1 yields the
            // filter LocalReferenceNumber = 'AB''1'.
            var icsDeclarationInformation = m_IcsDeclarationService.GetIcsDeclarations((ISequoiaQuery)new SequoiaQuery(string.Format("LocalReferenceNumber = '{0}'", (localReferenceNumber ?? string.Empty).Replace("'", "''"))));
            matchingIcsDeclaration = icsDeclarationInformation.FirstOrDefault();
            // Only the first result is used; a true result means nothing was found, and the out
            // value is then null.
            return matchingIcsDeclaration == null;
        }
    }
}
