/*
 * Returns the CDS declaration identifiers linked to a job, running under a required transaction
 * scope. It reads the raw declaration IDs stored against the job's entity ID from the data
 * provider. It wraps each ID as an ICdsDeclaration entity identifier and maps that to a DTO. When
 * nothing is linked, it logs the fact and returns a response whose identifier list is left unset
 * instead of raising an error.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using System.ServiceModel;

namespace CYRETIX.Sequoia.EntityLinkingService
{
    /// <summary>
    /// Entity linking service
    /// </summary>
    public partial class EntityLinkingService : IEntityLinkingService
    {
        // GetIcsDeclarationsLinkedToShipment: built from EntityLinkingService.IcsDeclarationLinks.cs

        // GetIcsDeclarationsLinkedToConsolidation: built from EntityLinkingService.IcsDeclarationLinks.cs

        // GetDeclarationLinkedToAgentInventory: built from EntityLinkingService.IcsDeclarationLinks.cs

        // LinkDepHeaderToDeclaration: built from EntityLinkingService.IcsDeclarationLinks.cs

        // LinkDepHeaderToJob: built from EntityLinkingService.DepHeaderLinks.cs

        // GetCdsDeclarationAssociatedToAgentInventory: built from EntityLinkingService.DepHeaderLinks.cs

        // LinkCdsDeclarationToAgentInventory: built from EntityLinkingService.CdsAgentInventory.cs

        // UnlinkCdsDeclarationFromAgentInventory: built from EntityLinkingService.CdsAgentInventory.cs

        /// <summary>
        /// Gets the cds declarations linked to job.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsDeclarationsLinkedToJobResponse GetCdsDeclarationsLinkedToJob(GetCdsDeclarationsLinkedToJobRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("Received request to get CDS declarations linked to job id [{0}]", request.JobIdentifier.EntityId)));
            // Only the job's EntityId is passed on, so the entity type carried in the request
            // identifier is not checked here.
            var cdsDeclarationIdentifiers = m_DataProvider.GetCdsDeclarationsLinkedToJob(request.JobIdentifier.EntityId);

            // A null result and an empty sequence are handled the same way: both skip the mapping
            // and fall through to the empty response below.
            if (cdsDeclarationIdentifiers != null && cdsDeclarationIdentifiers.Any())
            {
                // Each raw Guid becomes a typed ICdsDeclaration identifier and then a DTO, keeping
                // the provider's order, so two IDs give two DTOs in the same sequence. ToList
                // builds the list before the response leaves the method.
                return new GetCdsDeclarationsLinkedToJobResponse
                {
                    DeclarationIdentifiers = cdsDeclarationIdentifiers
                        .Select(x => EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(x)))
                        .ToList()
                };
            }
            Logger.Debug(x => x.Message(string.Format("No matching CDS declaration IDs linked to job id [{0}]", request.JobIdentifier.EntityId)));
            // DeclarationIdentifiers is not assigned here, so callers must cope with whatever
            // default the response type gives it.
            return new GetCdsDeclarationsLinkedToJobResponse();
        }
    }
}
