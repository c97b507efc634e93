/*
 * Finds the id of the parent record a delivery note is linked to: a job header, a shipment or a
 * consolidation. Each method queries one link table filtered on the note id. It returns the first
 * matching parent id through GetParentIdFromLinkTable, or null when none matches. The methods are
 * independent, and each opens its own database object.
 */
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using PetaPoco;
using System;
using System.Reflection;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    internal class GetParentAssociatedToDeliveryNoteImpl
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public GetParentAssociatedToDeliveryNoteImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        internal Guid? GetJobHeaderAssociatedToDeliveryNote(Guid deliveryNoteId)
        {
            return GetParentIdFromLinkTable(Sql.Builder
                       .Select("[JTS].[JobHeaderID]")
                       .From("[Job].[JobTaskStatusDeliveryNote] [JTSDN]")
                       .InnerJoin("[Job].[JobTaskStatus] [JTS]").On("[JTSDN].[JobTaskStatusID] = [JTS].[JobTaskStatusID]")
                       .Where("[JTSDN].[DeliveryNoteID] = @0", deliveryNoteId));
        }

        internal Guid? GetShipmentAssociatedToDeliveryNote(Guid deliveryNoteId)
        {
            return GetParentIdFromLinkTable(Sql.Builder
                        .Select("[SDN].[ShipmentID]")
                        .From("[System].[ShipmentDeliveryNote] [SDN]")
                        .Where("[SDN].[DeliveryNoteID] = @0", deliveryNoteId));
        }

        internal Guid? GetConsolidationAssociatedToDeliveryNote(Guid deliveryNoteId)
        {
            return GetParentIdFromLinkTable(Sql.Builder
                        .Select("[CDN].[ConsolidationID]")
                        .From("[System].[ConsolidationDeliveryNote] [CDN]")
                        .Where("[CDN].[DeliveryNoteID] = @0", deliveryNoteId));
        }

        private Guid? GetParentIdFromLinkTable(Sql query)
        {
            // The SQL text and its bound arguments are written to the debug log, with the
            // arguments joined by commas, so the exact lookup can be traced.
            m_Logger.Debug(x => x.Message("Executing 'FirstOrDefault': {0} arguments: [{1}]", query.SQL, string.Join(", ", query.Arguments)));

            // The database object is disposed after each lookup. If several links exist,
            // FirstOrDefault yields the first row's id.
            using (var db = m_DatabaseProvider.GetDatabase())
                return db.FirstOrDefault<Guid?>(query);
        }
    }
}
