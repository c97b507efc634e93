using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Dep;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.Mappers;
using CYRETIX.Sequoia.EntityLinkingService.Proxies;

using CYRETIX.Sequoia.Common.Domain.Entities.Identity;

namespace CYRETIX.Sequoia.EntityLinkingService
{
    using Proxies;

    /// <summary>
    ///     Entity Linking Service.
    ///     Currently utilized to allow the linking of ICS Declarations to CDS Declarations.
    /// </summary>
    public partial class EntityLinkingService : IEntityLinkingService
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #region Public interface methods

        /// <summary>
        ///     Define a link of an ICS Declaration with Id =
        ///     <see cref="request.IcsDeclarationId">LinkIcsDeclarationToCdsDeclarationsRequest.IcsDeclarationId</see>
        ///     to a collection of CDS Declarations with Ids =
        ///     <see cref="request.CdsDeclarationIds">LinkIcsDeclarationToCdsDeclarationsRequest.CdsDeclarationIds</see>.
        /// </summary>
        /// <param name="request">The request data passed in a message for the operation.</param>
        /// <returns>
        ///     The response data returned in the message for the operation.
        /// </returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public LinkIcsDeclarationToCdsDeclarationsResponse LinkIcsDeclarationToCdsDeclarations(LinkIcsDeclarationToCdsDeclarationsRequest request)
        {
            // Map DTOs to domain objects
            var icsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.IcsDeclarationIdentifier, m_DomainEntitiesProvider);

            var listCdsDeclarationIdentifiers = request.CdsDeclarationIdentifiers
                .Select(cdsDeclarationIdentifier => EntityIdentifierDtoMapper.ToDomain(cdsDeclarationIdentifier, m_DomainEntitiesProvider)).ToList();

            Logger.Debug(fmt => fmt.Message("Processing request to link ICS Declaration with ID: [{0}] to [{1}] CDS Declarations", icsDeclarationIdentifier.Id, listCdsDeclarationIdentifiers.Count));

            foreach (var cdsDeclarationIdentifier in listCdsDeclarationIdentifiers)
            {
                Logger.Debug(fmt => fmt.Message("Checking if existing link exists between ICS Declaration ID [{0}] and CDS Declaration ID [{1}]", icsDeclarationIdentifier.Id, cdsDeclarationIdentifier.Id));

                // Check if already linked...
                if (!m_DataProvider.GetIcsDeclarationLinkedToCdsDeclaration(cdsDeclarationIdentifier.Id).HasValue)
                {
                    Logger.Debug(fmt => fmt.Message("Linking ICS Declaration with ID: [{0}] to CDS Declaration with ID: [{1}]", icsDeclarationIdentifier.Id, cdsDeclarationIdentifier.Id));

                    // Link them...
                    m_DataProvider.LinkIcsDeclarationToCdsDeclaration(icsDeclarationIdentifier.Id, cdsDeclarationIdentifier.Id);
                }
            }

