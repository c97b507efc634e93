/*
 * Soft-deletes one [Ccsuk].[AgentInventory] row by flagging it rather than removing it. The public
 * hierarchy method is the entry point that the declaration deleters call for each linked inventory
 * id.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.DeleteImplementation
{
    internal class DeleteAgentInventory
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public void DeleteAgentInventoryHierarchy(IDatabase database, Guid agentInventoryId)
        {
            Delete_AgentInventory(database, agentInventoryId);
        }

        private void Delete_AgentInventory(IDatabase database, Guid agentInventoryId)
        {
            Logger.Debug($"About to soft delete from table [Ccsuk].[AgentInventory] record with the id [{agentInventoryId}]");
            // Sets IsDeleted to 1 and stamps ModifiedOn with the process's local clock; an id
            // matching no row simply updates nothing.
            database.Execute(new Sql(
                @"Update [Ccsuk].[AgentInventory] Set IsDeleted = 1, ModifiedOn = @0 WHERE [Ccsuk].[AgentInventory].[AgentInventoryID] = @1", DateTime.Now, agentInventoryId));
        }
    }
}
