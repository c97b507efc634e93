using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.JobService
{
    /// <summary>
    /// Job Service interface.
    /// </summary>
    public partial class JobService : IJobService
    {
        /// <summary>
        /// Find matching jobs.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        private FindMatchingJobsResponse FindMatchingJobs2(FindMatchingJobsRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get job records - using latest created date [{0}]",
                                        request.LatestCreatedOn.HasValue
                                            ? request.LatestCreatedOn.Value.ToString(CultureInfo.InvariantCulture)
                                            : string.Empty));

            // Retrieve the result set
            var jobRecords = new FindMatchingJobsResponse { Jobs = new List<JobFindDto>() };

            // Map Jobs to Jobs Dto
            var jobs = m_JobDataProvider.GetJobRecords(SequoiaQueryDtoMapper.ToDomain(request.Query), request.LatestCreatedOn);
            foreach (var job in jobs)
            {
                var jobDto = new JobFindDto();
                jobDto.InjectFrom(job);
                jobRecords.Jobs.Add(jobDto);
            }

            Logger.Debug(x => x.Message("Returning [{0}] matching job records",jobRecords.Jobs.Count));

            return jobRecords;
        }

        /// <summary>
        /// Get Job Reports
        /// </summary>
        /// <param name="request"></param>
        /// <returns>GetJobReportResponse with no job reports when no job identifiers are supplied</returns>

        private GetJobReportResponse FetchJobReportData(GetJobReportRequest request)
        {
            var response = new GetJobReportResponse { JobReports = new List<JobReportDto>() };

            if (request.JobIdentifiers == null || !request.JobIdentifiers.Any())
            {
                return response;
            }

            Logger.Debug("Invoking Job data provider to GetJobReports");

            var jobReports = DataProvider.GetJobReports(request.JobIdentifiers.Select(x => x.EntityId).ToList());

            foreach (var jobReport in jobReports)
            {
                var jobReportDto = new JobReportDto();
                jobReportDto.InjectFrom(jobReport);

                response.JobReports.Add(jobReportDto);
            }

            Logger.Debug(x => x.Message("Returning response with [{0}] Job Reports", response.JobReports.Count));
            return response;
        }

        /// <summary>
        /// Gets the job summaries
        /// </summary>
        /// <param name="request">Get Job Summaries Request</param>
        /// <returns>Get Job Summaries Response</returns>
        private GetJobSummariesResponse ListJobSummaries(GetJobSummariesRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get Job Summary records"));

            IEnumerable<Guid> requestedJobHeaderIdentifiers = request.JobIdentifiers.Select(x => x.EntityId);
            GetJobSummariesResponse response = new GetJobSummariesResponse { JobSummaries = new List<JobSummaryDto>() };

            foreach (Guid requestedJobHeaderId in requestedJobHeaderIdentifiers)
            {
                Logger.Debug(x => x.Message(string.Format("Invoking data provider to get Job record with ID: {0}", requestedJobHeaderId)));

                IJobHeader jobHeader = DataProvider.GetJobHeader(requestedJobHeaderId);

                //cater for deleted headers that haven't been cleaned up yet
                if (jobHeader != null)
                {
                    response.JobSummaries.Add(new JobSummaryDto
                    {
                        JobHeaderId = jobHeader.Id,
                        JobReference = jobHeader.JobReference != null ? jobHeader.JobReference.Trim() : null
                    });
                }
            }

            return response;
        }

        /// <summary>
        /// Print Requested Job report based on the supplied job header identifier.
        /// </summary>
        /// <param name="request">Request defining a Job report to be generated.</param>
        /// <returns>Job report generation response.</returns>
        private PrintJobReportResponse PrintJobReportDocument(PrintJobReportRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to print job report"));

            var response = new PrintJobReportResponse();

            GeneratePrintJobReport(request.JobHeaderIdentifier, false, false);

            return response;
        }

        /// <summary>
        /// Generate Requested Job report based on the supplied job header identifier.
        /// Once the job report is generated it is published to the document store
        /// </summary>
        /// <param name="request">Request defining a Job report to be generated.</param>
        /// <returns>Job report generation response.</returns>
        private GenerateJobReportResponse GenerateJobReportDocument(GenerateJobReportRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to generate job report"));

            var response = new GenerateJobReportResponse();

            GeneratePrintJobReport(request.JobHeaderIdentifier, true, request.SuppressDocumentStoreEventPublication);

            return response;
        }

        /// <summary>
        /// Associates the specified cds declaration with the specified job
        /// </summary>
        /// <param name="request">Job CDS Declaration Requested comprising of the job and cds declaration to link.</param>
        /// <returns>Job CDS Declaration Request Response</returns>
        private LinkCdsDeclarationToJobResponse LinkCdsDeclarationToJob2(LinkCdsDeclarationToJobRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to link a job to a cds declaration"));

            var response = new LinkCdsDeclarationToJobResponse();

            // Retrieve Guid from the incoming entity identifier dto's
            var jobHeaderEntityIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobIdentifier, m_DomainEntitiesProvider);
            var cdsDeclarationEntityIdentifier = EntityIdentifierDtoMapper.ToDomain(request.CdsDeclarationIdentifier, m_DomainEntitiesProvider);

            Logger.DebugFormat("Processing LinkCdsDeclarationToJob for JobHeaderId [{0}], CdsDeclarationID [{1}]", jobHeaderEntityIdentifier.Id,
                               cdsDeclarationEntityIdentifier.Id);

            var identityContext = GetCredentialFromOperationContext(OperationContext.Current);

            // Retrieve job record data
            var jobRecord = m_JobDataProvider.GetJobHeader(jobHeaderEntityIdentifier.Id);

            // Save the association in the job data provider
            AssociationDataProvider.LinkCdsDeclarationToJob(jobHeaderEntityIdentifier.Id, jobRecord.JobTypeId,
                                                            cdsDeclarationEntityIdentifier.Id, identityContext);

            // Check to see if the cds declaration linked to the job has an inventory item linked to it
            // If it does link it to the job
            var agentInventory = EntityLinkingServiceClient.GetAgentInventoryLinkedToDeclaration(cdsDeclarationEntityIdentifier.Id);
            if (agentInventory != null)
            {
                EntityLinkingServiceClient.LinkAgentInventoryToJob(agentInventory.Id, jobRecord.Id);
            }

            // Publish the JobLinksUpdated event
            PublishJobLinksUpdateEvent(m_DomainEntitiesProvider.CreateSequoiaEntity<IJobHeader>(jobHeaderEntityIdentifier.Id));

            return response;
        }
    }
}
