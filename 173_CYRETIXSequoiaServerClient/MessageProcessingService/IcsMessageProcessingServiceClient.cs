/*
 * Gives callers a typed entry point to the remote ICS message-processing service: each method
 * builds one request keyed by a local reference number and makes one call on the channel. The
 * proxy comes from the base class and sits in a using block, so it is released when the call ends,
 * whether it succeeds or throws. The four constructors cover the combinations of an optional
 * credential and an optional domain-entities provider. The provider is stored at construction; no
 * method here reads it.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Ics;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using System.Reflection;

namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService
{
    public class IcsMessageProcessingServiceClient : ServiceClient<IIcsMessageProcessingService>, IIcsMessageProcessingServiceClient
    {
        /// <summary>
        /// Built once for the class; GetCurrentMethod inside the static initializer resolves to
        /// this type, so the logger is tagged with it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Assigned only by the constructors that accept a provider; the other two constructors
        /// leave it null.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
 
        /// <summary>
        /// Only logs the endpoint name; the base class is given the configuration name.
        /// </summary>
        public IcsMessageProcessingServiceClient(string configurationEndPointName) 
            : base(configurationEndPointName)
        {
            Logger.Debug(x => x.Message("Creating a new ICS Message Processing Service Client using endpoint name:[{0}]", configurationEndPointName));
        }

        public IcsMessageProcessingServiceClient(string configurationEndPointName, ICredential credential)
            : base(configurationEndPointName, credential)
        {
            Logger.Debug(x => x.Message("Creating a new ICS Message Processing Service Client using endpoint name:[{0}]", configurationEndPointName));
        }

        /// <summary>
        /// Same as the endpoint-only constructor, but also keeps the provider; no null check is
        /// made on it.
        /// </summary>
        public IcsMessageProcessingServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            Logger.Debug(x => x.Message("Creating a new Ics Message Processing Service Client using endpoint name:[{0}]", configurationEndPointName));
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Combines a credential for the base connection with a stored provider.
        /// </summary>
        public IcsMessageProcessingServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {
            Logger.Debug(x => x.Message("Creating a new Ics Message Processing Service Client using endpoint name:[{0}]", configurationEndPointName));
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void SendImportControlSystemDeclaration(string localReferenceNumber)
        {
            // The using block disposes the proxy wrapper on every exit path, including a failed
            // remote call.
            using (ServiceClientWrapper<IIcsMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
            {
                serviceClientWrapper.Channel.SendImportControlSystemDeclaration(new SendImportControlSystemDeclarationRequest
                {
                    LocalReferenceNumber = localReferenceNumber
                });
            }
        }

        /// <summary>
        /// Sends only the local reference number; the service must find the declaration to cancel
        /// from that value alone.
        /// </summary>
        public void CancelImportControlSystemDeclaration(string localReferenceNumber)
        {
            using (ServiceClientWrapper<IIcsMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
            {
                serviceClientWrapper.Channel.CancelImportControlSystemDeclaration(new CancelImportControlSystemDeclarationRequest
                {
                    LocalReferenceNumber = localReferenceNumber
                });
            }
        }

        /// <summary>
        /// The message id is passed together with the reference number, so the service can tie the
        /// additional information to a specific message.
        /// </summary>
        public void SendImportControlSystemAdditionalInformation(string localReferenceNumber, Guid messageId)
        {
            using (ServiceClientWrapper<IIcsMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
            {
                serviceClientWrapper.Channel.SendImportControlSystemAdditionalInformation(new SendImportControlSystemAdditionalInformationRequest
                {
                    LocalReferenceNumber = localReferenceNumber,
                    MessageId = messageId
                });
            }
        }
    }
}
