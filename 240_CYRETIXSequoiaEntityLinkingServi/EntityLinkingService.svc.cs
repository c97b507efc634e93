/*
 * Looks up and creates links between a job costing header and the single parent record it belongs
 * to: a job header, a shipment, a consolidation or an IQuanebexInventory, all through
 * m_DataProvider. The forward lookup picks one data provider query by comparing the parent's type
 * name. The reverse lookup tries each parent kind in a fixed order and stops at the first hit. The
 * two link operations first ask whether the target already has a job costing header and raise a
 * typed fault if so; only then do they write the link. Lookups run without a transaction scope,
 * while link operations require one, so the check and the write share it.
 */
using System;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using JobCostingHeaderDto = CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto.JobCostingHeaderDto;

namespace CYRETIX.Sequoia.EntityLinkingService
{
    public partial class EntityLinkingService : IEntityLinkingService
    {
        /// <summary>
        /// Gets the Job Costing Header Identifier that is associated with a Shipment, Consolidation or QuanebexInventory.
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Returns the Entity Identifier of the JobCostingHeader associated with a Parent.</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetJobCostingHeaderIdentifierAssociatedToParentResponse GetJobCostingHeaderIdentifierAssociatedToParent(GetJobCostingHeaderIdentifierAssociatedToParentRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to retrieve Job Costing Header Identifier associated to the Parent [{0}]", request.ParentIdentifier.EntityId));

            var response = new GetJobCostingHeaderIdentifierAssociatedToParentResponse();

            // Stays null unless one of the four type checks below matches and its query finds a
            // link.
            Guid? jobCostingHeader = null;

            // EntityType must equal the bare interface name, for example "IShipment"; a
            // namespace-qualified name, a DTO class name or any other string matches none of the
            // checks. The checks are separate ifs rather than else-ifs, but the four names differ,
            // so at most one query runs.
            if (request.ParentIdentifier.EntityType == typeof(IJobHeader).Name)
            {
                jobCostingHeader = m_DataProvider.GetJobCostingHeaderAssociatedToJobHeader(request.ParentIdentifier.EntityId);
            }

            if (request.ParentIdentifier.EntityType == typeof(IShipment).Name)
            {
                jobCostingHeader = m_DataProvider.GetJobCostingHeaderAssociatedToShipment(request.ParentIdentifier.EntityId);
            }

            if (request.ParentIdentifier.EntityType == typeof(IConsolidation).Name)
            {
                jobCostingHeader = m_DataProvider.GetJobCostingHeaderAssociatedToConsolidation(request.ParentIdentifier.EntityId);
            }

            if (request.ParentIdentifier.EntityType == typeof(IQuanebexInventory).Name)
            {
                jobCostingHeader = m_DataProvider.GetJobCostingHeaderAssociatedToQuanebexInventory(request.ParentIdentifier.EntityId);
            }

            // An unknown type and an unlinked parent both end here, returning a response whose
            // JobCostingHeaderIdentifier is left unset rather than raising a fault.
            if (!jobCostingHeader.HasValue)
            {
                Logger.Debug(x => x.Message("No Job Costing linked with {0} and ID: [{1}]", request.ParentIdentifier.EntityType, request.ParentIdentifier.EntityId));
                return response;
            }

            // The returned EntityType is the DTO class name, not a domain interface name, so it
            // would match none of the checks above if fed back into this method.
            response.JobCostingHeaderIdentifier = new EntityIdentifierDto { EntityId = jobCostingHeader.Value, EntityType = typeof(JobCostingHeaderDto).Name };
            return response;
        }

        // GetShipmentAssociatedToJob: built from EntityLinkingService.JobAndShipmentLinks.cs
        /// <summary>
        /// Gets the Link to the job costing Header .
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Guid of the Job Costing Header.</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetParentAssociatedToJobCostingHeaderResponse GetParentAssociatedToJobCostingHeader(GetParentAssociatedToJobCostingHeaderRequest request)
        {
            // The incoming DTO identifier is converted to its domain form first; its Id is what
            // the private overload queries by.
            var jobCostingHeaderIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobCostingHeaderIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Request received to GetParentAssociatedToJobCostingHeader for JobCostingHeaderID: [{0}]", jobCostingHeaderIdentifier.Id));
            var jobCostingParentIdentifier = GetParentAssociatedToJobCostingHeader(jobCostingHeaderIdentifier.Id);
            // Unlike the parent-to-header lookup, finding nothing here is an error: the caller
            // gets an InvalidOperationException instead of an empty response.
            if (jobCostingParentIdentifier == null)
            {
                throw new InvalidOperationException("No Parent was found for the Job Costing Header.");
            }
            Logger.Debug(x => x.Message(string.Format("Found Entity type: [{0}] ", jobCostingParentIdentifier.EntityType) + string.Format("with ID: [{0}] associated to the JobCostingHeader", jobCostingParentIdentifier.Id)));

            return new GetParentAssociatedToJobCostingHeaderResponse { JobCostingHeaderParentIdentifier = EntityIdentifierDtoMapper.ToDto(jobCostingParentIdentifier) };
        }

