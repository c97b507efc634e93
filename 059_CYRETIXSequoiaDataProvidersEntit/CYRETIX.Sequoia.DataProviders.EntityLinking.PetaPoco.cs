/*
 * Reads and writes the link rows that tie air waybills to consolidations and shipments, using
 * PetaPoco databases obtained from the injected provider. The lookup methods join a link table to
 * [Transportation].[AirWaybill] to pick out one air waybill type, or read a link row by its
 * AirWaybillID. They report not-found as Guid.Empty or as null, depending on the method. The link
 * methods insert a new row with a locally generated key, and the unlink methods fetch and then
 * delete the row for one air waybill. Every method opens and disposes its own database, so no
 * connection state is shared between calls, and each logs any exception before rethrowing it.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    /// <summary>
    /// This Class proivdes all necessary methods for interacting with the system.
    /// System.AirWaybill TABLE and the System.ConsolidationAirWaybill TABLE
    /// </summary>
    internal class AirWaybillImpl
    {
        /// <summary>
        /// Hands out a fresh database object on each call. Every method disposes the database it
        /// gets, so this provider is the only dependency kept across calls.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// This runs in a field initializer, so GetCurrentMethod is the constructor and its
        /// DeclaringType resolves to AirWaybillImpl, which names the logger after this class.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        internal AirWaybillImpl(IDatabaseProvider databaseProvider)
        {
            // Stored as given without a null check, so a null provider only shows up as an
            // exception when the first method calls GetDatabase.
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Gets the Master AirWaybillID associated to the consolidation if it exists
        /// </summary>
        /// <param name="consolidationId">A consolidationId</param>
        /// <returns>AirWaybillID</returns>
        internal Guid GetMasterAirWaybillAssociatedToConsolidation(Guid consolidationId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Querying Database to get AirWaybillID linked to ConsolidationID: [{0}]", consolidationId));
                ConsolidationAirWaybillPoco consolidationAirWaybillPoco;

                // The database is disposed when the using block ends, before the result is
                // returned, so no open database outlives the call.
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // The inner join drops link rows whose air waybill has no row in
                    // [Transportation].[AirWaybill], and the type filter keeps only Master ones.
                    // For example, if a consolidation is linked to one Master and one House
                    // waybill, only the Master's row matches. The builder has no Select clause, so
                    // PetaPoco fills in the column list from the poco's mapped table.
                    var sqlCommand = global::PetaPoco.Sql.Builder.From("[System].[ConsolidationAirWaybill]")
                                                         .InnerJoin("[Transportation].[AirWaybill] [AW]")
                                                         .On("[ConsolidationAirWaybill].[AirWaybillID] = [AW].[AirWaybillID]")
                                                         .Where("[ConsolidationID] = @0 AND [AW].[AirWaybillType] = @1",consolidationId,(int)AirWaybillType.Master);
                    // SingleOrDefault yields null when nothing matches. If more than one Master
                    // link exists for the consolidation it throws, and the catch below logs that
                    // exception and rethrows it.
                    consolidationAirWaybillPoco = database.SingleOrDefault<ConsolidationAirWaybillPoco>(sqlCommand);
                }

                // Guid.Empty, not null, signals that no Master link exists, so callers must
                // compare the result against Guid.Empty.
                return consolidationAirWaybillPoco != null ? consolidationAirWaybillPoco.AirWaybillId : Guid.Empty;
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured trying to get AirWaybillID linked to ConsolidationID: [{0}]", consolidationId).Exception(ex));
                // A bare throw keeps the original stack trace after the error has been logged.
                throw;
            }
        }

        /// <summary>
        /// Uses the same join and query shape as the Master lookup above, filtered on
        /// AirWaybillType.MasterHouse instead. It returns Guid.Empty when no such link exists, and
        /// it throws if more than one does.
        /// </summary>
        internal Guid GetMasterHouseAirWaybillAssociatedToConsolidation(Guid consolidationId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Querying Database to get AirWaybillID linked to ConsolidationID: [{0}]", consolidationId));
                ConsolidationAirWaybillPoco consolidationAirWaybillPoco;

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // The AirWaybillType enum is cast to int because the type column is compared
                    // as a number.
                    var sqlCommand = global::PetaPoco.Sql.Builder.From("[System].[ConsolidationAirWaybill]")
                                                         .InnerJoin("[Transportation].[AirWaybill] [AW]")
                                                         .On("[ConsolidationAirWaybill].[AirWaybillID] = [AW].[AirWaybillID]")
                                                         .Where("[ConsolidationID] = @0 AND [AW].[AirWaybillType] = @1", consolidationId, (int)AirWaybillType.MasterHouse);
                    consolidationAirWaybillPoco = database.SingleOrDefault<ConsolidationAirWaybillPoco>(sqlCommand);
                }

                // Guid.Empty again stands for no match, so the result reads the same way as the
                // Master lookup's.
                return consolidationAirWaybillPoco != null ? consolidationAirWaybillPoco.AirWaybillId : Guid.Empty;
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured trying to get AirWaybillID linked to ConsolidationID: [{0}]", consolidationId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Gets the Master AirWaybillID associated to the shipment if it exists
        /// </summary>
        /// <param name="shipmentId">A shipmentId</param>
        /// <returns>AirWaybillID</returns>
        internal Guid GetMasterAirWaybillAssociatedToShipment(Guid shipmentId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Querying Database to get Master AirWaybillID linked to ShipmentID: [{0}]", shipmentId));
                ShipmentAirWaybillPoco shipmentAirWaybillPoco;

                using (var database = m_DatabaseProvider.GetDatabase())
                {

                    // Joins through [System].[ShipmentAirWaybill] instead of the consolidation
                    // table. Only the type filter separates this query from the House lookup
                    // below.
                    var sqlCommand = global::PetaPoco.Sql.Builder.From("[System].[ShipmentAirWaybill]")
                                                         .InnerJoin("[Transportation].[AirWaybill] [AW]")
                                                         .On("[ShipmentAirWaybill].[AirWaybillID] = [AW].[AirWaybillID]")
                                                         .Where("[ShipmentID] = @0 AND [AW].[AirWaybillType] = @1", shipmentId, (int)AirWaybillType.Master);
                    // Returns null for no match and throws if the shipment has several Master
                    // links.
                    shipmentAirWaybillPoco = database.SingleOrDefault<ShipmentAirWaybillPoco>(sqlCommand);
                }

                // A missing link gives Guid.Empty, just as the consolidation lookups do.
                return shipmentAirWaybillPoco != null ? shipmentAirWaybillPoco.AirWaybillId : Guid.Empty;
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured trying to get Master AirWaybillID linked to ShipmentID: [{0}]", shipmentId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Gets the House AirWaybillID associated to the shipment if it exists
        /// </summary>
        /// <param name="shipmentId">A shipmentId</param>
        /// <returns>AirWaybillID</returns>
        internal Guid GetHouseAirWaybillAssociatedToShipment(Guid shipmentId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Querying Database to get House AirWaybillID linked to ShipmentID: [{0}]", shipmentId));
                ShipmentAirWaybillPoco shipmentAirWaybillPoco;

                using (var database = m_DatabaseProvider.GetDatabase())
                {

                    // Matches the Master shipment query except for AirWaybillType.House. A
                    // shipment with both a Master and a House link is therefore answered
                    // differently by the two methods.
                    var sqlCommand = global::PetaPoco.Sql.Builder.From("[System].[ShipmentAirWaybill]")
                                                         .InnerJoin("[Transportation].[AirWaybill] [AW]")
                                                         .On("[ShipmentAirWaybill].[AirWaybillID] = [AW].[AirWaybillID]")
                                                         .Where("[ShipmentID] = @0 AND [AW].[AirWaybillType] = @1", shipmentId, (int)AirWaybillType.House);
                    shipmentAirWaybillPoco = database.SingleOrDefault<ShipmentAirWaybillPoco>(sqlCommand);
                }

                // Guid.Empty means the shipment has no House air waybill linked.
                return shipmentAirWaybillPoco != null ? shipmentAirWaybillPoco.AirWaybillId : Guid.Empty;
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured trying to get House AirWaybillID linked to ShipmentID: [{0}]", shipmentId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Inserts a record into the System.ConsolidationAirWaybill
        /// </summary>
        /// <param name="airWaybillId">A Valid AirWaybillID</param>
        /// <param name="consolidationId">A Valid consolidationId</param>
        internal void LinkAirWaybillToConsolidation(Guid airWaybillId, Guid consolidationId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Inserting link to System.ConsolidationAirWaybill for AirWaybillID: [{0}] and ConsolidationID: [{1}]", airWaybillId, consolidationId));

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // The Enlist scope wraps the insert. Because the usings nest, it is disposed
                    // before the database itself.
                    using (database.Enlist())
                    {
                        // The link row's own key is created here with GuidComb, not by the
                        // database. No existing link is checked first, so a second call with the
                        // same pair adds a second row. The SingleOrDefault reads in this class
                        // throw when they find more than one matching row.
                        var consolidationAirWaybillPoco = new ConsolidationAirWaybillPoco
                                                              {
                                                                  AirWaybillId = airWaybillId,
                                                                  ConsolidationId = consolidationId,
                                                                  ConsolidationAirWaybillId = GuidComb.NewComb()
                                                              };
                        // Insert writes all three properties set above. Any failure, such as a
                        // rejected foreign key, reaches the catch block and is rethrown.
                        database.Insert(consolidationAirWaybillPoco);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured trying to Link AirWaybillID [{0}] To ConsolidationID: [{1}]", airWaybillId, consolidationId).Exception(ex));
                throw;
            }
            
        }

        /// <summary>
        /// Inserts a record into the System.ShipmentAirWaybill
        /// </summary>
        /// <param name="airWaybillId">A Valid AirWaybillID</param>
        /// <param name="shipmentId">A Valid shipmentId</param>
        internal void LinkAirWaybillToShipment(Guid airWaybillId, Guid shipmentId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Inserting link to System.ShipmentAirWaybill for AirWaybillID: [{0}] and ShipmentID: [{1}]", airWaybillId, shipmentId));

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // Same Enlist nesting as the consolidation insert: the scope closes before the
                    // database is disposed.
                    using (database.Enlist())
                    {
                        // As with consolidations, the key is generated locally and duplicates are
                        // not checked. A repeated call for the same pair leaves two link rows for
                        // that air waybill.
                        var shipmentAirWaybillPoco = new ShipmentAirWaybillPoco
                                                         {
                                                             AirWaybillId = airWaybillId,
                                                             ShipmentId = shipmentId,
                                                             ShipmentAirWaybillId = GuidComb.NewComb()
                                                         };
                        database.Insert(shipmentAirWaybillPoco);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured trying to Link AirWaybillID: [{0}] To ShipmentID: [{1}]", airWaybillId, shipmentId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Removes the System.ConsolidationAirWaybill link with consolidation records.
        /// </summary>
        /// <param name="airWaybillId">A Valid AirWaybillID</param>
        internal void UnLinkAirWaybillFromConsolidation(Guid airWaybillId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Processing request to remove link from System.ConsolidationAirWaybill for AirWaybillID: [{0}]", airWaybillId));
                
                // The lookup and the delete share one database and one Enlist scope.
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // Only the condition is built here, and PetaPoco completes SELECT and FROM
                        // from the mapping of ConsolidationAirWaybillPoco. Because it matches on
                        // AirWaybillID alone, the waybill's link is removed whichever
                        // consolidation it points to.
                        var sqlCommand = global::PetaPoco.Sql.Builder.Where("[AirWaybillID] = @0", airWaybillId);
                        // If the air waybill has more than one consolidation link, SingleOrDefault
                        // throws and nothing is deleted.
                        ConsolidationAirWaybillPoco consolidationAirWaybillPoco = database.SingleOrDefault<ConsolidationAirWaybillPoco>(sqlCommand);
                        
                        if (consolidationAirWaybillPoco != null)
                        {
                            m_Logger.Debug(x => x.Message("Removing link from System.ConsolidationAirWaybill for AirWaybillID: [{0}] and ConsolidationID: [{1}]", airWaybillId, consolidationAirWaybillPoco.ConsolidationId));
                            // Delete is given the fetched poco, so PetaPoco identifies the row by
                            // its primary key and not by AirWaybillID.
                            database.Delete(consolidationAirWaybillPoco);

                        }
                        else
                        {
                            // A missing link is not treated as an error. The method logs it and
                            // returns normally, so repeating an unlink has no further effect.
                            m_Logger.Debug(x => x.Message("Link For AirWaybillID: [{0}] was not found in System.ConsolidationAirWaybill", airWaybillId));
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured trying to UnLink AirWaybillID: [{0}] From Consolidation", airWaybillId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Removes the System.ShipmentAirWaybill link with shipment records.
        /// </summary>
        /// <param name="airWaybillId">A Valid AirWaybillID</param>
        internal void UnLinkAirWaybillFromShipment(Guid airWaybillId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Processing request to remove link from System.ShipmentAirWaybill for AirWaybillID: [{0}]", airWaybillId));
                
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // The condition uses AirWaybillID alone, so the link is removed whatever
                        // shipment it references.
                        var sqlCommand = global::PetaPoco.Sql.Builder.Where("[AirWaybillID] = @0", airWaybillId);
                        // Several shipment links for this air waybill make SingleOrDefault throw
                        // before any delete runs.
                        ShipmentAirWaybillPoco shipmentAirWaybillPoco = database.SingleOrDefault<ShipmentAirWaybillPoco>(sqlCommand);
                        
                        if (shipmentAirWaybillPoco != null)
                        {
                            m_Logger.Debug(x => x.Message("Removing link from System.ShipmentAirWaybill for AirWaybillID: [{0}] and ShipmentID: [{1}]", airWaybillId, shipmentAirWaybillPoco.ShipmentId));
                            // The row is removed by the primary key of the fetched poco.
                            database.Delete(shipmentAirWaybillPoco);
                        }
                        else
                        {
                            // Returns normally when no link exists, matching the consolidation
                            // unlink.
                            m_Logger.Debug(x => x.Message("Link For AirWaybillID: [{0}] was not found in System.ShipmentAirWaybill", airWaybillId));
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured trying to UnLink AirWaybillID: [{0}] From Shipment", airWaybillId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Gets the Shipment Id associated to the airwaybill
        /// </summary>
        /// <param name="airWaybillId">A valid airwaybillId</param>
        /// <returns>ShipmentId or null</returns>
        internal Guid? GetShipmentAssociatedWithAirWaybill(Guid airWaybillId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Querying Database to get Shipment ID linked to Air Waybill ID: [{0}]", airWaybillId));

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // A raw WHERE fragment lets PetaPoco supply the SELECT from the poco's
                    // mapping. There is no join to AirWaybill, so the waybill's type is not
                    // checked, unlike in the shipment lookups above.
                    ShipmentAirWaybillPoco airWaybillPoco = database.SingleOrDefault<ShipmentAirWaybillPoco>("WHERE [AirWaybillID] = @0",
                                                                                                airWaybillId);
                    // Unlike the Guid-returning lookups above, not-found comes back as null, so
                    // callers check HasValue rather than Guid.Empty. The return sits inside the
                    // using, so the value is computed before the database is disposed.
                    return airWaybillPoco == null ? 
                                (Guid? )null : airWaybillPoco.ShipmentId;
                }

            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured trying to get Shipment ID linked to Air Waybill ID: [{0}]", airWaybillId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Gets the Consolidation Id associated to the airwaybill
        /// </summary>
        /// <param name="airWaybillId">A valid airwaybillId</param>
        /// <returns>ConsolidationId or null</returns>
        internal Guid? GetConsolidationAssociatedWithAirWaybill(Guid airWaybillId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Querying Database to get Consolidation ID linked to Air Waybill ID: [{0}]", airWaybillId));

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // Reads the consolidation link by AirWaybillID with no type filter. If more
                    // than one row matches, SingleOrDefault throws and the catch logs the
                    // exception and rethrows it.
                    ConsolidationAirWaybillPoco airWaybillPoco = database.SingleOrDefault<ConsolidationAirWaybillPoco>("WHERE [AirWaybillID] = @0",
                        airWaybillId);
                    // The cast to Guid? gives both branches of the conditional one type, so a
                    // missing link returns null rather than Guid.Empty.
                    return airWaybillPoco == null
                               ? (Guid?) null
                               : airWaybillPoco.ConsolidationId;
                }

            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured trying to get Consolidation ID linked to Air Waybill ID: [{0}]", airWaybillId).Exception(ex));
                // Rethrown unchanged, as in every method here, so callers see the original
                // exception after it has been logged.
                throw;
            }
        }
    }
}
