/*
 * Exposes agent inventory operations as a WCF service. It reads summary pages, fetches one record
 * by its composite key, updates a record, and finds records not linked to a live job. It also
 * lists records available for a CTC movement and runs a bulk prefix update on legacy consignments.
 * Reads go through m_Retriever, which turns provider rows into domain entities, while the update,
 * the CTC listing and the prefix update call m_AgentInventoryDataProvider directly. Requests with
 * validation rules pass through PerformValidation before any data access. Most failures the code
 * detects here are thrown as InvalidOperationException.
 */
namespace CYRETIX.Sequoia.AgentInventoryService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;

    using CYRETIX.Common.Transactions;
    using CYRETIX.Sequoia.AgentInventoryService.AgentInventoryServiceImpl;
    using CYRETIX.Sequoia.AgentInventoryService.AgentInventoryServiceImpl.Validation;
    using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
    using CYRETIX.Sequoia.Common.AopPatterns.Diagnostics;
    using CYRETIX.Sequoia.Common.Domain.DataContracts.AgentInventory;
    using CYRETIX.Sequoia.Common.Domain.DataContracts.AgentInventorySummary;
    using CYRETIX.Sequoia.Common.Domain.DataContracts.Job;
    using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
    using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService;
    using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.DataContracts;

    /// <summary>
    /// One instance serves a whole client session, and ConcurrencyMode.Multiple lets several calls
    /// from that session run on it at once. Any state held by the instance is therefore shared
    /// across concurrent calls.
    /// </summary>
    [PublishExceptions]
    [ValidationExceptionFaultBehavior]
    [ExceptionTranslationFaultBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class AgentInventoryService : BaseAgentInventoryService, IAgentInventoryService
    {
        #region IAgentInventoryService Members

        [TransactionallyScoped]
        public GetAgentInventoryResponse GetAgentInventory(GetAgentInventoryRequest request)
        {
            // The same query and key are read twice, once through the transactional path and once
            // through the no-lock path, and both lists go to the response with the requested page
            // size. Neither list is null, because GetAgentInventories replaces null with an empty
            // list.
            return new GetAgentInventoryResponse(m_Retriever.GetAgentInventories(request.Query, request.Key), m_Retriever.GetAgentInventories(request.Query, request.Key, false), request.PageSize);
        }

        [TransactionallyScoped]
        public GetAgentInventoryByPrimaryKeyResponse GetAgentInventoryByPrimaryKey(GetAgentInventoryByPrimaryKeyRequest request)
        {
            PerformValidation(request);

            GetAgentInventoryByPrimaryKeyResponse response;

            // Looks the record up by all seven key parts; a missing record is treated as an error
            // rather than returned as an empty response.
            var entity = m_Retriever.GetAgentInventory(request.Shed, request.Airport, request.Mawp, request.Mawn, request.House, request.Split, request.Agent);

            if (entity != null)
            {
                // For load requests the entity is flagged as loading before it is wrapped in the
                // response.
                if (request.IsLoadRequest)
                {
                    entity.SetIsLoadingFlag();
                }

                response = new GetAgentInventoryByPrimaryKeyResponse(entity);
            }
            else
            {
                throw new InvalidOperationException("Invalid Operation: Unable to get existing record in the system");
            }

            return response;
        }

        [TransactionallyScoped]
        public bool UpdateAgentInventory(UpdateAgentInventoryRequest request)
        {
            var result = true;

            // Validation and update failures alike are rethrown as InvalidOperationException,
            // carrying the original message and the original exception as the inner exception.
            // True is returned only when the update completes.
            try
            {
                PerformValidation(request);

                // Each lookup reference in the request becomes a nullable id; an absent reference
                // stores a null id instead of failing.
                var shedId = request.Shed != null ? request.Shed.Id : (Guid?)null;
                var airportId = request.Airport != null ? request.Airport.Id : (Guid?)null;
                var originId = request.Origin != null ? request.Origin.Id : (Guid?)null;
                var destinationId = request.Destination != null ? request.Destination.Id : (Guid?)null;
                var customsStatusId = request.CustomsStatus != null ? request.CustomsStatus.Id : (Guid?)null;

                var updateData = new AgentInventoryData 
                { 
                    AgentInventoryId = request.AgentInventoryId,
                    ShedId = shedId,
                    AirportId = airportId,
                    AirWaybillPrefix = request.AirWaybillPrefix,
                    AirWaybillMaster = request.AirWaybillMaster,
                    AirWaybillHouse = request.AirWaybillHouse,
                    AirWaybillSplitReference = request.AirWaybillSplitReference,
                    OriginId = originId,
                    DestinationId = destinationId,
                    CustomsStatusId = customsStatusId,
                };

                this.m_AgentInventoryDataProvider.UpdateAgentInventory(updateData);
            }
            catch (Exception e)
            {
                result = false;

                throw new InvalidOperationException(e.Message, e);
            }

            return result;
        }

        [TransactionallyScoped]
        public FindAgentInventoriesNotLinkedToJobResponse FindAgentInventoriesNotLinkedToJob(FindAgentInventoriesNotLinkedToJobRequest request)
        {
            // At least three query criteria are required. A missing request, query or criteria
            // list fails with the same exception.
            if (request == null || request.Query == null || request.Query.QueryCriterias == null || request.Query.QueryCriterias.Count < 3)
            {
                throw new InvalidOperationException("Invalid Operation: AgentInventory return no record in the system.");
            }

            var shed = GetValueFromQueryCriteria(request.Query, Shed.ShedNameCaption);
            var aos = GetValueFromQueryCriteria(request.Query, Job.XmlColumnAosCaption);
            bool isArrival;
            // A missing or unparsable AOS value leaves isArrival false. For example, "True"
            // selects the arrival filter over BaseConsignment, while "yes" or null selects the
            // export filter over AirExportConsignment.
            bool.TryParse(aos, out isArrival);
            // Both filters keep inventories in the named shed that have no consignment which is
            // both not cancelled and on a job that is not deleted.
            var callingValue = isArrival ? "agent.Shed.Name = '{0}' AND NOT EXISTS(SELECT 1 FROM BaseConsignment BC WHERE bc.AgentInventories=agent AND BC.IsCancelled = 0 AND BC.Job.IsDeleted=0)" : "agent.Shed.Name = '{0}' AND NOT EXISTS(SELECT 1 FROM AirExportConsignment AEC WHERE AEC.AgentInventory=agent AND AEC.IsCancelled = 0 AND AEC.Job.IsDeleted=0)";
            // Single quotes in the shed name are doubled before it goes into the quoted filter, so
            // Shed'A becomes Shed''A; a null shed becomes an empty name.
            var callingString = string.Format(callingValue, (shed ?? string.Empty).Replace("'", "''"));
            var agentInventories = m_Retriever.GetAgentInventories(request.Query, callingString);

            if (agentInventories == null)
            {
                throw new InvalidOperationException("Invalid Operation: AgentInventory return no record in the system.");
            }

            return new FindAgentInventoriesNotLinkedToJobResponse(agentInventories);
        }

        [TransactionallyScoped]
        public GetAvailableAgentInventoryRecordsForCtcMovementResponse GetAvailableAgentInventoryRecordsForCtcMovement(GetAvailableAgentInventoryRecordsForCtcMovementRequest request)
        {
            var agentInventoryData = m_AgentInventoryDataProvider.GetAvailableAgentInventoriesForCtcMovement(request.AgentInventoryIds).ToList();

            // An empty result is treated as an error rather than returned as an empty response.
            if (agentInventoryData == null || agentInventoryData.Count < 1)
            {
                throw new InvalidOperationException("No records found");
            }

            // Each row is mapped by the same entity builder that single-record reads use.
            IList<IAgentInventory> agentInventories = agentInventoryData.Select(m_Retriever.GetAgentInventory).ToList();

            return new GetAvailableAgentInventoryRecordsForCtcMovementResponse(agentInventories);
        }

        [TransactionallyScoped]
        public UpdatePrefixOfLegacyAgentInventoryConsignmentsResponse UpdatePrefixOfLegacyAgentInventoryConsignments(UpdatePrefixOfLegacyAgentInventoryConsignmentsRequest request)
        {
            // The request's content is not read; the provider's boolean result is passed back as
            // IsSuccess.
            var result = m_AgentInventoryDataProvider.UpdatePrefixOfLegacyAgentInventoryConsignments();

            return new UpdatePrefixOfLegacyAgentInventoryConsignmentsResponse { IsSuccess = result };
        }

        #endregion
    }
}
