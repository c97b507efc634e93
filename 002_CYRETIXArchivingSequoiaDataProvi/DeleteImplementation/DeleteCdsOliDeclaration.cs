/*
 * Hard-deletes a single [Cds].[CdsOfflineImportDeclaration] row by its id. Unlike the other
 * declaration deleters it touches no linked agent inventories, so the hierarchy method amounts to
 * one DELETE on the caller's database.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.DeleteImplementation
{
    internal class DeleteCdsOliDeclaration
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public void DeleteDeclarationHierarchy(IDatabase database, Guid cdsOliDeclarationId)
        {
            Delete_CdsOliDeclaration(database, cdsOliDeclarationId);
        }

        private void Delete_CdsOliDeclaration(IDatabase database, Guid cdsOliDeclarationId)
        {
            Logger.Debug($"About to delete table [Cds].[CdsOfflineImportDeclaration] associated to CDS OLI DeclarationID: [{cdsOliDeclarationId}]");
            // An id with no matching row deletes nothing.
            database.Execute(new Sql(@"DELETE FROM [Cds].[CdsOfflineImportDeclaration] WHERE [CdsOfflineImportDeclarationID] = @0", cdsOliDeclarationId));
        }
    }
}
