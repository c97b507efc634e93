/*
 * Creates and updates job headers, looks jobs up by external reference, maps incoming XML to a job
 * header DTO, and links jobs to collection notes. Create and update follow the same path: the
 * JobHeaderDto is mapped to a domain job with JobHeaderDtoMapper, checked by ValidateJob, and then
 * written through m_JobDataProvider. Create also rejects duplicate references, stamps audit fields
 * from the caller credential and adds the default tasks. Update checks that the record exists and
 * then calls PublishJobUpdatedEvent. Linking to a collection note reads the job header, writes the
 * association, and publishes a job links update event for that header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Task;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.JobService.JobServiceImpl;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.JobService
{
    public partial class JobService : IJobService
    {
        /// <summary>
        /// Request: create a new job
        /// </summary>
        /// <param name="request">The create job request containing a JobHeaderDto object to create the record in the database</param>
        /// <returns>The create job response containing a JobHeaderDto object</returns>
        public CreateJobResponse CreateJob(CreateJobRequest request)
        {
            Logger.Info(x => x.Message("Processing request to create a new Job record with reference [{0}]",
                string.IsNullOrEmpty(request.JobHeader.JobReference) ? "No reference supplied" : request.JobHeader.JobReference));

            // The duplicate check runs only when a reference is supplied. A null or empty
            // reference skips the lookup, so any number of jobs can be created without a
            // reference. A reference already in use ends the call with a typed
            // DuplicateJobReferenceFault before anything is mapped or saved.
            if (!string.IsNullOrEmpty(request.JobHeader.JobReference) && m_JobDataProvider.GetJobHeader(request.JobHeader.JobReference) != null)
            {
                Logger.Error(x => x.Message("Failed to create a new Job as a job with reference [{0}] already exists", request.JobHeader.JobReference));
                throw new FaultException<DuplicateJobReferenceFault>(new DuplicateJobReferenceFault(),
                    new FaultReason(string.Format("Failed to create a new Job as a job with reference [{0}] already exists", request.JobHeader.JobReference)));
            }

            var jobToCreate = JobHeaderDtoMapper.ToDomain(request.JobHeader, m_DomainEntitiesProvider);
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            // A missing credential does not stop creation. CreatedBy and ModifiedBy are then set
            // to Guid.Empty.
            var userId = credential == null ? Guid.Empty : credential.UserId;
            // One DateTime.Now value, in server local time, is used for both CreatedOn and
            // ModifiedOn, so a new job starts with the two equal.
            var timeStamp = DateTime.Now;
            jobToCreate.CreatedBy = userId;
            jobToCreate.ModifiedBy = userId;
            jobToCreate.CreatedOn = timeStamp;
            jobToCreate.ModifiedOn = timeStamp;

            // Validation runs on the fully stamped domain job, so the audit fields are already set
            // when it is checked.
            ValidateJob(jobToCreate);

            Logger.Debug(x => x.Message("Invoking data provider to create a new Job"));
            var createdJob = m_JobDataProvider.CreateJob(jobToCreate);

            // Default tasks are created from the job the provider returns rather than from
            // jobToCreate, since that returned object is the one logged with its Id. No event is
            // published on create, unlike UpdateJob.
            m_JobDataProvider.CreateDefaultTasks(createdJob);

            Logger.Debug(x => x.Message("JobHeader [{0}] created with ID [{1}]", createdJob.JobReference, createdJob.Id));

            return new CreateJobResponse
            {
                JobHeader = JobHeaderDtoMapper.ToDto(createdJob)
            };
        }

        /// <summary>
        /// Request: Update a job
        /// </summary>
        /// <param name="request">The update job request containing a JobHeaderDto object to update the record in the database</param>
        /// <returns>The update job response</returns>
        public UpdateJobResponse UpdateJob(UpdateJobRequest request)
        {
            Logger.Info(x => x.Message("Processing request to update Job record with reference [{0}]",
                request.JobHeader.JobReference));

            // The job is looked up by JobHeaderId, not by reference. When no job is found, the
            // caller gets a plain InvalidOperationException rather than a typed FaultException.
            var existingJobRecord = m_JobDataProvider.GetJobHeader(request.JobHeader.JobHeaderId);
            if (existingJobRecord == null)
            {
                var errorMessage = string.Format("Cannot update Job record as no existing Job with primary key [{0}] exists", request.JobHeader.JobHeaderId);
                Logger.Error(x => x.Message("Unable to update JobHeader with ID [{0}] as it does not exist", request.JobHeader.JobHeaderId));
                throw new InvalidOperationException(errorMessage);
            }

            // The update is built only from the incoming DTO. existingJobRecord is used for the
            // existence check alone, and nothing is merged from it.
            var jobToUpdate = JobHeaderDtoMapper.ToDomain(request.JobHeader, m_DomainEntitiesProvider);

            ValidateJob(jobToUpdate);

            Logger.Debug(x => x.Message("Invoking data provider to update Job [{0}]", jobToUpdate.Id));
            m_JobDataProvider.UpdateJob(jobToUpdate);
            // The event is published only after the data provider's UpdateJob call returns, and it
            // carries the mapped domain job, not a reloaded copy.
            PublishJobUpdatedEvent(jobToUpdate);

            return new UpdateJobResponse();
        }

        /// <summary>
        /// Request: get job header by external id
        /// </summary>
        /// <param name="request">The externaID and reference for jobheader details to return</param>
        /// <returns>The job header response</returns>
        public GetJobsByExternalReferenceResponse GetJobsByExternalReference(GetJobsByExternalReferenceRequest request)
        {
            // A missing type or reference is logged as an error but does not fail the call. The
            // caller gets an empty JobHeaders list and the data provider is not queried.
            if (string.IsNullOrEmpty(request.ExternalReferenceType) || string.IsNullOrEmpty(request.Reference))
            {
                Logger.Error(x => x.Message("External reference type or reference was empty"));
                return new GetJobsByExternalReferenceResponse { JobHeaders = new List<JobHeaderDto>() };
            }

            var jobHeaders = m_JobDataProvider.GetJobsByExternalReference(request.ExternalReferenceType, request.Reference);

            Logger.Debug(x => x.Message("Returning response containing job header dtos"));

            // Each returned job header is converted back to a DTO with the same mapper that
            // CreateJob uses.
            return new GetJobsByExternalReferenceResponse { JobHeaders = jobHeaders.Select(x => JobHeaderDtoMapper.ToDto(x)).ToList() };
        }

        /// <summary>
        /// Request: map xml to a job
        /// </summary>
        /// <param name="request">The request containing the xml to be mappped</param>
        /// <returns>Mapped Job Header</returns>
        public MapXmlToJobHeaderResponse MapXmlToJobHeader(MapXmlToJobHeaderRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to map XML [{0}] to a Job", request.Xml));
            // A new XmlToJobHeaderMapper is made for each request, using the caller credential and
            // the lookup service. Its DoMapping result may be null.
            var jobHeader = new XmlToJobHeaderMapper(m_XmlSerialization, m_DomainEntitiesProvider, GetCredentialFromOperationContext(OperationContext.Current), m_LookupService).DoMapping(request.Xml);

            var response = new MapXmlToJobHeaderResponse();
            // When mapping yields null, JobHeader is left unset and the response is still returned
            // normally.
            if (jobHeader != null)
            {
                response.JobHeader = JobHeaderDtoMapper.ToDto(jobHeader);
            }
            return response;
        }


        /// <summary>
        /// Processs job to collectionNote link update requests
        /// </summary>
        /// <param name="request">Contains the identifier of job and collection note to be linked</param>
        /// <returns>Empty response indication successful process</returns>
        public LinkJobToCollectionNoteResponse LinkJobToCollectionNote(LinkJobToCollectionNoteRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to link a job to a declaration"));
            var response = new LinkJobToCollectionNoteResponse();
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            var jobIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobIdentifier, m_DomainEntitiesProvider);
            var collectionNoteId = EntityIdentifierDtoMapper.ToDomain(request.CollectionNoteIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("looking for the job header record"));
            // The header is read before the association is written and is later passed to
            // PublishJobLinksUpdateEvent. If no header is found, the link is still written.
            var jobHeader = DataProvider.GetJobHeader(jobIdentifier.Id);


            Logger.DebugFormat("Processing LinkJobToCollectionNote for JobHeaderId [{0}], DeclarationId [{1}]", jobIdentifier.Id, collectionNoteId.Id);

            AssociationDataProvider.LinkCollectionNoteToJob(jobIdentifier.Id, collectionNoteId.Id, credential);

            // The event goes out after the association write has completed.
            PublishJobLinksUpdateEvent(jobHeader);

            return response;
        }
    }
}
