/*
 * Processes a declaration status notification and, later, publishes the errors of the newest REJ
 * message when the status is one of three fixed lookups. HandleNotificationMessage maps the
 * notification's status code to a status lookup, writes the new status, reloads the declaration,
 * publishes a status update, stores the lookup description as MessageStatus and notifies the user.
 * NotificationPostProcess reads the lookup saved in a field by HandleNotificationMessage, so it
 * must run after that call on the same instance. Errors go out as an XML payload, on a live or
 * test topic chosen by the declaration's dress-rehearsal flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
    public class RejNotificationProcessor : NotificationProcessorBase
    {
        /// <summary>
        /// Written by HandleNotificationMessage and read by NotificationPostProcess, so the
        /// instance carries this lookup between the two calls.
        /// </summary>
        ICdsDeclarationStatusLookup m_CdsDeclarationStatusLookup;

        public override string MessageStatus {get; set;}

        public override bool AbortMessage { get; set; }

        public RejNotificationProcessor(IUnityContainer container) : base(container)
        {
        }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public override void HandleNotificationMessage(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier)
        {
            m_CdsDeclarationStatusLookup = GetCdsDeclarationStatusLookupByHeliosMessageStatusCode(messageNotification.DeclarationStatusCode);

            //Update declaration status
            UpdateDeclarationStatus(declarationIdentifier, m_CdsDeclarationStatusLookup, messageNotification.ActionDateUtc);

            // Loaded once after the status update; this one instance feeds both the pub/sub status
            // update and the user notification below.
            var declaration = GetDeclaration(declarationIdentifier);

            PublishDeclarationStatusUpdatePubSubNotification(declaration, declarationIdentifier);

            // MessageStatus here is the lookup's description text, unlike the code-based mapping
            // other processors use.
            MessageStatus = m_CdsDeclarationStatusLookup.Description;

            //generate MPE pubsub notification (for email client)
            NotifyUserOfImportantDeclarationStatus(messageNotification, declaration, declarationIdentifier, m_CdsDeclarationStatusLookup, "CUSDEC");

        }

        public override void NotificationPostProcess(ICdsMessageNotification messageNotification)
        {
            // Error publishing runs only for these three status lookup Ids; any other status skips
            // post-processing entirely.
            if (new[]{Guid.Parse("C45AAB4C-F32C-4515-B45E-74CA799C99A3"),
                      Guid.Parse("08102C5D-79CD-435B-99CE-A8F00101283F"),
                      Guid.Parse("DA57AC15-53A8-4770-8A67-A8F001018299")}.Contains(m_CdsDeclarationStatusLookup.Id))
            {
                // Keeps only messages that carry a notification of type "REJ" (case-sensitive
                // Equals), sorts by CreationDate ascending and takes the last, which is the newest
                // such message.
                var cdsMessage = CdsDeclarationServiceClient.GetCdsMessages(messageNotification.LocalReferenceNumber)
                    .Where(x => x.Notification != null && x.Notification.NotificationType.Equals("REJ"))
                    .OrderBy(x => x.CreationDate)
                    .LastOrDefault();

                // Null when the LRN has no REJ message, in which case nothing is published.
                if (cdsMessage != null)
                {
                    // The identifier of the REJ message, not of the declaration, is passed on and
                    // used to fetch that message's errors.
                    var identifier = DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(cdsMessage);
                    ProcessErrorsToPublish(identifier, messageNotification);
                }
            }
        }

        private void ProcessErrorsToPublish(IEntityIdentifier declarationIdentifier, ICdsMessageNotification messageNotification)
        {
            var declarationsInfo = CdsDeclarationServiceClient.GetCdsDeclarationInformation(
                new SequoiaQuery($"LocalReferenceNumber = '{messageNotification.LocalReferenceNumber}'")
                );
            // Only the first match by LRN is used; a null or empty result leaves this null, which
            // the checks below treat as "no stored declaration".
            var declarationToPublish = declarationsInfo?.FirstOrDefault();

            var cdsDeclarationErrors = CdsDeclarationServiceClient.GetDeclarationErrorsFromMessage(declarationIdentifier);
            var cdsDeclarationErrorNotificationInternalPayload = new CdsDeclarationErrorNotificationInternalPayload
            {
                LocalReferenceNumber = messageNotification.LocalReferenceNumber
            };

            // Exactly one MRN field is set: the stored declaration's MRN as accepted when present,
            // otherwise the notification's MRN as the error MRN.
            if (!string.IsNullOrEmpty(declarationToPublish?.MovementReferenceNumber))
            {
                cdsDeclarationErrorNotificationInternalPayload.AcceptedMovementReferenceNumber = declarationToPublish.MovementReferenceNumber;
            }
            else
            {
                cdsDeclarationErrorNotificationInternalPayload.ErrorMovementReferenceNumber = messageNotification.MovementReferenceNumber;
            }

            cdsDeclarationErrorNotificationInternalPayload.CdsDeclarationErrors = new List<CdsDeclarationError> { };
            foreach (var cdsError in cdsDeclarationErrors)
            {
                var errorDto = new CdsDeclarationError { ErrorMessage = cdsError.ErrorMessage };
                // Errors without additional information are sent with their message only.
                if (cdsError.AdditionalInformation != null)
                {
                    // Group numbers restart at 1 for each error, e.g. an error with three
                    // information entries yields groups 1, 2 and 3 in their enumeration order.
                    var groupNumber = 0;
                    foreach (var errorAdditionalInformation in cdsError.AdditionalInformation)
                    {
                        groupNumber++;
                        errorDto.AdditionalInformation.Add(new CdsDeclarationErrorAdditionalInformation
                        {
                            ErrorAdditionalInformation = errorAdditionalInformation.Information.ToList(),
                            GroupNumber = groupNumber
                        });
                    }
                }
                cdsDeclarationErrorNotificationInternalPayload.CdsDeclarationErrors.Add(errorDto);
            }

            var errorSrp = new XmlSerialization().SerializeObjectToXml(cdsDeclarationErrorNotificationInternalPayload);
            // The == true comparison makes a missing declaration count as not a dress rehearsal,
            // so it publishes to the live topic.
            var topic = declarationToPublish?.IsTraderDressRehearsal == true
                ? "cdsTestDeclarationErrorNotification"
                : "cdsDeclarationErrorNotification";
            PublishPublicationMessage(errorSrp, topic);
        }
    }
}
