/*
 * Hard-deletes one worksheet row by ID with a parameterised DELETE run on the caller's database,
 * logging the command and the ID first.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    public class DeleteWorksheetRowImpl
    {
        public void DeleteWorksheetRow(Guid worksheetRowIdToDelete, IDatabase database)
        {
            Sql deleteRowCommand = Sql.Builder.Append("Delete")
                                     .From("[CdsWorksheet].[CdsWorksheetRow]")
                                     .Where("[WorksheetRowID] = @0", worksheetRowIdToDelete);
           
            // The row ID is bound as parameter @0, so it is logged separately from the command.
            Logger.Debug(
                x =>
                x.Message(string.Format("About to perform the following query:[{0}]", deleteRowCommand) +
                string.Format("With args: WorksheetRowID:[{0}]", worksheetRowIdToDelete)));

            // Execute's affected-row count is discarded, so deleting a nonexistent ID passes
            // silently.
            database.Execute(deleteRowCommand);
        }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
