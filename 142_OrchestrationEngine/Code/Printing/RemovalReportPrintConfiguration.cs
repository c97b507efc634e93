/*
 * Fills in the inherited print settings for a removal report, using the user who last modified its
 * removal, or the creator if it was never modified. The report is validated first. The user is
 * then looked up through the report's own persistence manager. If a user is found, their role is
 * resolved as an import-air role; if not, placeholder values are set. Any exception is logged and
 * rethrown.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Printing
{
    public class RemovalReportPrintConfiguration : PrintConfigurationBase
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public override void GetPrintConfiguration(object businessObject)
        {
            // Cast to a concrete type
            RemovalReport removalReport = businessObject as RemovalReport;

            // Validation
            Guard.Check.ArgumentIsValidBusinessObject<RemovalReport>(removalReport, "removalReport");

            try
            {
                var manager = removalReport.PersistenceManager;
                // ModifiedBy is nullable on a removal, so both a null value and an empty Guid mean
                // no modifier is recorded, and CreatedBy is used instead.
                var createdBy = removalReport.Removal.ModifiedBy.HasValue &&
                                removalReport.Removal.ModifiedBy.Value != Guid.Empty
                                    ? removalReport.Removal.ModifiedBy.Value
                                    : removalReport.Removal.CreatedBy;

                Logger.Debug("About to get user information");
                var author = manager.GetEntity<User>(UserQueries.GetUserByUserId(createdBy));
                // When no user matches, the method returns early with "." and "Unknown Role", so
                // GetUserRole is never called.
                if (author.IsBusinessObjectNull())
                {
                    Logger.Debug("Unable to identify user: Using defaults");
                    PrintClientName = ".";
                    UserRole = "Unknown Role";
                    return;
                }

                GetUserRole<ImportAirRole>(author);
            }
            catch (Exception exception)
            {
                // A bare throw keeps the original stack trace for the caller after logging.
                Logger.Error("Unexpected error occurred {0}", exception);
                throw;
            }
        }
    }
}
