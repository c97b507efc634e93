/*
 * Handles a failed synchronous response to a cancellation request. It chooses a failure status
 * from the HttpStatusCode metadata and finds the stored declaration by LRN. It then records that
 * status locally, raises a toast for it and publishes a status-update event. If no stored
 * declaration matches, it logs a warning and stops before any update, toast or publication. A
 * failed local update is logged and does not stop the toast or the event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Net;

using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Mpe.Ics.Contracts;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;

namespace CYRETIX.Sequoia.Mpe.Ics.MessageHandlers
{
    public class CancelDeclarationRequestErrorHandler : IHeliosRequestErrorHandler
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IIcsToastNotificationGenerator m_ToastNotificationGenerator;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IIcsDeclarationServiceClient m_IcsDeclarationService;
        /// <summary>
        /// The publisher client is built on first access through the property below and reused by
        /// this instance afterwards.
        /// </summary>
        private IPublisherServiceClient m_PublisherService;
        private IPublisherServiceClient PublisherService
        {
            get { return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient()); }
        }

        public CancelDeclarationRequestErrorHandler(IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService, IIcsToastNotificationGenerator toastNotificationGenerator, IXmlSerialization xmlSerialization)
        {
            m_LookupService = lookupService;
            m_ToastNotificationGenerator = toastNotificationGenerator;
            m_XmlSerialization = xmlSerialization;
            // The declaration client is obtained once here and serves both the lookup query and
            // the local status update.
            m_IcsDeclarationService = serviceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>();
        }

        public void HandleMessage(HeliosMessagePayload messagePayload)
        {
            Logger.Debug(x => x.Message("Processing synchronous response which indicates that the request to cancel a Import Control System declaration was not successfully passed to Helios"));

            String localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            String httpStatusCode = messagePayload.GetMetaDataValue("HttpStatusCode");
            // The communication-error status is the default, and only a BadRequest code replaces
            // it. A missing or empty status code, or any other code, keeps this default.
            int status = IcsDeclarationStatus.CommunicationErrorSubmittingCancellation;

            if (!String.IsNullOrEmpty(httpStatusCode))
            {
                // The enum's ToString gives the name "BadRequest", so the metadata must hold that
                // name. A numeric "400" would not match and would leave the communication-error
                // status.
                if(httpStatusCode == HttpStatusCode.BadRequest.ToString())
                {
                    status = IcsDeclarationStatus.FailedToBuildCancellation;
                }
            }

            IcsDeclarationInformation declarationInformation;

            // This return happens before the update, toast and publish steps, so an unknown LRN
            // produces only a warning.
            if (TryGetLocallyStoredDeclarationInformation(localReferenceNumber, out declarationInformation) == false)
            {
                Logger.Warn(x => x.Message("No matching ics declaration was located with LRN: [{0}] ", localReferenceNumber));
                return;
            }

            try
            {
                Logger.Debug(x => x.Message("Updating declaration status to [{0}] for Declaration with LRN: [{1}]", status, localReferenceNumber));
                // The MRN comes from the stored record, not from the payload. The timestamp is
                // local time.
                m_IcsDeclarationService.UpdateIcsDeclarationLocally(localReferenceNumber, declarationInformation.MovementReferenceNumber, status, DateTime.Now);
            }
            catch (Exception e)
            {
                Logger.Warn(y => y.Message(String.Format("An unexpected error occurred when attempting to UpdateIcsDeclarationLocally on ICS Declaration service for LRN: [{0}]", localReferenceNumber)).Exception(e));
            }

            // The filter embeds the integer status. The returned lookup supplies the Description
            // and Code used in both the toast and the event, so the two always agree.
            var notificationStatus = m_LookupService.GetSingleLookup<IIcsDeclarationStatusLookup>(String.Format("Code = {0}", status));
           
            m_ToastNotificationGenerator.GenerateToastFromNotification(localReferenceNumber, notificationStatus);

            // The LRN and MRN are taken from the stored record. The message log fields stay null.
            // StatusDate is a fresh DateTime.Now, so it can differ slightly from the time written
            // locally.
            var payload = new IcsDeclarationStatusUpdateEventPayload()
            {
                LocalReferenceNumber = declarationInformation.LocalReferenceNumber,
                MovementReferenceNumber = declarationInformation.MovementReferenceNumber,
                MessageLogIdentifier = null,
                MessageName = null,
                Status = notificationStatus.Description,
                StatusCode = notificationStatus.Code,
                StatusDate = DateTime.Now
            };

            // The event is published only after the stored declaration was found. It is sent as
            // XML under the ics2EnsDeclarationUpdateNotification name.
            PublisherService.PublishMessageAsync("MPE Service", "multicast", m_XmlSerialization.SerializeObjectToXml(payload),
                                                 "ics2EnsDeclarationUpdateNotification");
        }

        /// <summary>
        /// Queries stored declarations by LRN and returns true with the first match, or false with
        /// null. A null LRN is queried as an empty string. Single quotes are doubled to stay inside
        /// the quoted literal, so AB'1 becomes 'AB''1'. If several records match, only the first is
        /// used.
        /// </summary>
        private Boolean TryGetLocallyStoredDeclarationInformation(String localReferenceNumber, out IcsDeclarationInformation matchingIcsDeclaration)
        {
            //Get the corresponding movement reference number from database
            List<IcsDeclarationInformation> declarations = m_IcsDeclarationService.GetIcsDeclarations(new SequoiaQuery(String.Format("LocalReferenceNumber = '{0}'", (localReferenceNumber ?? String.Empty).Replace("'", "''"))));

            matchingIcsDeclaration = declarations.FirstOrDefault();

            return matchingIcsDeclaration != null;
        }
    }
}
