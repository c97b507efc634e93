/*
 * Removes a CDS declaration in order on the caller's database: every agent inventory linked
 * through [System].[AgentInventoryCdsDeclaration] is first soft-deleted via DeleteAgentInventory,
 * then the [Cds].[CdsDeclaration] row itself is hard-deleted. No transaction is opened here.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using PetaPoco;


namespace CYRETIX.Archiving.SequoiaDataProvider.DeleteImplementation
{
    internal class DeleteCdsDeclaration
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public void DeleteDeclarationHierarchy(IDatabase database, Guid cdsDeclarationId)
        {
            Delete_AgentInventory(database, cdsDeclarationId);
            Delete_CdsDeclaration(database,cdsDeclarationId);
        }

        private void Delete_AgentInventory(IDatabase database, Guid cdsDeclarationId)
        {
            // The link lookup has no IsDeleted filter, so an inventory already flagged is updated
            // again and gets a fresh ModifiedOn.
            var sql = PetaPoco.Sql.Builder.Select("AgentInventoryID").From("[System].[AgentInventoryCdsDeclaration]").Where("DeclarationID = @0", cdsDeclarationId);
            var agentInventories = database.Fetch<Guid>(sql);
            if (agentInventories == null || !agentInventories.Any())
                return;

            var deleteAgentInventory = new DeleteAgentInventory();
            foreach(var agentInventory in agentInventories)
            {
                deleteAgentInventory.DeleteAgentInventoryHierarchy(database,agentInventory);
            }
        }

        private void Delete_CdsDeclaration(IDatabase database, Guid cdsDeclarationId)
        {
            Logger.Debug($"About to delete table [Cds].[CdsDeclaration] associated to CdsDeclarationID: [{cdsDeclarationId}]");
            // The row is removed outright, unlike the linked agent inventories, which stay with
            // IsDeleted set.
            database.Execute(@"DELETE FROM [Cds].[CdsDeclaration] WHERE DeclarationID = @0", cdsDeclarationId);
        }
    }
}
