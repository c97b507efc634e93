/*
 * Links a DEP header to a job and looks up the CDS declaration tied to an agent inventory. Before
 * linking, the code checks the job task status records for the DEP header. If a record already
 * exists, it returns without writing, so a repeated request does not add a second link. Otherwise
 * it stores the link with the caller's user ID and announces the job's changed links through
 * PublishJobLinksUpdate. The lookup returns a CDS declaration identifier, or null when there is
 * none.
 */
namespace CYRETIX.Sequoia.EntityLinkingService
{
    using System;
    using System.ServiceModel;

    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

    public partial class EntityLinkingService : IEntityLinkingService
    {
        #region Implementation of IEntityLinkingService

        public LinkDepHeaderToJobResponse LinkDepHeaderToJob(LinkDepHeaderToJobRequest request)
        {
            var depHeaderIdentifier = EntityIdentifierDtoMapper.ToDomain(request.DepHeaderIdentifier, this.m_DomainEntitiesProvider);
            var declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.AssociatedDeclarationIdentifier, this.m_DomainEntitiesProvider);
            var jobHeaderId = EntityIdentifierDtoMapper.ToDomain(request.JobIdentifier, this.m_DomainEntitiesProvider);
            Logger.Info(x => x.Message("Processing request to link DepHeader with ID [{0}] to Job with ID [{1}]", depHeaderIdentifier.Id, jobHeaderId.Id));
            // The credential is read before the duplicate check; its UserId is passed to the data
            // provider together with the new link.
            var creds = GetCredentialFromOperationContext(OperationContext.Current);
            Logger.Info(x => x.Message("Processing request to get job task status record to varify if a DEP Header with ID {0} has not already been linked to a declaration", depHeaderIdentifier.Id));
            // A non-empty GUID means a job task status record already exists for this DEP header;
            // the empty response then follows with nothing written or published.
            if (this.m_DataProvider.GetJobTaskStatusDepHeaderRecordAssociatedToDepHeader(depHeaderIdentifier.Id) != Guid.Empty)
            {
                Logger.Info(x => x.Message("A record with a DEP Header ID: [{0}] already linked to job ID: [{1}] nothing to do", depHeaderIdentifier.Id, jobHeaderId.Id));
                return new LinkDepHeaderToJobResponse();
            }

            // The associated declaration ID is stored along with the DEP header and job IDs.
            m_DataProvider.LinkDepHeaderToJob(depHeaderIdentifier.Id, jobHeaderId.Id, declarationIdentifier.Id, creds.UserId);

            // Runs only after the link is written: it fetches the job from the job service by ID
            // and publishes its serialized identifier as a jobLinksUpdate message on the multicast
            // channel.
            this.PublishJobLinksUpdate(jobHeaderId.Id);

            return new LinkDepHeaderToJobResponse();
        }

        public GetCdsDeclarationAssociatedToAgentInventoryResponse GetCdsDeclarationAssociatedToAgentInventory(GetCdsDeclarationAssociatedToAgentInventoryRequest request)
        {
            var agentInventoryId = EntityIdentifierDtoMapper.ToDomain(request.AgentInventoryIdentifier, this.m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Received a request to GetCdsDeclarationAssociatedToAgentInventory for AgentInventoryID: [{0}]", agentInventoryId.Id));
            // A null result means no CDS declaration is associated, and the response then carries
            // a null identifier.
            var response = this.m_DataProvider.GetCdsDeclarationIdAssociatedToAgentInventory(agentInventoryId.Id);
            Logger.Debug(x => x.Message("Data provider returned [{0}]", response.HasValue ? response.Value.ToString() : "NULL"));

            return new GetCdsDeclarationAssociatedToAgentInventoryResponse
            {
                CdsDeclarationIdentifier = response.HasValue ? EntityIdentifierDtoMapper.ToDto(this.m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(response.Value)) : null
            };
        }

        #endregion
    }
}
