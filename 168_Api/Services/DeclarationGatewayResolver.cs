/*
 * Finds the gateway name for a declaration from the one gateway linked to a badge. For OLE-type
 * declarations the badge comes from the offline entry; for all others it comes from the SAD
 * header. Both paths need exactly one badge gateway whose link and gateway are not null business
 * objects. Any other case, such as zero or two gateways, is logged as an error and returns null.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Eventing;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.Services
{
    public class DeclarationGatewayResolver : IDeclarationGatewayResolver
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService( MethodInfo.GetCurrentMethod( ).DeclaringType );

        #region Implementation of IDeclarationGatewayResolver

        public string GetGatewayName(Declaration declaration)
        {
            // The OLE row is fetched through the declaration's own persistence manager, so the
            // check compares rows from the same manager.
            if (declaration.DeclarationType == DeclarationTypeDataRow.OLE(declaration.PersistenceManager))
            {
                return GetGatewayNameFromOfflineEntry(declaration.OfflineEntry);   
            }
            else if (declaration.SadHeader.Badge.BadgeGateways.Count == 1 && !declaration.SadHeader.Badge.BadgeGateways[0].IsBusinessObjectNull() && !declaration.SadHeader.Badge.BadgeGateways[0].Gateway.IsBusinessObjectNull())
            {
                return declaration.SadHeader.Badge.BadgeGateways[0].Gateway.GatewayName;
            }
             Logger.ErrorFormat("Unable to determine Gateway, the badge code must have a single gateway associated to it.");
            // Callers get null, not an exception, when no single gateway can be chosen, so they
            // must check the result.
            return null;
        }

       

        private string GetGatewayNameFromOfflineEntry(OfflineEntry offlineEntry)
        {
            // Applies the same single-gateway rule as the SAD header branch, but to the offline
            // entry's badge.
            if (offlineEntry.Badge.BadgeGateways.Count == 1 &&
                !offlineEntry.Badge.BadgeGateways[0].IsBusinessObjectNull() &&
                !offlineEntry.Badge.BadgeGateways[0].Gateway.IsBusinessObjectNull())
            {
                return offlineEntry.Badge.BadgeGateways[0].Gateway.GatewayName;
            }
            Logger.ErrorFormat("Unable to determine Gateway, the badge code must have a single gateway associated to it.");
            return null;
        }
        #endregion
    }
}