            // Make/return response
            var response = new LinkIcsDeclarationToCdsDeclarationsResponse();
            return response;
        }


        /// <summary>
        ///     Define a link of an ICS Declaration with Id =
        ///     <see cref="request.IcsDeclarationId">UnlinkIcsDeclarationFromCdsDeclarationsRequest.IcsDeclarationId</see>
        ///     to i.e. remove all link(s) with CDS Declaration(s)
        /// </summary>
        /// <param name="request">The request data passed in a message for the operation.</param>
        /// <returns>
        ///     The response data returned in the message for the operation.
        /// </returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public UnlinkIcsDeclarationFromCdsDeclarationsResponse UnlinkIcsDeclarationFromCdsDeclarations(UnlinkIcsDeclarationFromCdsDeclarationsRequest request)
        {
            // Map DTOs to domain objects
            var icsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.IcsDeclarationIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(fmt => fmt.Message("Processing request to unlink ICS Declaration with ID: [{0}] from linked CDS Declarations", icsDeclarationIdentifier.Id));

            // Unlink them...
            m_DataProvider.UnlinkIcsDeclarationFromCdsDeclarations(icsDeclarationIdentifier.Id);

            // Make/return response
            var response = new UnlinkIcsDeclarationFromCdsDeclarationsResponse();
            return response;
        }


        /// <summary>
        /// Gets the ICS Declaration Linked to CDS Declaration.
        /// </summary>
        /// <param name="request">The request data passed in a message for the operation</param>
        /// <returns>The reponse containing the ICS Declaration Linked to CDS Declaration. ICS Declaration identifier will be null if not found.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetIcsDeclarationLinkedToCdsDeclarationResponse GetIcsDeclarationLinkedToCdsDeclaration(GetIcsDeclarationLinkedToCdsDeclarationRequest request)
        {
            // Map DTOs to domain objects
            var cdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.CdsDeclarationIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(fmt => fmt.Message(string.Format("Received a request to Get ICS Declaration Linked to CDS Declaration ID : [{0}]", cdsDeclarationIdentifier.Id)));

            // Get the Id of the ICS Declaration linked
            var icsDeclarationId = m_DataProvider.GetIcsDeclarationLinkedToCdsDeclaration(cdsDeclarationIdentifier.Id);

            if(!icsDeclarationId.HasValue)
            {
                Logger.Debug(fmt => fmt.Message(string.Format("No ICS Declaration was found linked to CDS Declaration ID : [{0}]", cdsDeclarationIdentifier.Id)));
            }

            var response = new GetIcsDeclarationLinkedToCdsDeclarationResponse { IcsDeclarationIdentifier = null };

            if (icsDeclarationId.HasValue)
            {
                // Use the response data to build a response message to return
                response.IcsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<IIcsDeclaration>(icsDeclarationId.Value));
            }

            // Return the response
            return response;
        }

        #endregion // Public interface methods

        #region Private methods

        /// <summary>
        /// Gets the Credential information from the operation context
        /// </summary>
        /// <param name="context">The operation context.</param>
        /// <returns>The Credential information obtained from the HTTP request headers, nul if no info found.</returns>
        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            var credential = context.GetCredential(m_DomainEntitiesProvider);

            if (credential == null)
            {
                Logger.Warn(message: "Credentials not be found in the request headers.");
            }

            return credential;
        }

        private void PublishJobLinksUpdate(Guid jobHeaderId)
        {
            // Retrieve the JobHeader or exit...
            var getJobResponse = JobServiceClient.GetJob(new GetJobRequest { Id = jobHeaderId });

            // Map the API data contract to the domain object
            var jobHeader = JobHeaderDtoMapper.ToDomain(getJobResponse.JobHeader, m_DomainEntitiesProvider);

            // Get the EntityIdentifier
            PublishJobLinksUpdate(jobHeader);
        }

        private void PublishJobLinksUpdate(IJobHeader jobHeader)
        {
            var entityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(jobHeader);

            var msg = CYRETIX.Common.Utilities.BinarySerializeObject(entityIdentifier);

            m_PublisherServiceProxy.PublishMessage("multicast", "jobLinksUpdate", msg);
        }
        #endregion

        #region Add a link between AgentInventory and Job

        /// <summary>
        /// Defines a link of an AgentInventory to a Job
        /// </summary>
        /// <param name="request">The request data, passed in a message for the operation.</param>
        /// <returns>The response data, returned in the message for the operation.</returns>
        public LinkAgentInventoryToJobResponse LinkAgentInventoryToJob(LinkAgentInventoryToJobRequest request)
        {
            Logger.Info(fmt => fmt.Message("Processing request to link AgentInventory with ID [{0}] to Job with ID [{1}]", request.AgentInventoryId, request.JobHeaderId));

            IJobHeader jobHeader;

            // Retrieve the JobHeader or exit...
            var getJobResponse = JobServiceClient.GetJob(new GetJobRequest { Id = request.JobHeaderId });

            // Map the API data contract to the domain object
            jobHeader = JobHeaderDtoMapper.ToDomain(getJobResponse.JobHeader, m_DomainEntitiesProvider);

            // Guard: AgentInventory cannot be associated to any Job except Air or Road Import jobs
            if(!new[] { "air", "road" }.Contains(jobHeader.Mode?.ToLower()) || ! jobHeader.Type.Equals("import",StringComparison.CurrentCultureIgnoreCase))
            {
                throw new InvalidOperationException("AgentInventory can only be associated to an Air or Road Import job record");
            }
           

            // Get the user information from the operation context headers
            var credentialFromOperationContext = GetCredentialFromOperationContext(OperationContext.Current);

            // Link AgentInventory to Job
            m_DataProvider.LinkAgentInventoryToJob(request.AgentInventoryId, request.JobHeaderId, credentialFromOperationContext.UserId);

            // Update the AgentInventory ModifiedBy and ModifiedOn
            m_DataProvider.UpdateAgentInventoryModifiedOn(request.AgentInventoryId, DateTime.Now);

            // Publish "Job links changed"
            PublishJobLinksUpdate(jobHeader);
            
            // Create the service response instance
            var response = new LinkAgentInventoryToJobResponse();

            // Return the response
            return response;
        } 
        #endregion
    }
}
