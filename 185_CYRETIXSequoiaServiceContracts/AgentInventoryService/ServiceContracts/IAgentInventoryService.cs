/*
 * WCF contract for reading and updating agent inventory records. Each operation is request-reply,
 * taking one request DTO and returning one response DTO from the AgentInventoryService data
 * contracts. Most operations accept a caller's flowing transaction; the two NoLock operations
 * reuse the same request and response types as their counterparts but refuse transaction flow.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.ServiceContracts
{
    [ServiceContract]
    public interface IAgentInventoryService
    {
        /// <summary>
        /// TransactionFlowOption.Allowed lets a client's ambient transaction join the call when the
        /// binding supports transaction flow; without one, the operation still runs.
        /// </summary>
        [OperationContract(IsOneWay = false )]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAgentInventorySummaryResponse GetAgentInventories(GetAgentInventorySummaryRequest request);

        /// <summary>
        /// NotAllowed means no client transaction flows into this call, so its work stays outside
        /// any transaction the caller holds.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.NotAllowed)]
        GetAgentInventorySummaryResponse GetAgentInventoriesNoLock(GetAgentInventorySummaryRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAgentInventoryResponse GetAgentInventory(GetAgentInventoryRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.NotAllowed)]
        GetAgentInventoryResponse GetAgentInventoryNoLock(GetAgentInventoryRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAgentInventoryByPrimaryKeyResponse GetAgentInventoryByPrimaryKey(GetAgentInventoryByPrimaryKeyRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateAgentInventoryResponse UpdateAgentInventory(UpdateAgentInventoryRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        FindAgentInventoriesNotLinkedToJobResponse FindAgentInventoriesNotLinkedToJob(FindAgentInventoriesNotLinkedToJobRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetAvailableAgentInventoryRecordsForCtcMovementResponse GetAvailableAgentInventoryRecordsForCtcMovement(GetAvailableAgentInventoryRecordsForCtcMovementRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdatePrefixOfLegacyAgentInventoryConsignmentsResponse UpdatePrefixOfLegacyAgentInventoryConsignments(UpdatePrefixOfLegacyAgentInventoryConsignmentsRequest request);
    }
}
