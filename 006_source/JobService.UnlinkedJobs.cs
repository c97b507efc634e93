using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.JobService.JobServiceImpl;
using CYRETIX.Sequoia.JobService.Model;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;

namespace CYRETIX.Sequoia.JobService
{
    /// <summary>
    /// Implements the <see cref="IJobService"/>
    /// </summary>
    public partial class JobService : IJobService
    {
        /// <summary>
        /// Unlinks a Cds Declaration from any job it's currently linked to
        /// </summary>
        /// <param name="request">The unlink request</param>
        /// <returns>An unlink success/failure response.</returns>
        private UnlinkCdsDeclarationResponse UnlinkCdsDeclaration2(UnlinkCdsDeclarationRequest request)
        {
            var response = new UnlinkCdsDeclarationResponse();

            var cdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.CdsDeclarationIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message(string.Format("Processing request to remove Job link from CDS Declaration [{0}]", cdsDeclarationIdentifier.Id)));

            var linkedJobIdentifier = EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(cdsDeclarationIdentifier);

            if (linkedJobIdentifier == null)
            {
                Logger.Debug(x => x.Message(string.Format("No Job linked with CDS Declaration [{0}], nothing to do...", cdsDeclarationIdentifier.Id)));
                return response;
            }

            m_JobAssociationDataProvider.UnlinkCdsDeclarationFromJob(cdsDeclarationIdentifier.Id, linkedJobIdentifier.Id, GetCredentialFromOperationContext(OperationContext.Current));

            Logger.Debug(x => x.Message(string.Format("Invoking Job data provider to get job header with ID: [{0}]", linkedJobIdentifier.Id)));

            var jobHeader = m_JobDataProvider.GetJobHeader(linkedJobIdentifier.Id);

            if (jobHeader == null)
            {
                Logger.Debug(x => x.Message(string.Format("Unable to find job with ID [{0}], nothing to do...", linkedJobIdentifier.Id)));
                return response;
            }

            PublishJobLinksUpdateEvent(jobHeader);

            return response;
        }

        /// <summary>
        /// A service to return all chief consolidation declarations that are unassigned to a chief
        /// consolidation job.   Both static and volatile designation types will be returned.
        /// Both CDS and paper declarations are returned
        /// </summary>
        /// <param name="request">The request criteria</param>
        /// <returns>All current chief declarations not assigned to chief consolidation movements</returns>
        private GetUnassignedChiefDeclarationsResponse GetUnassignedChiefDeclarations2(GetUnassignedChiefDeclarationsRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Get Unassigned Chief Declarations"));

            var results = m_JobDataProvider.GetUnassignedChiefDeclarations(request.Query.ToDomain());

            Logger.Debug(x => x.Message("{0} unassigned Chief declarations found.", results.Count));

            return new GetUnassignedChiefDeclarationsResponse
            {
                UnassignedChiefDeclarations = results != null
                    ? results.Select(x => UnassignedChiefDeclarationDtoMapper.ToDto(x.ToDomain(m_DomainEntitiesProvider))).ToList()
                    : new List<UnassignedChiefDeclarationDto>()
            };
        }

        /// <summary>
        /// Finds AgentInventory jobs which have not had an Agent Inventory declaration created yet
        /// There may either be a document declaration created, and/or a CDS declaration created, but if so 
        /// then it has not yet been linked to an Agent Inventory declaration in the JobService
        /// </summary>
        /// <param name="request">The request object</param>
        /// <returns>A matching  list of candidate agent inventory Jobs which have yet to have an Agent Inventory declaration created and linked to it</returns>
        private FindJobsNotLinkedToAgentInventoryResponse FindJobsNotLinkedToAgentInventory2(FindJobsNotLinkedToAgentInventoryRequest request)
        {
            Logger.Info(x => x.Message("Received request to get unassigned agent inventories - using paging key [{0}]", request.NextPage));

            var results = m_JobDataProvider.FindJobsNotLinkedToAgentInventory(request.SequoiaQuery.ToDomain(), request.NextPage);

            var unassignedJobHeaders = MapDataToUnassignedJobHeaders(results);
            var unassignedJobHeaderDtos = unassignedJobHeaders.Select(x => x.ToDto());

            var resultDto = new FindJobsNotLinkedToAgentInventoryResultDto
            {
                UnassignedJobHeaders = unassignedJobHeaderDtos.ToList(),
                IsLastPage = results.IsLastPage
            };

            var response = new FindJobsNotLinkedToAgentInventoryResponse
            {
                Result = resultDto
            };

            Logger.Info(x => x.Message("Returning [{0}] matching job records, is last page:[{1}]", response.Result.UnassignedJobHeaders.Count, results.IsLastPage));

            return response;
        }

        /// <summary>
        /// Finds Jobs which have not had the agent declaration created yet
        /// There may either be a document declaration created, and/or a CDS declaration created, but if so 
        /// then it has not yet been linked to the Agent declaration in the JobService
        /// </summary>
        /// <param name="request">The request object</param>
        /// <returns>A matching  list of candidate agent Jobs which have yet to have an Agent declaration created and linked to it</returns>
        private FindJobsNotLinkedToShipmentResponse FindJobsNotLinkedToShipment2(FindJobsNotLinkedToShipmentRequest request)
        {
            Logger.Info(x => x.Message("Received request to get unassigned shipments - using paging key [{0}]", request.NextPage));

            var findJobsNotLinkedToShipmentJobServiceImpl = new FindJobsNotLinkedToShipmentImpl(m_JobDataProvider);
            var resultDto = findJobsNotLinkedToShipmentJobServiceImpl.FindJobsNotLinkedToShipment(request);

            if (resultDto == null)
            {
                return new FindJobsNotLinkedToShipmentResponse();
            }

            Logger.Info(x => x.Message("Returning [{0}] matching job records, is last page:[{1}]", resultDto.UnassignedJobHeaders.Count, resultDto.IsLastPage));

            var response = new FindJobsNotLinkedToShipmentResponse
            {
                Result = resultDto
            };

            return response;
        }
    }
}