        /// <summary>
        /// Tries job header, shipment, consolidation and IQuanebexInventory in that order, making
        /// up to four data provider calls, and returns an identifier typed for the first kind
        /// found. If a header were linked to more than one kind, only the earliest in this order
        /// would be reported. Null means none was found.
        /// </summary>
        private IEntityIdentifier GetParentAssociatedToJobCostingHeader(Guid jobCostingHeaderId)
        {
            var jobHeader = m_DataProvider.GetJobHeaderAssociatedToJobCostingHeader(jobCostingHeaderId);
            if (jobHeader.HasValue)
                return m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(jobHeader.Value);

            var shipment = m_DataProvider.GetShipmentAssociatedToJobCostingHeader(jobCostingHeaderId);
            if (shipment.HasValue)
                return m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipment.Value);

            var consolidation = m_DataProvider.GetConsolidationAssociatedToJobCostingHeader(jobCostingHeaderId);
            if (consolidation.HasValue)
                return m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(consolidation.Value);

            var quanebexInventory = m_DataProvider.GetQuanebexInventoryAssociatedToJobCostingHeader(jobCostingHeaderId);
            if (quanebexInventory.HasValue)
                return m_DomainEntitiesProvider.MakeEntityIdentifier<IQuanebexInventory>(quanebexInventory.Value);

            return null;
        }

        /// <summary>
        /// Links the JobCostingHeader to the Shipment provided.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public LinkJobCostingHeaderToShipmentResponse LinkJobCostingHeaderToShipment(LinkJobCostingHeaderToShipmentRequest request)
        {
            var jobCostingIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobCostingHeaderIdentifier, m_DomainEntitiesProvider);
            var shipmentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ShipmentIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to Link Job Costing Header ID: [{0}] to Shipment ID [{1}]", jobCostingIdentifier.Id, shipmentIdentifier.Id));

            // Despite its name, this holds the id of a job costing header already linked to the
            // shipment, if there is one.
            var shipment = m_DataProvider.GetJobCostingHeaderAssociatedToShipment(shipmentIdentifier.Id);

            // Any existing link faults, including a link to the same header, so repeating a
            // successful call with the same pair fails rather than doing nothing. Only the
            // shipment's side is checked here; other links the header may already have are not
            // looked at.
            if (shipment.HasValue)
            {
                // The fault detail carries the validation message and the fault reason carries a
                // separate summary, both taken from the project resources.
                throw new FaultException<JobCostingHeaderInvalidLinkFault>(new JobCostingHeaderInvalidLinkFault { ValidationErrors = { Properties.Resources.JobCostingHeaderLinkedToShipmentErrorMessage } }, new FaultReason(Properties.Resources.JobCostingHeaderShipmentFailedLinkFaultReasonMessage));
            }

            // Reached only when the shipment had no header; the write runs inside the transaction
            // scope the operation requires.
            m_DataProvider.LinkJobCostingHeaderToShipment(jobCostingIdentifier.Id, shipmentIdentifier.Id);

            return new LinkJobCostingHeaderToShipmentResponse();
        }

        /// <summary>
        /// Links the JobCostingHeader to the Consolidation provided.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public LinkJobCostingHeaderToConsolidationResponse LinkJobCostingHeaderToConsolidation(LinkJobCostingHeaderToConsolidationRequest request)
        {
            var jobCostingIdentifier = EntityIdentifierDtoMapper.ToDomain(request.JobCostingHeaderIdentifier, m_DomainEntitiesProvider);
            var consolidationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ConsolidationIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to Link Job Costing Header ID: [{0}] to Consolidation ID [{1}]", jobCostingIdentifier.Id, consolidationIdentifier.Id));

            // Same rule as the shipment link: the consolidation must not already have any job
            // costing header, whichever one it is.
            var consolidation = m_DataProvider.GetJobCostingHeaderAssociatedToConsolidation(consolidationIdentifier.Id);

            if (consolidation.HasValue)
            {
                throw new FaultException<JobCostingHeaderInvalidLinkFault>(new JobCostingHeaderInvalidLinkFault { ValidationErrors = { Properties.Resources.JobCostingHeaderLinkedToConsolidationErrorMessage } }, new FaultReason(Properties.Resources.JobCostingHeaderConsolidationFailedLinkFaultReasonMessage));
            }

            // Written only after the check passes, inside the operation's transaction scope.
            m_DataProvider.LinkJobCostingHeaderToConsolidation(jobCostingIdentifier.Id, consolidationIdentifier.Id);

            return new LinkJobCostingHeaderToConsolidationResponse();
        }
    }
}
