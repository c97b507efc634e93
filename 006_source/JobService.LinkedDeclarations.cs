/*
 * Two service operations look up links between jobs and declarations. One returns the declaration
 * identifiers linked to a job, and the other returns the job linked to a CDS offline export
 * declaration. Each reads raw ids from a data provider and turns them into identifier DTOs through
 * the domain entities provider and EntityIdentifierDtoMapper.
 */
namespace CYRETIX.Sequoia.JobService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;

    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;

    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;

    public partial class JobService : IJobService
    {
        #region Public Methods and Operators

        /// <summary>
        /// Neither operation asks for an ambient transaction scope.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetDeclarationsLinkedToJobResponse GetDeclarationsLinkedToJob(GetDeclarationsLinkedToJobRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get declarations linked to job id [{0}]", request.JobIdentifier.EntityId));

            IList<Guid> declarationIds = DataProvider.GetDeclarationsLinkedToJob(request.JobIdentifier.EntityId);

            // Null and empty results both return a response whose DeclarationIdentifiers is left
            // at its default, so callers see no difference between them.
            if (declarationIds == null || !declarationIds.Any())
            {
                return new GetDeclarationsLinkedToJobResponse();
            }

            // Each Guid is typed as an IGbDeclaration identifier before mapping, and the output
            // keeps the order of the provider's list.
            return new GetDeclarationsLinkedToJobResponse()
                   {
                       DeclarationIdentifiers =
                           declarationIds.Select(
                               x =>
                               EntityIdentifierDtoMapper.ToDto(
                                   this.m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(x))).ToList()
                   };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetJobLinkedWithCdsOfflineExportDeclarationResponse GetJobLinkedWithCdsOfflineExportDeclaration(GetJobLinkedWithCdsOfflineExportDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get job linked to CDS OLI with ID: [{0}]", request.CdsOfflineExportDeclarationIdentifier.EntityId));

            // The incoming DTO is mapped back to a domain identifier so that its Id can be passed
            // to the association provider.
            var oli = EntityIdentifierDtoMapper.ToDomain(request.CdsOfflineExportDeclarationIdentifier, this.m_DomainEntitiesProvider);

            var jobHeaderId = this.m_JobAssociationDataProvider.GetJobLinkedToCdsOfflineExportDeclaration(oli.Id);

            Logger.Debug(x => x.Message("Returning JobHeaderID: [{0}] linked with CDS OLI", jobHeaderId));

            // JobIdentifier stays null when jobHeaderId has no value, meaning no job is linked.
            return new GetJobLinkedWithCdsOfflineExportDeclarationResponse()
                       {
                           JobIdentifier = jobHeaderId.HasValue ? EntityIdentifierDtoMapper.ToDto(this.m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(jobHeaderId.Value)) : null
                       };
        }

        #endregion
    }
}
