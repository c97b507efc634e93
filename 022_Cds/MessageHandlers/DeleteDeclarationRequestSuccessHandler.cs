/*
 * After a successful delete request, records the Helios message id against the CDS message log
 * entry named by the payload's MessageId.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Mpe.Cds.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using System;
using System.Reflection;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers
{
    public class DeleteDeclarationRequestSuccessHandler : RequestSuccessHandlerBase, IHeliosRequestSuccessHandler
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ICdsDeclarationServiceClient m_CdsDeclarationService;

        /// <summary>
        /// Only the declaration service client is taken from the factory, since the base class
        /// holds nothing.
        /// </summary>
        public DeleteDeclarationRequestSuccessHandler(IServiceClientFactory serviceClientFactory) : base()
        {
            m_CdsDeclarationService = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
        }

        /// <summary>
        /// Payloads without a Helios id are ignored silently. Otherwise MessageId must parse as an
        /// integer, or int.Parse throws before the log is updated.
        /// </summary>
        public void HandleMessage(HeliosMessagePayload messagePayload)
        {
            if (messagePayload.HeliosMessageId != null)
            {
                var heliosMessageId = (Guid)messagePayload.HeliosMessageId;
                var messageId = int.Parse(messagePayload.GetMetaDataValue("MessageId"));

                Logger.Debug(x => x.Message("About to invoke CDS Declaration Service to set Helios Message ID [{0}] for MessageID: [{1}]", heliosMessageId, messageId));

                m_CdsDeclarationService.SetHeliosMessageIdOnCdsMessageLog(messageId, heliosMessageId);
            }
        }
    }
}
