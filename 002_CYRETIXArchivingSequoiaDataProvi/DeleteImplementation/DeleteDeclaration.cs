/*
 * Retires a declaration in two steps on the caller's database: each not-yet-flagged agent
 * inventory linked through [System].[AgentInventoryDeclaration] is soft-deleted via
 * DeleteAgentInventory, then the [Declaration].[Declaration] row is flagged IsDeleted. Only UPDATE
 * statements run, so no rows are removed.
 */
using CYRETIX.Common.Logging;
using System;
using System.Linq;
using System.Reflection;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.DeleteImplementation
{
    internal class DeleteDeclaration
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public void DeleteDeclarationHierarchy(IDatabase database, Guid declarationId)
        {
            Delete_AgentInventory(database, declarationId);
            Delete_Declaration(database, declarationId);
        }

        private void Delete_AgentInventory(IDatabase database, Guid declarationId)
        {
            // Only link rows with IsDeleted = 0 are followed, so inventories whose link is already
            // flagged are left alone; an empty result returns before any update.
            var sql = PetaPoco.Sql.Builder.Select("AgentInventoryID").From("[System].[AgentInventoryDeclaration]").Where("DeclarationID = @0 AND IsDeleted = 0", declarationId);
            var agentInventories = database.Fetch<Guid>(sql);
            if (agentInventories == null || !agentInventories.Any())
                return;

            var deleteAgentInventory = new DeleteAgentInventory();
            foreach (var agentInventoryId in agentInventories)
            {
                deleteAgentInventory.DeleteAgentInventoryHierarchy(database, agentInventoryId);
            }
        }
        
        private void Delete_Declaration(IDatabase database, Guid declarationId)
        {
            Logger.Debug($"About to delete table [Declaration].[Declaration] associated to DeclarationID: [{declarationId}]");
            // ModifiedOn takes the process's local time, as in DeleteAgentInventory.
            database.Execute(new PetaPoco.Sql(@"UPDATE [Declaration].[Declaration] SET IsDeleted = 1, ModifiedOn = @0 WHERE [Declaration].[Declaration].DeclarationID = @1", DateTime.Now, declarationId));
        }
    }
}
