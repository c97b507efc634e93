using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Mpe.Cds.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CdsDocumentUploadStatusEnum = CYRETIX.Sequoia.Common.Domain.Enum.CdsDocumentUploadStatusEnum;
using Microsoft.Practices.Unity;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Enum;
using System;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers
{
    /// <summary>
    /// Class which describes a Sequoia defined response status which comes back on every Helios response
    /// </summary>
    public class ResponseStatus
    {
        /// <summary>
        /// Contains a list of Errors which occurred when Helios sent the response
        /// </summary>
        public List<MessageNotSentError> Errors { get; set; }
    }

    /// <summary>
    /// This class describes a Sequoia defined error class which is in a Helios response and indicates the reason
    /// the message was not processed by Helios
    /// </summary>
    public class MessageNotSentError
    {
        /// <summary>
        /// Contains an error received from helios describing why a message was not sent to QUASALIX
        /// </summary>
        public string Message { get; set; }
    }

    /// <summary>
    /// Handler class which is used to handle a successful response received from Helios as a result of a request to send a declaration amendment
    /// </summary>
    public class SendDeclarationAmendmentRequestSuccessHandler : RequestSuccessHandlerBase, IHeliosRequestSuccessHandler
    {
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationService;

        public SendDeclarationAmendmentRequestSuccessHandler(IServiceClientFactory serviceClientFactory) :
            base()
        {
            m_CdsDeclarationService =
                serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
        }

        /// <summary>
        /// From the QUASALIX documentation our interpretation is that it is possible to receiver two or more Declaration IDs for a given message
        /// ID against Declaration Amendment. However here when we receive a successful response we make the assumption that we will receive
        /// exactly one Declaration ID
        /// 
        /// It is expected in the MessagePayload that the MessageId will be injected to the event by way of the metadata. If we don't have a value for MessageId here
        /// we are unable to update our system with the Helios MessageId for this message so we throw an exception. If we don't have a HeliosMessageId
        /// there is no need to update our system so no exception is raised
        /// </summary>
        /// <param name="messagePayload">The message which has been retrieved from HeliosMessageStore and is ready for processing</param>
        public void HandleMessage(HeliosMessagePayload messagePayload)
        {
            if (messagePayload.HeliosMessageId.HasValue)
            {
                var heliosMessageId = messagePayload.HeliosMessageId.Value;
                var messageId = Int32.Parse(messagePayload.GetMetaDataValue("MessageId"));

                // Update our system to relate Helios ID and Sequoia ID
                Logger.Debug(x => x.Message("About to invoke CDS Declaration Service to set Helios Message ID [{0}] for MessageID: [{1}]", heliosMessageId, messageId));
                m_CdsDeclarationService.SetHeliosMessageIdOnCdsMessageLog(messageId, heliosMessageId);
            }
        }

        private static readonly ILoggingService Logger = new LoggerFactory()
                    .GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }

    /// <summary>
    /// Handler class which is used to handle a successful response received from Helios as a result of a request to arrive a declaration
    /// </summary>
    public class ArriveCdsDeclarationRequestSuccessHandler : RequestSuccessHandlerBase, IHeliosRequestSuccessHandler
    {
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationService;

        public ArriveCdsDeclarationRequestSuccessHandler(IServiceClientFactory serviceClientFactory) :
            base()
        {
            m_CdsDeclarationService =
                serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
        }

        /// <summary>
        /// It is expected in the MessagePayload that the MessageId will be injected to the event by way of the metadata. If we don't have a value for MessageId here
        /// we are unable to update our system with the Helios MessageId for this message so we throw an exception. If we don't have a HeliosMessageId
        /// there is no need to update our system so no exception is raised
        /// 
        /// There is no functionality to handle an ARV IE912 being returned due to Sequoia using Batch messaging for arrivals
        /// </summary>
        /// <param name="messagePayload">The message which has been retrieved from HeliosMessageStore and is ready for processing</param>
        public void HandleMessage(HeliosMessagePayload messagePayload)
        {
            if (messagePayload.HeliosMessageId.HasValue)
            {
                var heliosMessageId = messagePayload.HeliosMessageId.Value;
                var messageId = Int32.Parse(messagePayload.GetMetaDataValue("MessageId"));

                // Update our system to relate Helios ID and Sequoia ID
                Logger.Debug(x => x.Message("About to invoke CDS Declaration Service to set Helios Message ID [{0}] for MessageID: [{1}]", heliosMessageId, messageId));
                m_CdsDeclarationService.SetHeliosMessageIdOnCdsMessageLog(messageId, heliosMessageId);
            }
        }

        private static readonly ILoggingService Logger = new LoggerFactory()
                    .GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }

    /// <summary>
    /// Handler class which is used to handle a successful response received from Helios as a result of a request to send a safety and security declaration
    /// </summary>
    public class SendSafetyAndSecurityDeclarationSuccessHandler : RequestSuccessHandlerBase, IHeliosRequestSuccessHandler
    {
        /// <summary>
        /// A successful request response may contain a HeliosId, however as this is not expected in this instance we don't handle it
        /// 
        /// It is expected in the MessagePayload that the LocalReferenceNumber will be injected to the event by way of the metadata.
        /// </summary>
        /// <param name="messagePayload">The message which has been retrieved from HeliosMessageStore and is ready for processing</param>
        public void HandleMessage(HeliosMessagePayload messagePayload)
        {
            Logger.Debug(x => x.Message("Processing synchonous response which indicates that the request to send a safety and security declaration was successfully passed to Helios"));
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            Logger.Debug(x => x.Message("The request to send Safety and Security declaration was successfully sent to Helios for declaration with LRN: [{0}]", localReferenceNumber));
        }

        private static readonly ILoggingService Logger = new LoggerFactory()
                    .GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }

    public class SendSafetyAndSecurityDeclarationErrorHandler : IHeliosRequestErrorHandler
    {
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationService;

        public SendSafetyAndSecurityDeclarationErrorHandler(IServiceClientFactory serviceClientFactory) :
            base()
        {
            m_CdsDeclarationService = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
        }

        /// <summary>
        /// Handle Helios error response indicating that Helios were unable to process the message for onward sending to QUASALIX
        /// 
        /// It is expected in the MessagePayload that the LocalReferenceNumber will be injected to the event by way of the metadata.
        /// </summary>
        /// <param name="messagePayload"></param>
        public void HandleMessage(HeliosMessagePayload messagePayload)
        {
            Logger.Debug(x => x.Message("Processing synchonous response which indicates that the request to send a safety and security declaration was not successfully passed to Helios"));
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            var decl = m_CdsDeclarationService.GetLocallyStoredSafetyAndSecurityDeclaration(localReferenceNumber);
            if (null == decl)
            {
                Logger.Warn(x => x.Message(string.Format("An error notification was received for LRN: [{0}] but no Safety and Security declaration found in local database", localReferenceNumber)));
                return;
            }

            try
            {
                Logger.Debug(x => x.Message("Updating declaration status to [{0}] for Declaration with LRN: [{1}]", SafetyAndSecurityDeclarationStatus.CommunicationErrorSubmittingDeclaration, localReferenceNumber));
                m_CdsDeclarationService.UpdateLocalSafetyAndSecurityDeclaration(localReferenceNumber, null,
                        SafetyAndSecurityDeclarationStatus.CommunicationErrorSubmittingDeclaration, DateTime.Now);
            }
            catch (Exception e)
            {
                Logger.Warn(x => x.Message(string.Format("An unexpected error occurred when attempting to UpdateLocalSafetyAndSecurityDeclaration on CDS Declaration service for LRN: [{0}]", localReferenceNumber)).Exception(e));

            }
        }

        private static readonly ILoggingService Logger = new LoggerFactory()
                    .GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }

    /// <summary>
    /// Handler class which is used to handle an error response received from Helios as a result of a request to Upload Document
    /// </summary>
    public class UploadDocumentRequestErrorHandler : RequestErrorHandlerBase, IHeliosRequestErrorHandler
    {
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationService;
        protected IMessageLogServiceClient m_MessageLogService;
        private readonly ISequoiaEntityLookupService m_LookupService;

        public UploadDocumentRequestErrorHandler(IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService, IXmlSerialization xmlSerialization, IUnityContainer unityContainer) :
            base(serviceClientFactory, xmlSerialization, unityContainer)
        {
            m_CdsDeclarationService =
                serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
            m_MessageLogService =
                serviceClientFactory.GetServiceClient<IMessageLogServiceClient>();
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Handle Helios error response indicating that Helios were unable to process the message for onward sending to QUASALIX
        /// 
        /// It is expected in the MessagePayload that the LocalReferenceNumber will be injected to the event by way of the metadata.
        /// </summary>
        /// <param name="messagePayload"></param>
        public void HandleMessage(HeliosMessagePayload messagePayload)
        {
            var localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");
            var filename = messagePayload.GetMetaDataValue("OriginalFileName");
            string documentFilename = messagePayload.GetMetaDataValue("DocumentFilename");

            Logger.Debug(x => x.Message("Processing Communication Response message. Invoking CDS Declaration service to update document with filename: [{0}] for CDS Declaration with LRN: [{1}].", filename, localReferenceNumber));

            try
            {
                // Invoke service to update document upload status
                m_CdsDeclarationService.UpdateDocumentUploadStatus(
                    localReferenceNumber,
                    filename,
                    CdsDocumentUploadStatusEnum.Failed,
                    null,
                    DateTime.Now,
                    documentFilename
                    );
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to invoke UpdateDocumentUploadStatus on CDS Declaration service").Exception(e));
                throw;
            }
        }

        private static readonly ILoggingService Logger = new LoggerFactory()
                    .GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
