/*
 * Exposes job service operations that link Import Control System (ICS) declarations and job
 * costing headers to jobs, list jobs without safety and security declarations, find jobs by UCN
 * and update job costing task completion. The link and unlink operations share one sequence. They
 * map the request's entity identifier DTOs to domain identifiers through m_DomainEntitiesProvider,
 * take the caller's credential from the current WCF OperationContext, write the association
 * through an association data provider, and then call PublishJobLinksUpdateEvent for the affected
 * job. The read operations turn data provider results into response DTOs, and the task-state
 * update is handed to a helper class built for each call.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using CYRETIX.Sequoia.JobService.Proxies;
using CYRETIX.Sequoia.JobService.JobServiceImpl;

using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.JobService
{
    public partial class JobService : IJobService
    {
#region Interface Operations

        /// <summary>
        /// Takes no filter from the request. The data provider returns the whole set of jobs that
        /// have no safety and security declaration.
        /// </summary>
        private GetJobsNotAssociatedWithSafetyAndSecurityDeclarationsResponse GetJobsNotAssociatedWithSafetyAndSecurityDeclarations2(GetJobsNotAssociatedWithSafetyAndSecurityDeclarationsRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get jobs not linked to Safety And Security declarations"));            
            Logger.Debug(x => x.Message("Calling Data Provider to Get Jobs Not associated With Safety And SecurityDeclarations"));

            IList<IJobNotAssociatedWithSafetyAndSecurityDeclarationData> jobsNotAssociatedWithSafetySecurityDeclarations = m_JobDataProvider.GetJobsNotAssociatedWithSafetyAndSecurityDeclarations();
            
            GetJobsNotAssociatedWithSafetyAndSecurityDeclarationsResponse response = new GetJobsNotAssociatedWithSafetyAndSecurityDeclarationsResponse();
            // The list is replaced only when the provider returns a non-empty list. On null or
            // empty results UnassignedJobHeaders keeps whatever value the response constructor
            // gives it.
            if (jobsNotAssociatedWithSafetySecurityDeclarations != null && jobsNotAssociatedWithSafetySecurityDeclarations.Any())
            {
                // Each data row is projected into a new DTO by copying eight fields one by one. A
                // new field on the data row is not carried over unless it is added here.
                response.UnassignedJobHeaders = jobsNotAssociatedWithSafetySecurityDeclarations.Select(x=> new UnassignedJobBySafetyAndSecurityDeclarationDto{JobHeaderId = x.JobHeaderId, JobReference = x.JobReference, Customer = x.Customer,Consignee =x.Consignee,Consignor = x.Consignor,Packages = x.Packages,Destination =x.Destination, Origin = x.Origin}).ToList();
            }

            return response;
        }

        private LinkIcsDeclarationToJobResponse LinkIcsDeclarationToJob2(LinkIcsDeclarationToJobRequest request)
        {            
            var response = new LinkIcsDeclarationToJobResponse();

            // Both identifiers are mapped before the debug log line, because that line reads their
            // domain Id values.
            var jobIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobIdentifier, m_DomainEntitiesProvider);
            var icsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.IcsDeclarationIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Received a request to link a ICS Declaration [{0}] to a job [{1}]", icsDeclarationIdentifier.Id, jobIdentifier.Id));
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            // The job header is loaded only to get its JobTypeId, which the association provider
            // needs together with the two ids and the credential.
            var job = m_JobDataProvider.GetJobHeader(jobIdentifier.Id);
            AssociationDataProvider.LinkIcsDeclarationToJob(jobIdentifier.Id, job.JobTypeId, icsDeclarationIdentifier.Id, credential);
            // The event is built from an entity that CreateSequoiaEntity makes from the job id
            // alone, not from the header loaded above.
            PublishJobLinksUpdateEvent(m_DomainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Job.IJobHeader>(jobIdentifier.Id));
            return response;
        }

        private UnlinkIcsDeclarationFromJobResponse UnlinkIcsDeclarationFromJob2(UnlinkIcsDeclarationFromJobRequest request)
        {
            var response = new UnlinkIcsDeclarationFromJobResponse();
            var icsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.IcsDeclarationIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message(string.Format("Processing request to remove Job link from Ics Declaration [{0}]", icsDeclarationIdentifier.Id)));

            // The job to unlink from is looked up from the declaration. The request carries only
            // the ICS declaration identifier, and a null result means no link exists, so the call
            // returns an empty response.
            var linkedJobId = m_JobAssociationDataProvider.GetJobLinkedToIcsDeclaration(icsDeclarationIdentifier.Id);
            if (linkedJobId == null)
            {
                Logger.Debug(x => x.Message(string.Format("No Job linked with IcsDeclaration [{0}], nothing to do...", icsDeclarationIdentifier.Id)));
                return response;
            }

            // The link is removed before the job header is read. If the header is then missing,
            // the unlink has already been written and only the event is skipped.
            m_JobAssociationDataProvider.UnlinkIcsDeclarationFromJob(icsDeclarationIdentifier.Id, linkedJobId.Value, GetCredentialFromOperationContext(OperationContext.Current));

            Logger.Debug(x => x.Message(string.Format("Invoking Job data provider to get job header with ID: [{0}]", linkedJobId)));

            var jobHeader = m_JobDataProvider.GetJobHeader(linkedJobId.Value);
            // A missing job header ends the call quietly with an empty response instead of a
            // fault.
            if (jobHeader == null)
            {
                Logger.Debug(x => x.Message(string.Format("Unable to find job with ID [{0}], nothing to do...", linkedJobId)));
                return response;
            }

            PublishJobLinksUpdateEvent(jobHeader);
            return response;

        }


        /// <summary>
        /// Gets the job references containing UCN.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetJobsContainingUcnResponse GetJobsContainingUcn(GetJobsContainingUcnRequest request)
        {
            Logger.Debug(x => x.Message("Retrieving the job references containing the UCN : [{0}]", request.UniqueConsignmentNumber));
            // The UCN from the request goes to the data provider unchanged. The references it
            // returns are put into the response as they are.
            var jobReferecances = m_JobDataProvider.GetJobReferencesContainingUcn(request.UniqueConsignmentNumber);

            return new GetJobsContainingUcnResponse { JobReferences = jobReferecances };

        }

        public LinkJobCostingHeaderToJobResponse LinkJobCostingHeaderToJob(LinkJobCostingHeaderToJobRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to link a job to a job costing header"));
            var response = new LinkJobCostingHeaderToJobResponse();
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            var jobIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobIdentifier, m_DomainEntitiesProvider);
            var jobCostingHeaderIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobCostingHeaderIdentifier, m_DomainEntitiesProvider);

            Logger.DebugFormat("Processing LinkJobCostingHeaderToJob for JobHeaderId [{0}], JobCostingHeaderID [{1}]", jobIdentifier.Id, jobCostingHeaderIdentifier.Id);
            // The association is written before the event is published, so the update event
            // follows a completed link.
            this.AssociationDataProvider.LinkJobCostingHeaderToJob(jobIdentifier.Id, jobCostingHeaderIdentifier.Id, credential);
            // As in the ICS link, the event entity is made from the job id alone rather than from
            // a loaded header.
            PublishJobLinksUpdateEvent(m_DomainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Job.IJobHeader>(jobIdentifier.Id));
            return response;
        }



        /// <summary>
        /// Called by the Costing Service in order to inform the Job Service that the status of a Job Costing Task needs to be updated
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        private UpdateJobCostingJobTaskCompletedStateResponse UpdateJobCostingJobTaskCompletedState2(UpdateJobCostingJobTaskCompletedStateRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to update Job Task Status IsComplete to {0} for Job Costing Header ID [{1}]", request.JobTaskCompletedState, request.JobCostingHeaderIdentifier.EntityId));

            // A new UpdateJobCostingJobTaskStatusImpl is made for each call, sharing this
            // service's association data provider, publisher proxy and entities provider. The job
            // costing header identifier is mapped to a domain identifier and passed in along with
            // the requested completed state and the caller credential.
            var updateJobCostingJobTaskStatus = new UpdateJobCostingJobTaskStatusImpl(this.m_JobAssociationDataProvider, this.m_PublisherServiceProxy, this.m_DomainEntitiesProvider);
            updateJobCostingJobTaskStatus.UpdateJobTaskStatus(EntityIdentifierDtoMapper.ToDomain(request.JobCostingHeaderIdentifier, this.m_DomainEntitiesProvider), request.JobTaskCompletedState, this.GetCredentialFromOperationContext(OperationContext.Current));

            return new UpdateJobCostingJobTaskCompletedStateResponse();
        }

        #endregion

    }
}
