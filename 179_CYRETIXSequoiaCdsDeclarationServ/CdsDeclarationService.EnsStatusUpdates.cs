/*
 * Updates a stored Safety and Security declaration from an incoming status message, and lists such
 * declarations for a query. The update path loads the record by local reference number and merges
 * the movement reference, status time and status code into it. It then consults the status lookup
 * to decide whether to publish a status event, stamps the calling user and upserts the record.
 * Finally it queues a background check that announces a job links update when a job is linked to
 * the declaration. The caller credential is read from the current WCF OperationContext in several
 * places, so these methods expect to run inside a service call. PopulatePayloadFromLinkedJob fills
 * an event payload with the linked job's reference and external references.
 */
namespace CYRETIX.Sequoia.CdsDeclarationService
{
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.ServiceStack;
    using CYRETIX.Common.Threading;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.JobService;
    using System;
    using System.Linq;
    using System.ServiceModel;
    using CYRETIX.Common;

    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        public UpdateLocalSafetyAndSecurityDeclarationResponse UpdateLocalSafetyAndSecurityDeclaration(
            UpdateLocalSafetyAndSecurityDeclarationRequest request)
        {
            // The local reference number is the only lookup key, so a null or empty one ends the
            // call with an exception before any data access.
            if (string.IsNullOrEmpty(request.LocalReferenceNumber))
            {
                Logger.Error(x => x.Message("Received request to update Safety and Security declaration is missing a vital information, unable to update."));
                throw new InvalidOperationException("Request to update Safety and Security declaration is missing a vital information, unable to update");
            }

            Logger.Debug(x => x.Message("Received request to update  Safety and Security declaration stored Local Reference Number: [{0}]", request.LocalReferenceNumber));

            Logger.Debug(x => x.Message("Calling data provider to get Safety and Security declaration stored Local Reference Number: [{0}]", request.LocalReferenceNumber));

            var uSafetyAndSecurityDeclarationResponse = new UpdateLocalSafetyAndSecurityDeclarationResponse();

            // A null result means no declaration is stored under this local reference number.
            ISafetyAndSecurityDeclarationData existingDeclaration = m_DataProvider.GetSafetyAndSecurityDeclaration(request.LocalReferenceNumber);

            if (existingDeclaration == null)
            {
                Logger.Warn(x => x.Message("No record found for Safety and Security declaration with Local Reference Number: [{0}] nothing to update", request.LocalReferenceNumber));

                // A missing record is not treated as an error: the empty response comes back and
                // nothing is written, published or queued.
                return uSafetyAndSecurityDeclarationResponse;
            }

            // Only a non-empty movement reference number overwrites the stored one; an empty
            // request value keeps what is stored.
            if (!string.IsNullOrEmpty(request.MovementReferenceNumber))
            {
                existingDeclaration.MovementReferenceNumber = request.MovementReferenceNumber;
            }

            // A null StatusDateTime in the request leaves the stored status time unchanged.
            existingDeclaration.StatusDateTime = request.StatusDateTime ?? existingDeclaration.StatusDateTime;

            // Status code must contain a value
            if (!request.StatusCode.HasValue )
            {
                // The reference number and status time changes above exist only on the in-memory
                // record at this point, so throwing here persists none of them.
                Logger.Error(x => x.Message("Message status code not set. Unable to update S&S declaration mathing LRN : [{0}]", request.LocalReferenceNumber));
                throw new InvalidOperationException(string.Format("Message status code not set. Unable to update S&S declaration mathing LRN: [{0}]. Please contact the CYRETIX service desk", existingDeclaration.LocalReferenceNumber));
            }

            existingDeclaration.StatusCode = request.StatusCode.Value;

            // The lookup filter is built as text from the nullable code; for example, StatusCode 5
            // gives the filter "Code = 5".
            var lookup = m_LookupService.GetSingleLookup<ISafetyAndSecurityDeclarationStatusLookup>(string.Format("Code = {0}", request.StatusCode));

            // StatusDescription is refreshed only for statuses flagged to publish; for other codes
            // the previously stored description stays. The event goes out before the upsert below,
            // so subscribers can receive it before the record is saved.
            if (lookup.ShouldPublishStatusUpdatedEvent)
            {
                existingDeclaration.StatusDescription = lookup.Description;
                PublishEnsStatusUpdateEvent(existingDeclaration, lookup.Description);
            }

            // With no credential on the current operation, principal is null, the user id is null
            // and the stored LastSubmittingUserId is kept.
            var principal = GetCredentialFromOperationContext(OperationContext.Current);
            var lastSubmittingUserId = principal?.UserId;
            existingDeclaration.LastSubmittingUserId = lastSubmittingUserId ?? existingDeclaration.LastSubmittingUserId;

            Logger.Debug(x => x.Message("Calling data provider to upsert Safety and Security declaration stored Local Reference Number: [{0}]", request.LocalReferenceNumber));

            m_DataProvider.UpsertSafetyAndSecurityDeclaration(existingDeclaration);

            // The job check runs on the thread pool, so this method returns without waiting for
            // the job service.
            PublishJobLinksUpdateIfDeclarationAssociatedToJobExistsAsync(existingDeclaration.SafetyAndSecurityDeclarationId);

            return uSafetyAndSecurityDeclarationResponse;
        }

