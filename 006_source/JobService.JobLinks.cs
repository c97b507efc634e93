/*
 * Handles further job link operations on the partial JobService: linking delivery notes, finding
 * the job linked to a CDS offline import declaration, unlinking DEP headers, disassociating job
 * DUCRs from a shipment, and paging jobs available for a CTC movement. Request identifiers are
 * mapped through EntityIdentifierDtoMapper, and caller credentials come from the current
 * OperationContext. Association changes go through the association data provider and end with
 * PublishJobLinksUpdateEvent. DUCR disassociation goes one of two ways depending on
 * IsPhase1IleMessagingEnabled: it is either forwarded to the orchestration engine or processed
 * locally.
 */
namespace CYRETIX.Sequoia.JobService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;

    using Omu.ValueInjecter;


    public partial class JobService : IJobService
    {
        public LinkJobToDeliveryNoteResponse LinkJobToDeliveryNote(LinkJobToDeliveryNoteRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to link a job to a declaration"));

            var response = new LinkJobToDeliveryNoteResponse();

            var credentials = GetCredentialFromOperationContext(OperationContext.Current);

            var jobHeaderIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobIdentifier, m_DomainEntitiesProvider);
            var declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.DeliveryNoteIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("looking for the job header record"));
            // The header is loaded before the link is written and is the entity published
            // afterwards. The delivery note id is held in a variable named declarationIdentifier.
            var jobHeader = DataProvider.GetJobHeader(jobHeaderIdentifier.Id);

            Logger.DebugFormat("Processing LinkJobToDeliveryNote for JobHeaderId [{0}], DeclarationId [{1}]", jobHeaderIdentifier.Id, declarationIdentifier.Id);

            this.AssociationDataProvider.LinkDeliveryNoteToJob(
                jobHeaderIdentifier.Id,
                declarationIdentifier.Id,
                credentials);

            this.PublishJobLinksUpdateEvent(jobHeader);

            return response;
        }

        public GetJobLinkedWithCdsOfflineImportDeclarationResponse GetJobLinkedWithCdsOfflineImportDeclaration(
           GetJobLinkedWithCdsOfflineImportDeclarationRequest request)
        {
            Logger.Debug(x => x.Message(
                "Received request to get job linked to CDS OLI with ID: [{0}]",
                request.CdsOfflineImportDeclarationIdentifier.EntityId));

            var cdsOfflineImportDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(
                request.CdsOfflineImportDeclarationIdentifier,
                m_DomainEntitiesProvider);

            // The provider returns a nullable job id. Null means no job is linked to that CDS
            // offline import declaration.
            var jobHeaderId = this.m_JobAssociationDataProvider.GetJobLinkedToCdsOfflineImportDeclaration(cdsOfflineImportDeclarationIdentifier.Id);

            Logger.Debug(x => x.Message("Returning JobHeaderID: [{0}] linked with CDS OLI", jobHeaderId));

            // Only when a job id exists is it wrapped as an IJobHeader entity identifier and
            // mapped to a DTO. Otherwise JobIdentifier is null, so callers must check it for null
            // instead of expecting a fault.
            return new GetJobLinkedWithCdsOfflineImportDeclarationResponse
                       {
                           JobIdentifier = jobHeaderId.HasValue ? EntityIdentifierDtoMapper.ToDto(this.m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(jobHeaderId.Value)) : null
                       };
        }

        public UnlinkDepHeaderFromJobResponse UnlinkDepHeaderFromJob(UnlinkDepHeaderFromJobRequest request)
        {
            var depHeaderIdentifier = EntityIdentifierDtoMapper.ToDomain(request.DepHeaderIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message(string.Format("Processing request to remove Job link from DEP Header [{0}]", depHeaderIdentifier.Id)));

            var linkedJobIdentifier = m_JobAssociationDataProvider.GetJobLinkedToDepHeader(depHeaderIdentifier.Id);

            // No linked job means there is nothing to remove. An empty response is returned and no
            // event is published.
            if (!linkedJobIdentifier.HasValue)
            {
                Logger.Debug(x => x.Message(string.Format("No Job linked with DEP Header [{0}], nothing to do...", depHeaderIdentifier.Id)));
                return new UnlinkDepHeaderFromJobResponse();
            }

            // The unlink is written before the job header is loaded, so it is kept even when the
            // header lookup below returns null.
            m_JobAssociationDataProvider.UnlinkDepHeaderFromJob(depHeaderIdentifier.Id, linkedJobIdentifier.Value, GetCredentialFromOperationContext(OperationContext.Current));

            var jobHeader = m_JobDataProvider.GetJobHeader(linkedJobIdentifier.Value);
            // A missing job header only skips the event. Callers get the same empty response as on
            // success.
            if (jobHeader == null)
            {
                Logger.Debug(x => x.Message(string.Format("Unable to find job with ID [{0}], nothing to do...", linkedJobIdentifier)));
                return new UnlinkDepHeaderFromJobResponse();
            }

            PublishJobLinksUpdateEvent(jobHeader);

            return new UnlinkDepHeaderFromJobResponse();
        }

        public DisassociateJobDucrsFromShipmentResponse DisassociateJobDucrsFromShipment(DisassociateJobDucrsFromShipmentRequest request)
        {
            var jobIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to dissassociate job DUCRs from Shipment for JobHeaderID: [{0}]", jobIdentifier.Id));

            // With phase 1 ILE messaging off, the whole operation is handed to the orchestration
            // engine and none of the local steps below run.
            if (!this.IsPhase1IleMessagingEnabled())
            {
                Logger.Debug(x => x.Message("Forwarding request to disassociate job DUCRs for JobHeaderID: [{0}] to the orchestration engine", jobIdentifier.Id));
                var orchestrationClient = m_ServiceClientFactory.GetServiceClient<IOrchestrationServiceClient>();
                var credentials = GetCredentialFromOperationContext(OperationContext.Current);

                // The job identifier, the process string, the client name and the caller's user id
                // are sent to the orchestration client. credentials.UserId is read without a null
                // check.
                orchestrationClient.InvokeServerProcess(
                    jobIdentifier,
                    "process://ukcinv.eacd.ccsuk",
                    m_ClientIdentityService.ClientName,
                    credentials.UserId);

                return new DisassociateJobDucrsFromShipmentResponse();
            }

            // The local path removes apportioned charge lines from the job's costing header first.
            // It then collects the declarations to update and sends disassociation messages for
            // them, in that order.
            this.RemoveJobCostingHeaderApportionedChargeLines(jobIdentifier);

            List<DeclarationInformationArgs> declarationsToUpdate = this.GetDeclarationDetailsToDisassociate(jobIdentifier);

            this.SendDisassociationMessages(declarationsToUpdate);

            return new DisassociateJobDucrsFromShipmentResponse();
        }

        public GetAvailableJobsForCtcMovementResponse GetAvailableJobsForCtcMovement(GetAvailableJobsForCtcMovementRequest request)
        {
            Logger.Info(x => x.Message("Received request to get available Jobs for a CtcMovement - using paging key [{0}]", request.NextPage));

            // Results come back one page at a time. request.NextPage is the paging key passed
            // through, and IsLastPage is copied to the response so callers know when to stop.
            var availableJobsForCtcMovement = this.m_JobDataProvider.GetAvailableJobsForCtcMovement(
                    SequoiaQueryDtoMapper.ToDomain(request.SequoiaQuery),
                    request.NextPage);

            var response = new GetAvailableJobsForCtcMovementResponse();
            response.UnassignedJobHeaders = new List<JobHeaderForCtcMovementDto>();

            var dtos = new List<JobHeaderForCtcMovementDto>();
            foreach (var jobForCtcMovementData in availableJobsForCtcMovement.Jobs)
            {
                var dto = new JobHeaderForCtcMovementDto();
                // InjectFrom copies the properties whose names and types match from the data row
                // to the DTO. Fields with other names are not filled.
                dto.InjectFrom(jobForCtcMovementData);
                dtos.Add(dto);
            }

            response.UnassignedJobHeaders = dtos;
            // The page flag is copied unchanged from the provider result.
            response.IsLastPage = availableJobsForCtcMovement.IsLastPage;

            Logger.Info(x => x.Message("Returning [{0}] matching jobs", response.UnassignedJobHeaders.Count));

            return response;
        }
    }
}
