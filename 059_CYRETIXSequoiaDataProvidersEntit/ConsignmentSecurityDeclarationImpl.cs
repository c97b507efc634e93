/*
 * Records and reads the links that tie a consignment security declaration (CSD) to a shipment or
 * to a consolidation, with each link stored as a row in one of two link tables mapped by PetaPoco
 * POCOs. The query methods look a link up from either side and return the other side's ID, or null
 * when there is no row. The command methods insert a new link row or delete the rows for a CSD.
 * Each method opens its own database from the provider and calls Enlist on it for the length of
 * the call. Errors are logged and rethrown, and nothing is shared between calls beyond the
 * provider and logger.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
   internal class ConsignmentSecurityDeclarationImpl
   {
      private readonly IDatabaseProvider m_DatabaseProvider;
      /// <summary>
      /// The logger is keyed to the declaring type found through reflection, so it resolves to this
      /// class without naming it.
      /// </summary>
      private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

      #region "constructor"

      /// <summary>
      /// The provider is stored without a null check. A null provider fails at the first
      /// GetDatabase call, inside the try, so the failure is logged and rethrown from there.
      /// </summary>
      internal ConsignmentSecurityDeclarationImpl(IDatabaseProvider databaseProvider)
      {
         m_DatabaseProvider = databaseProvider;
      }

      #endregion

      #region "query"

      /// <summary>
      /// Looks up the shipment link row by CSD ID and returns its ShipmentId, or null when no row
      /// exists. If two rows match, SingleOrDefault throws, and that error is logged and rethrown.
      /// </summary>
      internal Guid? GetShipmentLinkedToConsignmentSecurityDeclaration(Guid consignmentSecurityDeclarationid)
      {
         try
         {
            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
               // The ID is bound as parameter @0, not pasted into the SQL text.
               var result = database.SingleOrDefault<ShipmentConsignmentSecurityDeclarationPoco>("WHERE ConsignmentSecurityDeclarationID = @0", consignmentSecurityDeclarationid);
               m_Logger.Debug(x => x.Message("Consignment Security Declaration with ID [{0}] {1}", consignmentSecurityDeclarationid, result == null ? "not linked to a Shipment" : string.Format("linked to Shipment with ID [{0}]", result.ShipmentId)));
               return result == null ? (Guid?)null : result.ShipmentId;
            }
         }
         catch (Exception)
         {
            // Only the ID is logged here, and the exception reaches the caller through the rethrow
            // below.
            m_Logger.Error(x => x.Message("An Unexpected error occured whilst getting Shipment linked with CSD with ID [{0}]", consignmentSecurityDeclarationid));
            // A bare throw keeps the original exception and its stack trace.
            throw;
         }
      }

      /// <summary>
      /// Same lookup as the shipment version, but against the consolidation link table, returning
      /// ConsolidationId or null.
      /// </summary>
      internal Guid? GetConsolidationLinkedToConsignmentSecurityDeclaration(Guid consignmentSecurityDeclarationid)
      {
         try
         {
            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
               var result = database.SingleOrDefault<ConsolidationConsignmentSecurityDeclarationPoco>("WHERE ConsignmentSecurityDeclarationID = @0", consignmentSecurityDeclarationid);
               m_Logger.Debug(x => x.Message("Consignment Security Declaration with ID [{0}] {1}", consignmentSecurityDeclarationid, result == null ? "not linked to a Consolidation" : string.Format("linked to Consolidation with ID [{0}]", result.ConsolidationId)));
               return result == null ? (Guid?)null : result.ConsolidationId;
            }
         }
         catch (Exception)
         {
            m_Logger.Error(x => x.Message("An Unexpected error occured whilst getting Consolidation linked with CSD with ID [{0}]", consignmentSecurityDeclarationid));
            throw;
         }
      }

      #endregion

      #region "command"

      /// <summary>
      /// Always inserts a new row and does not check for an existing link. Calling it twice for the
      /// same CSD leaves two matching rows, after which
      /// GetShipmentLinkedToConsignmentSecurityDeclaration throws instead of returning.
      /// </summary>
      internal void LinkConsignmentSecurityDeclarationToShipment(Guid consignmentSecurityDeclarationid, Guid shipmentId)
      {
         try
         {
            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
               var linkPoco = new ShipmentConsignmentSecurityDeclarationPoco
                           {
                              ShipmentConsignmentSecurityDeclarationId = GuidComb.NewComb(),
                              ConsignmentSecurityDeclarationId = consignmentSecurityDeclarationid,
                              ShipmentId = shipmentId
                           };

               m_Logger.Debug(x => x.Message("Linking CSD with ID [{0}] to Shipment with ID [{1}] (primary key of ShipmentConsignmentSecurityDeclaration record {2})", consignmentSecurityDeclarationid, shipmentId, linkPoco.ShipmentConsignmentSecurityDeclarationId));
               database.Insert(linkPoco);
            }
         }
         catch (Exception)
         {
            m_Logger.Error(x => x.Message("An Unexpected error occured whilst linking CSD with ID [{0}] to Shipment with ID [{1}]", consignmentSecurityDeclarationid, shipmentId));
            throw;
         }
      }

      /// <summary>
      /// Mirrors the shipment link method for the consolidation link table, with the same lack of a
      /// duplicate check.
      /// </summary>
      internal void LinkConsignmentSecurityDeclarationToConsolidation(Guid consignmentSecurityDeclarationid, Guid consolidationId)
      {
         try
         {
            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
               var linkPoco = new ConsolidationConsignmentSecurityDeclarationPoco
               {
                  ConsolidationConsignmentSecurityDeclarationId = GuidComb.NewComb(),
                  ConsignmentSecurityDeclarationId = consignmentSecurityDeclarationid,
                  ConsolidationId = consolidationId
               };

               m_Logger.Debug(x => x.Message("Linking CSD with ID [{0}] to Consolidation with ID [{1}] (primary key of ConsolidationConsignmentSecurityDeclaration record {2})", consignmentSecurityDeclarationid, consolidationId, linkPoco.ConsolidationConsignmentSecurityDeclarationId));
               database.Insert(linkPoco);
            }
         }
         catch (Exception)
         {
            m_Logger.Error(x => x.Message("An Unexpected error occured whilst linking CSD with ID [{0}] to Consolidation with ID [{1}]", consignmentSecurityDeclarationid, consolidationId));
            throw;
         }
      }

      /// <summary>
      /// Deletes every shipment link row for this CSD, whichever shipment it points at. When no row
      /// matches, the delete affects nothing and no error is raised.
      /// </summary>
      internal void UnlinkConsignmentSecurityDeclarationFromShipment(Guid consignmentSecurityDeclarationId)
      {
         try
         {
            // This log entry comes before the database is opened, so the attempt is recorded even
            // if opening the connection fails.
            m_Logger.Debug(x => x.Message("Unlinking ConsignmentSecurityDeclaration [{0}] from Shipment", consignmentSecurityDeclarationId));
            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
               database.Delete<ShipmentConsignmentSecurityDeclarationPoco>("WHERE ConsignmentSecurityDeclarationID = @0", consignmentSecurityDeclarationId);
            }
         }
         catch (Exception ex)
         {
            // Unlike the query and link methods, this log entry attaches the caught exception.
            m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to delete link between ConsignmentSecurityDeclaration ID [{0}] and Shipment", consignmentSecurityDeclarationId).Exception(ex));
            throw;
         }
      }

      /// <summary>
      /// Deletes every consolidation link row for this CSD. An ID with no link is not an error.
      /// </summary>
      internal void UnlinkConsignmentSecurityDeclarationFromConsolidation(Guid consignmentSecurityDeclarationId)
      {
         try
         {
            m_Logger.Debug(x => x.Message("Unlinking ConsignmentSecurityDeclaration [{0}] from Consolidation", consignmentSecurityDeclarationId));
            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
               database.Delete<ConsolidationConsignmentSecurityDeclarationPoco>("WHERE ConsignmentSecurityDeclarationID = @0", consignmentSecurityDeclarationId);
            }
         }
         catch (Exception ex)
         {
            m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to delete link between ConsignmentSecurityDeclaration ID [{0}] and Consolidation", consignmentSecurityDeclarationId).Exception(ex));
            throw;
         }
      }

      /// <summary>
      /// Reverse lookup from a shipment to its CSD, returning null when the shipment has no link. A
      /// shipment linked to two CSDs makes SingleOrDefault throw.
      /// </summary>
      internal Guid? GetConsignmentSecurityDeclarationLinkedToShipment(Guid shipmentId)
      {
         try
         {
            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
               // Filters on ShipmentID rather than ConsignmentSecurityDeclarationID, which is the
               // only difference from the forward lookup.
               var result = database.SingleOrDefault<ShipmentConsignmentSecurityDeclarationPoco>("WHERE ShipmentID = @0", shipmentId);
               m_Logger.Debug(x => x.Message("Consignment Security Declaration with ShipmentID [{0}] {1}", shipmentId, result==null ? "not linked to a CSD": string.Format("linked to CSD with ID [{0}]", result.ConsignmentSecurityDeclarationId)));
               return result == null ? (Guid?)null : result.ConsignmentSecurityDeclarationId;
            }
         }
         catch (Exception)
         {
            m_Logger.Error(x => x.Message("An Unexpected error occured whilst getting CSD Linked with Shipment with ID [{0}]", shipmentId));
            throw;
         }
      }

      /// <summary>
      /// Reverse lookup from a consolidation to its CSD, with the same null and multiple-row
      /// behaviour as the shipment version.
      /// </summary>
      internal Guid? GetConsignmentSecurityDeclarationLinkedToConsolidation(Guid consolidationId)
      {
         try
         {
            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
               var result = database.SingleOrDefault<ConsolidationConsignmentSecurityDeclarationPoco>("WHERE ConsolidationID = @0", consolidationId);
               m_Logger.Debug(x => x.Message("Consignment Security Declaration with ConsolidationID [{0}] {1}", consolidationId, result == null ? "not linked to a CSD" : string.Format("linked to CSD with ID [{0}]", result.ConsignmentSecurityDeclarationId)));
               return result == null ? (Guid?)null : result.ConsignmentSecurityDeclarationId;
            }
         }
         catch (Exception)
         {
            m_Logger.Error(x => x.Message("An Unexpected error occured whilst getting CSD Linked with Consolidation with ID [{0}]", consolidationId));
            throw;
         }
      }

      #endregion
   }
}