        private void PublishEnsStatusUpdateEvent(ISafetyAndSecurityDeclarationData declaration, string statusDescription)
        {
            // published as trunk/Service/.../CdsDeclarationService.cs publishes it (this piece named an event class and payload constructor that no file declares)
            PublishEnsDeclarationUpdatedEvent(declaration, statusDescription, GetCredentialFromOperationContext(OperationContext.Current));
        }

        /// <summary>
        /// Asks the job service for the job linked to the declaration, calling as the given
        /// credential. When no job is linked, the payload is left untouched. Otherwise it sets
        /// JobReference and copies each external reference into the payload, with the reference's
        /// Code kept as Code and its ReferenceNumber stored as Description. A null result from
        /// GetExternalReferences leaves ExternalReferences null.
        /// </summary>
        private void PopulatePayloadFromLinkedJob(ISafetyAndSecurityDeclarationData declaration, EnsDeclarationUpdatedEventInternalPayload payload, ICredential credential)
        {
            var jobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
            jobServiceClient.Credential = credential;

            var declarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ISafetyAndSecurityDeclaration>(declaration.SafetyAndSecurityDeclarationId);

            Logger.Debug(                x => x.Message("Invoking job service to get job linked with safety and security declaration for declarationID: [{0}]", declarationIdentifier.Id));

            var jobIdentifier = jobServiceClient.GetJobLinkedWithSafetyAndSecurityDeclaration(declarationIdentifier);

            if (jobIdentifier == null)
            {
                Logger.Debug(                    x => x.Message("No job linked to Safety and security declaration with declarationID: [{0}]", declarationIdentifier.Id));
                return;
            }

            Logger.Debug(                x => x.Message("Invoking job service to get Job with ID: [{0}]", jobIdentifier.Id));

            var job = jobServiceClient.GetJob(jobIdentifier.Id, m_DomainEntitiesProvider);

            payload.JobReference = job.JobReference;

            Logger.Debug(                x => x.Message("Invoking job service to get Job external references for JobID: [{0}]", jobIdentifier.Id));

            payload.ExternalReferences =
                jobServiceClient.GetExternalReferences(job.Id)?
                    .Select(x => new EnsDeclarationUpdatedEventInternalPayload.ExternalJobReference
                    {
                        Code = x.Code,
                        Description = x.ReferenceNumber
                    })
                    .ToList();
        }

        /// <summary>
        /// The identifier and credential are built here on the request thread, where
        /// OperationContext.Current is set. They are then captured by the queued closure, because
        /// the work item runs later on a pool thread.
        /// </summary>
        private void PublishJobLinksUpdateIfDeclarationAssociatedToJobExistsAsync(Guid declarationId)
        {
            var declarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ISafetyAndSecurityDeclaration>(declarationId);
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            m_ThreadPoolWrapper.QueueUserWorkItem(_ =>
            {
                var jobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                jobServiceClient.Credential = credential;

                Logger.Debug(
                    x =>
                        x.Message("Invoking job service to getjob linked with declaraiton with ID: [{0}]",
                            declarationIdentifier.Id));

                // The job service is called with the caller's credential, so the lookup is made as
                // the user who made the update.
                var jobIdentifier = jobServiceClient.GetJobLinkedWithSafetyAndSecurityDeclaration(declarationIdentifier);

                if (jobIdentifier == null)
                {
                    Logger.Debug(
                        x =>
                            x.Message("No job linked to declaration with ID: [{0}]",
                                declarationIdentifier.Id));
                    // When no job is linked, nothing is published.
                    return;
                }

                Logger.Debug(
                    x => x.Message("Invoking job service to update links for job with ID: [{0}]", jobIdentifier.Id));

                // The message is keyed by the job identifier under the topic "jobLinksUpdate".
                PublishPubSubMessage(jobIdentifier, "jobLinksUpdate");
            });
        }

        /// <summary>
        /// Converts the query DTO to a domain query and maps each matching record to a summary DTO,
        /// casting StatusCode to int.
        /// </summary>
        public GetSafetyAndSecurityDeclarationsResponse GetSafetyAndSecurityDeclarations(GetSafetyAndSecurityDeclarationsRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Get Safety And Security Declarations "));

            ISequoiaQuery query = SequoiaQueryDtoMapper.ToDomain(request.Query);

            var SafetyAndSecurityDeclarationsInformationDto = m_DataProvider.GetSafetyAndSecurityDeclarations(query)
                .Select(x => new SafetyAndSecurityDeclarationInformationDto
                {
                    LocalReferenceNumber = x.LocalReferenceNumber,
                    MovementReferenceNumber = x.MovementReferenceNumber,
                    SafetyAndSecurityDeclarationId = x.SafetyAndSecurityDeclarationId,
                    StatusCode = (int)x.StatusCode,
                    StatusDateTime = x.StatusDateTime
                }).ToList();

            return new GetSafetyAndSecurityDeclarationsResponse
            {
                SafetyAndSecurityDeclarations = SafetyAndSecurityDeclarationsInformationDto
            };
        }
    }
}
