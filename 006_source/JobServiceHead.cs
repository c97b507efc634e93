// The head of the job service (attributes, fields, constructor, service clients) as the operations in the other
// JobService pieces use it; written from DocGen's JobService.cs, whose operations are of another version and stay out.
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.JobService.JobReport;
using CYRETIX.Sequoia.JobService.Proxies;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.LicenceService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;

namespace CYRETIX.Sequoia.JobService
{
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public partial class JobService : IJobService
    {
        /// <summary>
        /// Set once in the constructor and never reassigned. The constructor does no null checks,
        /// so a null dependency only fails where it is first used.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IJobDataProvider m_JobDataProvider;
        private readonly IJobAssociationDataProvider m_JobAssociationDataProvider;
        private readonly IJobReportProvider m_JobReportProvider;
        private readonly IPublisherServiceProxy m_PublisherServiceProxy;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IJsonSerializer m_JsonSerializer;
        private readonly IPublisherServiceClient m_PublisherServiceClient;
        private readonly IClientIdentityService m_ClientIdentityService;

        /// <summary>
        /// These clients are created on first use by the properties below. Because the service is
        /// PerCall, each instance, and so each cached client, lasts for a single call.
        /// </summary>
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private IUserServiceClient m_UserServiceClient;
        private IDeclarationServiceClient m_DeclarationServiceClient;
        private IExportMessageProcessingServiceClient m_ExportMessageProcessingServiceClient;
        private ILicenceServiceClient m_LicenceServiceClient;

        /// <summary>
        /// Gives derived types read access to the injected data providers and the entity provider.
        /// </summary>
        protected IJobDataProvider DataProvider
        {
            get { return m_JobDataProvider; }
        }

        protected IJobAssociationDataProvider AssociationDataProvider
        {
            get { return m_JobAssociationDataProvider; }
        }

        protected IDomainEntitiesProvider DomainEntitiesProvider
        {
            get { return m_DomainEntitiesProvider; }
        }

        /// <summary>
        /// Creates the linking client on first access and stamps it with the credential from the
        /// current OperationContext. Later accesses within the same call reuse that client and its
        /// credential. None of the other lazy clients here set a Credential.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                if (m_EntityLinkingServiceClient != null)
                {
                    return m_EntityLinkingServiceClient;
                }
                // The client is stored in the field before its Credential is set, and the same
                // instance is returned afterwards.
                m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                m_EntityLinkingServiceClient.Credential = GetCredentialFromOperationContext(OperationContext.Current);
                return m_EntityLinkingServiceClient;
            }
        }

        private IDeclarationServiceClient DeclarationServiceClient
        {
            // Uses ?? to create the client once and then reuse it. No credential is attached to
            // it.
            get { return m_DeclarationServiceClient ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>()); }
        }

        private IExportMessageProcessingServiceClient ExportMessageProcessingServiceClient
        {
            get { return m_ExportMessageProcessingServiceClient ?? (m_ExportMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<IExportMessageProcessingServiceClient>()); }
        }

        private IUserServiceClient UserServiceClient
        {
            get { return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
        }

        private ILicenceServiceClient LicenceServiceClient
        {
            get { return m_LicenceServiceClient ?? (m_LicenceServiceClient = m_ServiceClientFactory.GetServiceClient<ILicenceServiceClient>()); }
        }

        /// <summary>
        /// Only stores the dependencies. No service clients are created here; they are created
        /// lazily on first use.
        /// </summary>
        public JobService(IDomainEntitiesProvider domainEntitiesProvider,
                          IJobDataProvider jobDataProvider,
                          IJobAssociationDataProvider jobAssociationDataProvider,
                          IJobReportProvider jobReportProvider,
                          IPublisherServiceProxy publisherServiceProxy,
                          IXmlSerialization xmlSerialization,
                          ISequoiaEntityLookupService lookupService,
                          IServiceClientFactory serviceClientFactory,
                          IJsonSerializer jsonSerializer,
                          IPublisherServiceClient publisherServiceClient,
                          IClientIdentityService clientIdentityService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_JobDataProvider = jobDataProvider;
            m_JobAssociationDataProvider = jobAssociationDataProvider;
            m_JobReportProvider = jobReportProvider;
            m_PublisherServiceProxy = publisherServiceProxy;
            m_XmlSerialization = xmlSerialization;
            m_LookupService = lookupService;
            m_ServiceClientFactory = serviceClientFactory;
            m_JsonSerializer = jsonSerializer;
            m_PublisherServiceClient = publisherServiceClient;
            m_ClientIdentityService = clientIdentityService;
        }

        /// <summary>
        /// Publishes the job's entity identifier, not the header. The identifier is
        /// binary-serialized and passed to PublishMessage with "multicast" as the recipient and
        /// "jobLinksUpdate" as the event operation.
        /// </summary>
        private void PublishJobLinksUpdateEvent(IJobHeader updatedJobHeader)
        {
            var jobReferenceBytes = Utilities.BinarySerializeObject(DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(updatedJobHeader));
            m_PublisherServiceProxy.PublishMessage("multicast", "jobLinksUpdate", jobReferenceBytes);
        }
    }
}
