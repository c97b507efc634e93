namespace CYRETIX.Sequoia.JobService
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;

    using CYRETIX.Common.Logging;
    using CYRETIX.Common.PerformanceCounters;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    using Omu.ValueInjecter;

    #endregion Using Directives

    /// <summary>
    /// Job service needed to access the job database.
    /// </summary>
    public partial class JobService : IJobService
    {
        /// <summary>
        /// Generates the newly added job report.
        /// </summary>
        /// <param name="request">A data contract containing a jobIdentifier</param>
        /// <returns> </returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GenerateJobReportResponse GenerateJobReport(GenerateJobReportRequest request)
        {
            return GenerateJobReportDocument(request);
        }

        /// <summary>
        /// Updates the job to couple to a CDS declaration.
        /// </summary>
        /// <param name="request"> A data contract containing a job unique identifier, its version, integration status and a CDS declaration unique identifier</param>
        /// <returns> An empty response</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public LinkCdsDeclarationToJobResponse LinkCdsDeclarationToJob(LinkCdsDeclarationToJobRequest request)
        {
            return LinkCdsDeclarationToJob2(request); // another version's body (GetJobCriteria, Bind/LinkExportCdsDeclarationToJob) stood here; built from JobService.JobReports.cs
        }

        /// <summary>
        /// Removes the link from Job to the imported CDS declaration if created in error.
        /// </summary>
        /// <param name="request"> A data contract containing a job unique identifier, its version, integration status and a CDS declaration unique identifier</param>
        /// <returns> An empty response</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public UnlinkCdsDeclarationResponse UnlinkCdsDeclaration(UnlinkCdsDeclarationRequest request)
        {
            return UnlinkCdsDeclaration2(request); // another version's body (UnlinkExportCdsDeclarationFromJob, JobIntegrationStatus) stood here; built from JobService.UnlinkedJobs.cs
        }

        /// <summary>
        /// Obtains the identifiers of the frontier type declarations (CDS or GB)
        /// that are associated to a job.
        /// </summary>
        /// <param name="request">the incoming request</param>
        /// <returns>The response containing the list of declarations, possibly empty.</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetFrontierTypeDeclarationsAssociatedToJobResponse GetFrontierTypeDeclarationsAssociatedToJob(GetFrontierTypeDeclarationsAssociatedToJobRequest request)
        {
            var jobHeaderIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobHeaderIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Request to Get Frontier Type Declarations Associated To Job for Job Header ID: [{0}] ", jobHeaderIdentifier.Id));

            var declarations = m_JobDataProvider.GetFrontierTypeDeclarationsAssociatedToJob(jobHeaderIdentifier.Id);

            if (declarations == null || !declarations.Any())
            {
                return new GetFrontierTypeDeclarationsAssociatedToJobResponse();
            }

            var domainIdentifiers =
                declarations.Select(
                    jobData => jobData.IsCds ?
                    m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(jobData.DeclarationId) :
                    m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(jobData.DeclarationId)).ToList();

            return new GetFrontierTypeDeclarationsAssociatedToJobResponse
            {
                AssociatedDeclarations = domainIdentifiers.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList()
            };
        }

        /// <summary>
        /// Obtains a collection of all jobs which have a declaration that can
        /// generate a Chief declaration but have not been assigned a newly
        /// generated chief ID.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The response result</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetUnassignedChiefDeclarationsResponse GetUnassignedChiefDeclarations(GetUnassignedChiefDeclarationsRequest request)
        {
            return GetUnassignedChiefDeclarations2(request);
        }

        /// <summary>
        /// Finds all jobs that are not linked to agent inventory.
        /// </summary>
        /// <param name="request">The empty request.</param>
        /// <returns>The response.</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public FindJobsNotLinkedToAgentInventoryResponse FindJobsNotLinkedToAgentInventory(FindJobsNotLinkedToAgentInventoryRequest request)
        {
            return FindJobsNotLinkedToAgentInventory2(request);
        }

        /// <summary>
        /// Finds all jobs that are not linked to shipment.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The response.</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public FindJobsNotLinkedToShipmentResponse FindJobsNotLinkedToShipment(FindJobsNotLinkedToShipmentRequest request)
        {
            return FindJobsNotLinkedToShipment2(request);
        }

        /// <summary>
        /// Maps raw unassigned jobs to the service contract data required to be passed on the wire.
        /// </summary>
        /// <param name="results">The results.</param>
        /// <returns>
        /// The collection of unassigned job headers
        /// </returns>
        private IList<UnassignedJobHeader> MapDataToUnassignedJobHeaders(IFindJobsNotLinkedToAgentInventoryData results)
        {
            IList<UnassignedJobHeader> unassignedJobHeaders = new List<UnassignedJobHeader>();

            foreach (var job in results.JobsNotLinkedToAgentInventory)
            {
                var unassignedJobHeader = new UnassignedJobHeader();
                unassignedJobHeader.InjectFrom(job);

                unassignedJobHeader.Reference = job.JobReference;

                unassignedJobHeaders.Add(unassignedJobHeader);
            }

            return unassignedJobHeaders;
        }

        /// <summary>
        /// Sets the completion state of a task against a job or jobs.
        /// </summary>
        /// <param name="request">A request to complete a set of tasks against a single or multple jobs.</param>
        /// <returns> An empty response</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SetCompletionStateOfJobTaskResponse SetCompletionStateOfJobTask(SetCompletionStateOfJobTaskRequest request)
        {
            return SetCompletionStateOfJobTask2(request);
        }

        /// <summary>
        /// Updates the job to couple to a CDS Offline Import declaration.
        /// </summary>
        /// <param name="request"> A data contract containing a job unique identifier, its version, integration status and a CDS Offline Import declaration unique identifier</param>
        /// <returns> An empty response</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public LinkCdsOfflineImportDeclarationToJobResponse LinkCdsOfflineImportDeclarationToJob(LinkCdsOfflineImportDeclarationToJobRequest request)
        {
            return LinkCdsOfflineImportDeclarationToJob2(request);
        }

        /// <summary>
        /// Updates the job to couple to a CDS Offline Export declaration.
        /// </summary>
        /// <param name="request"> A data contract containing a job unique identifier, its version, integration status and a CDS Offline Export declaration unique identifier</param>
        /// <returns> An empty response</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public LinkCdsOfflineExportDeclarationToJobResponse LinkCdsOfflineExportDeclarationToJob(LinkCdsOfflineExportDeclarationToJobRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to link a job to a CDS offline export declaration"));

            var response = new LinkCdsOfflineExportDeclarationToJobResponse();

            var jobHeaderIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobHeaderIdentifier, m_DomainEntitiesProvider);
            var desclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.CdsOfflineExportDeclarationIdentifier, m_DomainEntitiesProvider);

            Logger.DebugFormat("Processing CDS Offline export entry to a job for JobHeaderId [{0}], CdsOfflineExportDeclarationID [{1}]",
                jobHeaderIdentifier.Id,
                desclarationIdentifier.Id);

            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            IJobHeader jobHeader = m_JobDataProvider.GetJobHeader(jobHeaderIdentifier.Id);

            AssociationDataProvider.LinkOfflineExportCdsDeclarationToJob(
                jobHeaderIdentifier.Id, jobHeader.JobTypeId, desclarationIdentifier.Id, credential);

            PublishJobLinksUpdateEvent(m_DomainEntitiesProvider.CreateSequoiaEntity<IJobHeader>(jobHeaderIdentifier.Id));

            return response;
        }

        /// <summary>
        /// Removes the link from Job to the CDS Offline Import declaration if created in error.
        /// </summary>
        /// <param name="request"> A data contract containing a job unique identifier, its version, integration status and a CDS Offline Import declaration unique identifier</param>
        /// <returns> An empty response</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public UnlinkCdsOfflineImportDeclarationFromJobResponse UnlinkCdsOfflineImportDeclarationFromJob(UnlinkCdsOfflineImportDeclarationFromJobRequest request)
        {
            return UnlinkCdsOfflineImportDeclarationFromJob2(request);
        }
    }
}
