/*
 * Returns the job costing header for a parent entity, either loading the one already linked to it
 * or creating, saving and linking a new one. GetJobCostingHeader holds a lock for the whole
 * sequence. It asks the entity linking service for a linked header id and then either loads that
 * header's data (checking its server-generated charge lines) or creates a blank entity. Next it
 * sets the parent and runs the defaulter chosen for the parent type. A header whose Id is still
 * Guid.Empty then gets a creation time and initial status, is persisted, takes the returned id and
 * is linked according to the parent's type. The job service client is created once, but every
 * access stamps it with the credential from the current WCF operation context.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.JobCostingService.ChargeLineImplementation;
using CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter.Interfaces;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.JobCostingService.Model;

namespace CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter
{
    public class JobCostingHeaderProvider : IJobCostingHeaderProvider
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IJobCostingHeaderDefaulterFactory m_JobCostingHeaderDefaulterFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IJobCostingDataProvider m_JobCostingDataProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;

        private IJobServiceClient m_JobServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;

        private IJobServiceClient JobServiceClient
        {
            get
            {
                // Only the client instance is cached; the credential is reassigned on every
                // access, so each call carries the current request's credential. When the request
                // has none, a credential entity created with Guid.Empty is used.
                if (m_JobServiceClient == null) m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                var credential = GetCredentialFromOperationContext(OperationContext.Current);
                m_JobServiceClient.Credential = credential ?? m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>(Guid.Empty);
                return m_JobServiceClient;
            }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            // Created through the factory on first access and reused afterwards.
            get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
        }

        /// <summary>
        /// A per-instance lock makes the lookup, create and link steps of concurrent calls on the
        /// same provider run one at a time instead of interleaving.
        /// </summary>
        private readonly object m_JobCostingHeaderLock = new object();

        public JobCostingHeaderProvider(IServiceClientFactory serviceClientFactory, IJobCostingHeaderDefaulterFactory jobCostingHeaderDefaulterFactory,
                                        IDomainEntitiesProvider domainEntitiesProvider, IJobCostingDataProvider jobCostingDataProvider, ISequoiaEntityLookupService lookupService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_JobCostingHeaderDefaulterFactory = jobCostingHeaderDefaulterFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_JobCostingDataProvider = jobCostingDataProvider;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// For a given identifier, return a <see cref="IJobCostingHeader"/>
        /// If one does not exist, This logic will create a new one.
        /// </summary>
        public IJobCostingHeader GetJobCostingHeader(IEntityIdentifier parent)
        {
            Logger.Debug(x => x.Message("Received a request to provide a JobCostingHeader for Parent Entity Type: [{0}] with ID: [{1}]", parent.EntityType, (parent as IUniqueIdentifier).Id));

            lock (m_JobCostingHeaderLock)
            {
                var jobCostingHeader = GetExistingJobCostingHeader(parent);

                // The parent is cast to ISequoiaEntity, so a parent identifier that is not also an
                // ISequoiaEntity throws InvalidCastException here. The parent is set before the
                // defaulter runs.
                jobCostingHeader.Parent = (ISequoiaEntity)parent;

                Logger.Debug(x => x.Message("Invoking JobCostingHeaderDefaulterFactory to retrieve a defaulter for Parent Type: [{0}]", parent.EntityType));

                // The defaulter runs for both loaded and newly created headers. Because the
                // header's Id is still Guid.Empty at this point for a new one, a defaulter can
                // apply defaults to new headers only.
                m_JobCostingHeaderDefaulterFactory.GetDefaulter(parent).PopulateJobCostingHeader(jobCostingHeader, parent);

                // If the ID is not Empty, there is an existing JobCostingHeader so we don't need to Create one
                if (jobCostingHeader.Id != Guid.Empty) return jobCostingHeader;

                // Create a new JobCostingHeader, get the ID and assign it to the JobCostingHeader
                SetMandatoryValuesOnJobCostingHeader(jobCostingHeader);

                // The header is converted to its data form and stored. The returned data carries
                // the generated JobCostingHeaderId.
                var jobCostingHeaderData = m_JobCostingDataProvider.CreateJobCostingHeader(jobCostingHeader.ToData());

                // set the new ID
                jobCostingHeader.Id = jobCostingHeaderData.JobCostingHeaderId;

                // Linking must come after the Id assignment, because the link identifier is built
                // from jobCostingHeader.Id.
                LinkJobCostingHeaderToParent(jobCostingHeader, parent);

                return jobCostingHeader;
            }
        }

        private void SetMandatoryValuesOnJobCostingHeader(IJobCostingHeader jobCostingHeader)
        {
            // DateTime.Now records local server time, not UTC.
            jobCostingHeader.CreatedOn = DateTime.Now;
            // The initial status is fetched from the lookup service using a filter string that
            // matches a fixed lookup Id.
            jobCostingHeader.JobCostingStatus = m_LookupService.GetSingleLookup<IJobCostingStatusLookup>(string.Format(@"Id = '{0}'", new Guid("249DDFD3-10EF-4DE1-967A-6ACEAAB29ADE")));
        }

        /// <summary>
        /// Gets a an existing JobCostingHeader identifier by querying the Entity Linking Service for a parent
        /// association and then querying the DataProvider for its data representation.
        /// Note: This method does not link the JobCostingHeader to a parent.
        /// </summary>
        private IJobCostingHeader GetExistingJobCostingHeader(IEntityIdentifier parent)
        {
            // A null result means the entity linking service has no header associated with this
            // parent.
            var id = GetJobCostingHeaderIdentifier(parent);

            // if the identifier resolves to null, return a new entity.
            if (id == null)
            {
                Logger.Debug(x => x.Message(@"No Existing JobCostingHeaderID was found associated to ParentType: [{0}] with ID: [{1}]." + "Invoking DomainEntitiesProvider to Create a new JobCostingHeader", parent.EntityType, (parent as IUniqueIdentifier).Id));
                // GetJobCostingHeader treats this entity as new only while its Id is Guid.Empty,
                // which is what leads it to persist and link the header.
                return m_DomainEntitiesProvider.CreateSequoiaEntity<IJobCostingHeader>();
            }

            Logger.Debug(x => x.Message(@"An Existing JobCostingHeaderID was found associated to ParentType: [{0}] with ID: [{1}]." + "Invoking DataProvider to retrieve existing JobCostingHeader", parent.EntityType, (parent as IUniqueIdentifier).Id));

            // The linked identifier is cast to IUniqueIdentifier to get the Guid that the data
            // provider is queried with.
            var jobCostingHeaderData = m_JobCostingDataProvider.GetJobCostingHeader(((IUniqueIdentifier)id).Id);
            // The loaded charge lines are passed to ChargeLineImpl for its server-generated check
            // before the data is converted to the domain entity.
            new ChargeLineImpl(m_JobCostingDataProvider).CheckServerGeneratedChargeLines(jobCostingHeaderData.ChargeLines);
            return jobCostingHeaderData.ToDomain(m_DomainEntitiesProvider, m_LookupService);
        }

        /// <summary>
        /// This method will query the EntityLinkingServiceClient for an existing JobCostingHeader Identifier
        /// </summary>
        private IEntityIdentifier GetJobCostingHeaderIdentifier(IEntityIdentifier parent)
        {
            Logger.Debug(x => x.Message("Invoking Entity Linking service to retrieve an existing JobCostingHeader Identifier for EntityType: [{0}]", parent.EntityType));

            return EntityLinkingServiceClient.GetJobCostingHeaderIdentifierAssociatedToParent(parent);
        }

        /// <summary>
        /// Links the <see cref="IJobCostingHeader"/> to its parent. 
        /// </summary>
        /// <param name="jobCostingHeader">The job costing header.</param>
        /// <param name="parentIdentifier">The parent identifier.</param>
        private void LinkJobCostingHeaderToParent(IJobCostingHeader jobCostingHeader, IEntityIdentifier parentIdentifier)
        {
            // The identifier is built from the Id just assigned from the data provider.
            var jobCostingHeaderEntityId = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(jobCostingHeader.Id);

            var parentType = parentIdentifier.EntityType;
            // The switch matches the parent's EntityType string exactly. Job headers are linked
            // through the job service client, which carries the request credential.
            // Consolidations, shipments and inventory are linked through the entity linking
            // service. Any other type is logged and raises ArgumentException, by which point the
            // header has already been created in the data provider.
            switch (parentType)
            {
                case "IJobHeader":
                    JobServiceClient.LinkJobCostingHeaderToJob(jobCostingHeaderEntityId, parentIdentifier);
                    break;
                case "IConsolidation":
                    EntityLinkingServiceClient.LinkJobCostingHeaderToConsolidation(jobCostingHeaderEntityId, parentIdentifier);
                    break;
                case "IShipment":
                    EntityLinkingServiceClient.LinkJobCostingHeaderToShipment(jobCostingHeaderEntityId, parentIdentifier);
                    break;
                case "IQuanebexInventory":
                    EntityLinkingServiceClient.LinkJobCostingHeaderToQuanebexInventory(jobCostingHeaderEntityId, parentIdentifier);
                    break;
                default:
                    Logger.Error(x => x.Message("error Linking JobCostingHeader for entity type {0}", parentType));
                    throw new ArgumentException(string.Format("Unexpected Parent type {0} requested for linking to JobCostingHeader", parentType));
            }
        }

        /// <summary>
        /// Gets the credential from operation context.
        /// </summary>
        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            // The credential is read from the operation context's request headers through an
            // extension method. A null result is passed back to the caller, which substitutes an
            // empty credential.
            var credential = context.GetCredential(m_DomainEntitiesProvider);
            if (credential == null)
            {
                Logger.Debug("No Credentials found in the request headers.");
            }
            return credential;
        }
    }
}
