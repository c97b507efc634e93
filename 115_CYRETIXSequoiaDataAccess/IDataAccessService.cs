/*
 * Contract for chainable data access services: SetSuccessor links the next service, which the
 * shown implementation calls when either operation fails.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.DataAccess.Requests;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataAccess
{
    public interface IDataAccessService
    {
        void SetSuccessor(IDataAccessService dataAccessService);

        void UpdateConsolidation(Guid consolidationId, Dictionary<string, Object> parameters);

        AgentInventory GetAgentInventory(AgentInventoryRequest agentInventoryRequest);
    }
}
