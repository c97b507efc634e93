/*
 * Handles a failed send of a CDS declaration message. It maps the payload's message action to a
 * fixed status id, loads that status lookup and writes a failure entry to the CDS message log.
 * When the payload carries a local reference number, it also updates the declaration's status,
 * fetches the declaration and calls the inherited PublishDeclarationNotificationMessage to notify
 * the submitting user. A JSON reason in the payload is parsed defensively, so bad JSON is logged
 * rather than thrown.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Mpe.Cds.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers
{
    public class DeclarationActionRequestErrorHandler : RequestErrorHandlerBase, IHeliosRequestErrorHandler
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ICdsDeclarationServiceClient m_CdsDeclarationService;
        protected IMessageLogServiceClient m_MessageLogService;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Service clients come from the factory, while the lookup service is injected directly.
        /// The base constructor keeps the container used for its lazily resolved notification
        /// services.
        /// </summary>
        public DeclarationActionRequestErrorHandler(IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService, IXmlSerialization xmlSerialization, IUnityContainer unityContainer) : base(serviceClientFactory, xmlSerialization, unityContainer)
        {
            m_CdsDeclarationService = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
            m_MessageLogService = serviceClientFactory.GetServiceClient<IMessageLogServiceClient>();
            m_LookupService = lookupService;
        }

        public void HandleMessage(HeliosMessagePayload messagePayload)
        {
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");

            // The action name picks a status id string, and Guid.Parse turns it into the Guid's
            // default lowercase hyphenated form inside the lookup filter. This lookup runs even
            // when the LRN is empty.
            var messageActionGuid = SetMessageActionFromPayload(messagePayload.MessageAction);
            var declarationStatusLookup = m_LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Id = '{0}'", Guid.Parse(messageActionGuid)));

            // int.Parse throws if MessageId is missing or not a whole number, which ends handling
            // before anything is saved.
            var messageId = int.Parse(messagePayload.GetMetaDataValue("MessageId"));

            Logger.Debug(x => x.Message("Communication error received when sending message with ID:[{0}]", messageId));

            var reasonForMessageNotSentPayload = messagePayload.GetMetaDataValue("ReasonForMessageNotSent");

            ReasonForMessageNotSent reasonForMessageNotSentPayLoadDeserialized = null;
            // An empty or missing reason skips parsing and leaves the deserialized value null, so
            // the null-conditional checks below short-circuit.
            if (!string.IsNullOrEmpty(reasonForMessageNotSentPayload))
            {
                Logger.Debug(x => x.Message("Retrieving reason(s) for Communication error received."));

                reasonForMessageNotSentPayLoadDeserialized = TryDeserialiseDeserializeObject(reasonForMessageNotSentPayload);
            }
            var reasonForMessageNotSends = new List<string>();
            if (reasonForMessageNotSentPayLoadDeserialized?.ResponseStatus?.Errors != null && reasonForMessageNotSentPayLoadDeserialized.ResponseStatus.Errors.Any())
            {
                Logger.Debug(x => x.Message("Adding reason(s) for Communication error received to the message log.."));

                reasonForMessageNotSends.AddRange(reasonForMessageNotSentPayLoadDeserialized.ResponseStatus.Errors.Select(responseStatusError => responseStatusError.Message));
            }

            // DateTime.Parse uses the current culture, so SubmittedOn must be in a format that
            // culture accepts, or handling stops before the log entry is written.
            var submittedOn = DateTime.Parse(messagePayload.GetMetaDataValue("SubmittedOn"));
            var submittedBy = messagePayload.GetMetaDataValue("SubmittedBy");

            // The entry is written before the LRN check, so a failure is logged even when no
            // declaration can be identified.
            m_CdsDeclarationService.SaveCdsMessageLog(localReferenceNumber, reasonForMessageNotSentPayload, messageId,
                "Failure", "Communication Error", submittedOn, submittedBy, null);

            Logger.Debug(x => x.Message("Processing Response Type [{0}]. Updating declaration status to Communication Failure for Declaration with LRN: [{1}]", messagePayload.CommunicationType, localReferenceNumber));

            if (!string.IsNullOrEmpty(localReferenceNumber))
            {
                // DateTime.Now stamps the status change in the server's local time.
                m_CdsDeclarationService.UpdateCdsDeclarationStatusByLrn(localReferenceNumber, declarationStatusLookup, DateTime.Now);
                var cdsDeclarationIdentifier = m_CdsDeclarationService.GetDeclarationIdentifierFromLrn(localReferenceNumber);
                // GetCdsDeclaration logs and rethrows, so a failed fetch prevents the
                // notification.
                var cdsDeclaration = GetCdsDeclaration(cdsDeclarationIdentifier);
                // The status Id selects the toast creator in the base class, and submittedBy is
                // the user name it looks up to address the notification.
                PublishDeclarationNotificationMessage(cdsDeclaration, localReferenceNumber, declarationStatusLookup.Id, submittedBy);
            }
        }

        /// <summary>
        /// With MissingMemberHandling.Error, any JSON property that has no matching member raises
        /// an error, as does malformed JSON. Either way the exception is logged with the raw
        /// payload and replaced by a placeholder holding one generic error message.
        /// </summary>
        private static ReasonForMessageNotSent TryDeserialiseDeserializeObject(string reasonForMessageNotSentPayload)
        {
            try
            {
                return JsonConvert.DeserializeObject<ReasonForMessageNotSent>(reasonForMessageNotSentPayload, new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Error });
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to deserialize reasonForMessageNotSentPayload: [{0}]", reasonForMessageNotSentPayload).Exception(e));
                return new ReasonForMessageNotSent
                {
                    ResponseStatus = new ResponseStatus
                    {
                        Errors = new List<MessageNotSentError>
                        {
                            new MessageNotSentError
                            {
                                Message = "An unexpected exception occurred when attempting to deserialize reasonForMessageNotSentPayload"
                            }
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Logs the identifier's Id with the exception, then uses throw; so the original stack
        /// trace reaches the caller.
        /// </summary>
        private ICdsDeclaration GetCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier)
        {
            try
            {
                return m_CdsDeclarationService.GetDeclaration(cdsDeclarationIdentifier);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when attempting to Get Declaration with ID: [{0}]", cdsDeclarationIdentifier.Id).Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Maps three known send actions to their own fixed status id strings. Any other value,
        /// null included, falls to the default id, so every action resolves to some status.
        /// </summary>
        private string SetMessageActionFromPayload(string messagePayloadMessageAction)
        {
            switch (messagePayloadMessageAction)
            {
                case "SendCdsDeclaration":
                    return "83499968-DB00-4BD9-9292-A8A5009ABBD9";
                case "SendCdsDeclarationAmendment":
                    return "EC274CC3-7908-4DC1-9D9F-74F83CB9AFFF";
                case "SendCdsDeclarationArrival":
                    return "59E32C7A-8CA1-4960-9E59-13A681509C4A";
                default:
                    return "B8586E89-30F9-410F-A891-BC7F969BB07E";
            }
        }
    }
}
