/*
 * Fills in the inherited print settings for a shipment. The reference comes from the shipment's
 * master. The role and badge code come from the user who last modified it, or its creator. The
 * user is looked up through the shipment's persistence manager. The shipment type then chooses
 * which role type GetUserRole resolves, and the first badge in that role's first settings entry
 * supplies BadgeCode. An unknown user gets placeholder values, and any exception is logged and
 * rethrown.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Printing
{
    using Shipment = CYRETIX.Sequoia.BusinessObjectModel.Shipment;
    public class ShipmentPrintConfiguration : PrintConfigurationBase
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public override void GetPrintConfiguration(object businessObject)
        {
            // Cast to a concrete type
            Shipment shipment = businessObject as Shipment;

            // Validation
            Guard.Check.ArgumentIsValidBusinessObject<Shipment>(shipment, "shipment");

            try
            {
                // Reference is set before the user lookup, so it keeps the master value even when
                // the method later falls back to defaults.
                Reference = shipment.Master;

                // ModifiedBy is not nullable here, so only an empty Guid falls back to CreatedBy.
                var createdBy = shipment.ModifiedBy != Guid.Empty ? shipment.ModifiedBy : shipment.CreatedBy;
                var manager = shipment.PersistenceManager;
                var author = manager.GetEntity<User>(UserQueries.GetUserByUserId(createdBy));

                if (author.IsBusinessObjectNull())
                {
                    Logger.Debug("Unable to identify user: Using defaults");
                    PrintClientName = ".";
                    UserRole = "Unknown Role";
                    return;
                }

                // Both sides are rows from the same manager. Air export picks the export-air role
                // and ocean export picks the export-ocean role.
                if (shipment.ShipmentType == ShipmentTypeDataRow.AirExport(manager))
                {
                    GetUserRole<ExportAirRole>(author);
                    // The cast expects GetUserRole to have set Role to the requested type. Only
                    // the first settings entry is read, and with no badges BadgeCode is not
                    // assigned here.
                    var badge = ((ExportAirRole)Role).Settings[0].Badges.FirstOrDefault();
                    if (badge != null)
                        BadgeCode = badge.Role;
                }
                else if (shipment.ShipmentType == ShipmentTypeDataRow.OceanExport(manager))
                {
                    GetUserRole<ExportOceanRole>(author);
                    var badge = ((ExportOceanRole)Role).Settings[0].Badges.FirstOrDefault();
                    if (badge != null)
                        BadgeCode = badge.Role;
                }
                else
                {
                    // Every shipment type other than the two exports, whatever it is, resolves the
                    // import-ocean role.
                    GetUserRole<ImportOceanRole>(author);
                    var badge = ((ImportOceanRole)Role).Settings[0].Badges.FirstOrDefault();
                    if (badge != null)
                        BadgeCode = badge.Role;
                }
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
