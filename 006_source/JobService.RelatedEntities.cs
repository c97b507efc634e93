/*
 * Collects the identifiers of every entity linked to one job and returns them as DTOs, with the
 * job's own identifier first. GetEntitiesRelatedToJob builds a single list in a fixed order:
 * declarations, CDS declarations, safety and security declarations, ICS declarations, then the job
 * costing header. After that it adds either the agent inventory or, failing that, the shipment and
 * its consolidation. The two private helpers append to the same list the caller passes in, so
 * their call order sets the order of the response. The remaining operations hand their requests
 * straight to helper methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;

namespace CYRETIX.Sequoia.JobService
{
    public partial class JobService : IJobService
    {
        #region service implementation
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetEntitiesRelatedToJobResponse GetEntitiesRelatedToJob(GetEntitiesRelatedToJobRequest request)
        {
            // Any exception is logged with the request's job reference and rethrown with a bare
            // throw, so the caller sees the original exception and stack trace.
            try
            {
                // The job's own identifier goes into the list first, so the response holds at
                // least that one entry even when nothing is linked.
                var jobIdentifier =
                    EntityIdentifierDtoMapper.ToDomain(request.JobIdentifier, m_DomainEntitiesProvider);
                Logger.Debug(m => m.Message($"Recevied a request to GetEntitiesRelatedToJob for JobHeaderID: [{jobIdentifier.Id}]"));
                var entityIdentifiers = new List<IEntityIdentifier>{ jobIdentifier};

                Logger.Debug(m => m.Message("Invoking EntityLinkingService to GetDeclarationsLinkedToJob"));
                var declarations = EntityLinkingServiceClient.GetDeclarationsLinkedToJob(jobIdentifier);
                // A null or empty result is skipped; null must be filtered because AddRange would
                // throw on it.
                if (declarations != null && declarations.Any())
                {
                    entityIdentifiers.AddRange(declarations);
                }

                Logger.Debug(m => m.Message("Invoking EntityLinkingService to GetCdsDeclarationsLinkedToJob"));
                var cdsDeclarations = EntityLinkingServiceClient.GetCdsDeclarationsLinkedToJob(jobIdentifier);
                if (cdsDeclarations != null && cdsDeclarations.Any())
                {
                    entityIdentifiers.AddRange(cdsDeclarations);
                }

                // Both helpers append to entityIdentifiers in place. Safety and security entries
                // therefore come before ICS entries in the response.
                AddLinkedSafetyAndSecurityDeclarations(jobIdentifier, entityIdentifiers);
                AddLinkedIcsDeclarations(jobIdentifier, entityIdentifiers);
                
                Logger.Debug(m => m.Message("Invoking EntityLinkingService to GetJobCostingHeaderIdentifierAssociatedToParent "));
                var chargeLines = EntityLinkingServiceClient.GetJobCostingHeaderIdentifierAssociatedToParent(jobIdentifier);
                // The job costing header lookup yields a single identifier rather than a
                // collection, so only a null check is needed.
                if (chargeLines != null)
                {
                    entityIdentifiers.Add(chargeLines);
                }

                Logger.Debug(m => m.Message("Invoking EntityLinkingService to GetAgentInventoryLinkedToJob"));
                // The agent inventory is looked up by the request's JobReference instead of the
                // mapped identifier. It comes back as an entity, so the domain provider turns it
                // into an identifier before it is added.
                IAgentInventory agentInventory = EntityLinkingServiceClient.GetAgentInventoryLinkedToJob(request.JobReference);
                // The agent inventory and the shipment branch are exclusive: the shipment and
                // consolidation are only looked up when no agent inventory is found.
                if (agentInventory != null)
                {
                    entityIdentifiers.Add(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(agentInventory));
                }
                else
                {
                    Logger.Debug(m => m.Message("No AgentInventory was associated to this job. Invoking EntityLinkingService to GetShipmentAssociatedToJob"));
                    var shipment = EntityLinkingServiceClient.GetShipmentAssociatedToJob(jobIdentifier);
                    // With no shipment, the method returns what it has gathered so far. This gives
                    // the same result as the final return, just earlier.
                    if (shipment == null)
                    {
                        Logger.Debug(m => m.Message("No Shipment was associated to this job. Returning Gathered Entity Identifiers"));
                        return
                            new GetEntitiesRelatedToJobResponse
                            {
                                AssociatedJobIdentifiers =
                                    entityIdentifiers.Select((x) => x.ToDto())
                                                     .ToList()
                            };
                    }
                    entityIdentifiers.Add(shipment);
                    
                    Logger.Debug(m => m.Message("A Shipment was found associated to this job. Invoking EntityLinkingService to GetConsolidationAssociatedToShipment"));
                    // The consolidation is found from the shipment, not from the job, so it can
                    // only be added when a shipment exists.
                    var consolidation = EntityLinkingServiceClient.GetConsolidationAssociatedToShipment(shipment);
                    if (consolidation != null)
                    {
                        entityIdentifiers.Add(consolidation);
                    }
                }

                Logger.Debug(m => m.Message("Returning Gathered Entity Identifiers"));
                // Each identifier is mapped with ToDto in list order; duplicates are not removed.
                return
                    new GetEntitiesRelatedToJobResponse
                    {
                        AssociatedJobIdentifiers =
                            entityIdentifiers.Select((x) => x.ToDto())
                                             .ToList()
                    };
            }
            catch (Exception exception)
            {
                Logger.Error(m => m.Message($"An unexpected error occurred while fetching entities related to job with Job Reference: [{request.JobReference}]").Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// This is the only operation here that requires a transaction scope, so the delegated
        /// update runs inside one.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateJobCostingJobTaskCompletedStateResponse UpdateJobCostingJobTaskCompletedState(UpdateJobCostingJobTaskCompletedStateRequest request)
        {
            return UpdateJobCostingJobTaskCompletedState2(request);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetJobsLinkedToParentResponse GetJobsLinkedToParent(GetJobsLinkedToParentRequest request)
        {
            return ListJobsLinkedToParent(request);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public RemoveJobCostingHeaderApportionedChargeLinesResponse RemoveJobCostingHeaderApportionedChargeLines(RemoveJobCostingHeaderApportionedChargeLinesRequest request)
        {
            return ProcessRemoveApportionedChargeLines(request);
        }
        #endregion

        #region private methods

        /// <summary>
        /// Only null is filtered here; an empty collection adds nothing.
        /// </summary>
        private void AddLinkedIcsDeclarations(IEntityIdentifier jobIdentifier, List<IEntityIdentifier> entityIdentifiers)
        {
            Logger.Debug(m => m.Message("Invoking entity linking service to get ICS declarations linked to job header"));
            var declarations = EntityLinkingServiceClient.GetIcsDeclarationsLinkedToJobHeader(jobIdentifier);
            if (declarations != null)
            {
                entityIdentifiers.AddRange(declarations);
            }
        }

        /// <summary>
        /// Reads raw declaration ids from the job association data provider rather than the linking
        /// service, and wraps each one as an ISafetyAndSecurityDeclaration identifier. For example,
        /// ids 5 and 9 append two identifiers.
        /// </summary>
        private void AddLinkedSafetyAndSecurityDeclarations(IEntityIdentifier jobIdentifier, List<IEntityIdentifier> entityIdentifiers)
        {
            Logger.Debug(m => m.Message("Invoking m_JobAssociationDataProvider.GetSafetyAndSecurityDeclarationsLinkedToJob"));
            var safetyAndSecurityDeclarationIds =
                m_JobAssociationDataProvider.GetSafetyAndSecurityDeclarationsLinkedToJob(jobIdentifier.Id);
            if (safetyAndSecurityDeclarationIds == null || !safetyAndSecurityDeclarationIds.Any())
            {
                // Returns early and leaves the list unchanged; the caller then goes on with the
                // ICS and later lookups.
                Logger.Debug(m => m.Message("No Safety And Security Declaration was associated to this job. Returning Gathered Entity Identifiers"));
                return;
            }

            entityIdentifiers.AddRange(
                safetyAndSecurityDeclarationIds.Select(
                    safetyAndSecurityDeclarationId =>
                    m_DomainEntitiesProvider
                        .MakeEntityIdentifier<ISafetyAndSecurityDeclaration>(
                            safetyAndSecurityDeclarationId)));
        }

        #endregion
    }
}
