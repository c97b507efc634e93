/*
 * Reads and writes shipment rows and their container, fallback-status and MUCR-close rows through
 * PetaPoco. It converts between database POCOs and contract data objects with ValueInjecter's
 * InjectFrom, which copies properties that share a name and type. Every public method opens its
 * own database from the injected provider, and all except the two MUCR-close read and update
 * methods also open an Enlist scope. Reads that need container numbers LEFT JOIN Shipment to
 * Container and fold the flat rows back into one ShipmentData per ShipmentID. Sequoia queries
 * become a where clause through the injected generator, lose any leading WHERE in
 * GetSanitisedSqlWhereClause, and are attached to fixed SELECT statements.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Shipment.PetaPoco.Properties;
using CYRETIX.Sequoia.DataProviders.Shipment.PetaPoco.Models;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Shipment.PetaPoco
{
    /// <summary>
    /// Keeps no per-call state. The only fields are the two injected services and the logger, and
    /// each method creates and disposes its own database object.
    /// </summary>
    public class ShipmentDataProvider : IShipmentDataProvider
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// MethodBase.GetCurrentMethod() runs inside the constructor here, so its DeclaringType is
        /// this class, and the logger is named after ShipmentDataProvider.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ISequoiaQueryToSqlGenerator m_SequoiaQueryToSqlGenerator;

        /// <summary>
        /// Stores both dependencies without checking them, so a null argument only shows up when a
        /// method first uses it.
        /// </summary>
        public ShipmentDataProvider(IDatabaseProvider databaseProvider, ISequoiaQueryToSqlGenerator sequoiaQueryToSqlGenerator)
        {
            m_DatabaseProvider = databaseProvider;
            m_SequoiaQueryToSqlGenerator = sequoiaQueryToSqlGenerator;
        }

        /// <summary>
        /// Inserts a shipment and its containers, then reads the stored shipment back. The caller
        /// gets what the database holds rather than the input object. Any failure, including the
        /// duplicate check below, is logged and rethrown by the catch.
        /// </summary>
        public IShipmentData CreateShipment(IShipmentData shipmentToCreate)
        {
            var shipmentRecord = new ShipmentPoco();
            shipmentRecord.InjectFrom(shipmentToCreate);

            //Create a new guid if there is no shipmentId, otherwise use the supplied shipmentId
            var shipmentId = shipmentRecord.ShipmentId == Guid.Empty ? GuidComb.NewComb() : shipmentRecord.ShipmentId;
            shipmentRecord.ShipmentId = shipmentId;

            m_Logger.Debug(x => x.Message("Creating a shipment record with PK {0}", shipmentId));

            IShipmentData shipmentInformationToReturn = null;

            try
            {
                // The inner using ends the Enlist scope before the database is disposed. The
                // existence check, the inserts and the re-read all share this one open database.
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // Check to see if the shipment exists
                    var alreadyExists = database.SingleOrDefault<ShipmentPoco>("WHERE [ShipmentID] = @0", shipmentId) != null;

                    // A shipment that already exists with this id throws before anything is
                    // inserted. The catch block then logs the exception and rethrows it.
                    if (alreadyExists)
                    {
                        throw new InvalidOperationException("The shipment already exists!");
                    }
                    else
                    {
                        // Otherwise, insert the information.
                        database.Insert(shipmentRecord);

                        // Add in the container numbers
                        foreach (var container in shipmentToCreate.ContainerNumbers)
                        {
                            // Each string in ContainerNumbers becomes its own row with a new id
                            // and RowVersion 0. Repeated numbers in the list produce repeated
                            // rows, and the list must not be null or the foreach throws.
                            var containerToAdd = new ContainerPoco
                            {
                                ContainerId = GuidComb.NewComb(),
                                ShipmentId = shipmentId,
                                Number = container,
                                RowVersion = 0
                            };

                            database.Insert(containerToAdd);
                        }

                        // Return our data.
                        var shipmentDetailsSql =
                            Sql.Builder.Select("[SHIP].*, [CTR].*")
                                .From("[Shipment].[Shipment] [SHIP]")
                                .LeftJoin("[Shipment].[Container] [CTR]")
                                .On("[CTR].[ShipmentID] = [SHIP].[ShipmentID]")
                                .Where("[SHIP].[ShipmentID] = @0", shipmentId);

                        // The LEFT JOIN returns one row per container, or a single row with empty
                        // container columns when the shipment has none. The first row creates the
                        // result and later rows only add numbers. For example, containers A and B
                        // give two rows and a result with [A, B]; no containers give one row and
                        // an empty list.
                        database.Fetch<ShipmentPoco, ContainerPoco, ShipmentPoco>((shipmentPoco, containerPoco) =>
                        {
                            if (shipmentInformationToReturn == null)
                            {
                                shipmentInformationToReturn = new ShipmentData
                                {
                                    ContainerNumbers = new List<string>()
                                };

                                shipmentInformationToReturn.InjectFrom(shipmentPoco);
                            }
                            // Skips the empty side of the LEFT JOIN for a container-less shipment,
                            // whether it arrives as null or with an empty ContainerId.
                            if (containerPoco != null && !containerPoco.ContainerId.Equals(Guid.Empty))
                            {
                                shipmentInformationToReturn.ContainerNumbers.Add(containerPoco.Number);
                            }
                            return shipmentPoco;
                        },
                        shipmentDetailsSql);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to create a Shipment").Exception(ex));
                throw;
            }

            // Stays null only if the re-read after the insert returned no rows.
            return shipmentInformationToReturn;
        }
        
        /// <summary>
        /// Matches on ShipmentReference without an IsDeleted filter, so deleted shipments can be
        /// returned. If several shipments share the reference, the result is built from the first
        /// row's shipment, and container numbers from every row are added to it.
        /// </summary>
        public IShipmentData GetShipment(string shipmentReference)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Calling GetShipment for shipment reference [{0}]", shipmentReference));

                IShipmentData shipmentData = null;

                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // Return our data.
                    var shipmentDetailsSql =
                            Sql.Builder.Select("[SHIP].*, [CTR].*")
                                .From("[Shipment].[Shipment] [SHIP]")
                                .LeftJoin("[Shipment].[Container] [CTR]")
                                .On("[CTR].[ShipmentID] = [SHIP].[ShipmentID]")
                                .Where("[SHIP].[ShipmentReference] = @0", shipmentReference);

                    database.Fetch<ShipmentPoco, ContainerPoco, ShipmentPoco>((shipmentPoco, containerPoco) =>
                                                                                   {
                                                                                       // Only the first joined row copies the shipment
                                                                                       // columns; every row may contribute a container
                                                                                       // number.
                                                                                       if (shipmentData == null)
                                                                                       {
                                                                                           shipmentData = new ShipmentData
                                                                                               {
                                                                                                   ContainerNumbers = new List<string>()
                                                                                               };

                                                                                           shipmentData.InjectFrom(shipmentPoco);
                                                                                       }
                                                                                       if (containerPoco != null && !containerPoco.ContainerId.Equals(Guid.Empty))
                                                                                       {
                                                                                           shipmentData.ContainerNumbers.Add(containerPoco.Number);
                                                                                       }
                                                                                       return shipmentPoco;
                                                                                   },
                                                       shipmentDetailsSql);

                    // No joined rows means no shipment has this reference, which is reported as
                    // null rather than as an exception.
                    if (shipmentData == null)
                    {
                        m_Logger.Debug(x => x.Message("shipment does not exist for shipment reference [{0}]", shipmentReference));

                        return null;
                    }

                    return shipmentData;
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to get Shipment for shipment reference [{0}]", shipmentReference).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Same join and folding as GetShipment, but keyed on ShipmentID and limited to rows with
        /// IsDeleted false. A deleted shipment therefore returns null.
        /// </summary>
        public IShipmentData GetShipmentById(Guid shipmentId)
        {
            try
            {
                m_Logger.Debug(x => x.Message("Calling GetShipment for shipment Id [{0}]", shipmentId));

                IShipmentData shipmentData = null;

                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // Return our data.
                    var shipmentDetailsSql =
                        Sql.Builder.Select("[SHIP].*, [CTR].*")
                            .From("[Shipment].[Shipment] [SHIP]")
                            .LeftJoin("[Shipment].[Container] [CTR]")
                            .On("[CTR].[ShipmentID] = [SHIP].[ShipmentID]")
							.Where("[SHIP].[ShipmentID] = @0 AND [SHIP].[IsDeleted] = @1", shipmentId, false);

                    database.Fetch<ShipmentPoco, ContainerPoco, ShipmentPoco>((shipmentPoco, containerPoco) =>
                    {
                        if (shipmentData == null)
                        {
                            shipmentData = new ShipmentData
                            {
                                ContainerNumbers = new List<string>()
                            };

                            shipmentData.InjectFrom(shipmentPoco);
                        }
                        if (containerPoco != null && !containerPoco.ContainerId.Equals(Guid.Empty))
                        {
                            shipmentData.ContainerNumbers.Add(containerPoco.Number);
                        }
                        return shipmentPoco;
                    },
                                                       shipmentDetailsSql);

                    if (shipmentData == null)
                    {
                        m_Logger.Debug(x => x.Message("shipment does not exist for shipment Id [{0}]", shipmentId));

                        return null;
                    }

                    return shipmentData;
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to get Shipment for shipment Id [{0}]", shipmentId).Exception(ex));
                throw;
            }
        }

        public IShipmentData GetLatestShipmentByAirWaybillNumber(string airWaybillPrefix, string airWaybillMaster)
        {
            try
            {
                var formattedAirWaybillWithHyphen = string.Format("{0}-{1}",airWaybillPrefix,airWaybillMaster); // Need to account for the possibility that the airwaybill has a hyphen

                var formattedAirWaybillNoHyphen = string.Format("{0}{1}", airWaybillPrefix, airWaybillMaster); // Need to account for the possibility that the airwaybill doesn't have a hyphen

                m_Logger.Debug(x => x.Message("Received a request to query the database to Get the latest Shipment for AirWaybill number: [{0}]",
                    formattedAirWaybillWithHyphen));
                // With prefix "176" and master "12345675", rows whose Master is "176-12345675" or
                // "17612345675" match. TOP 1 ordered by CreatedOn DESC keeps only the newest
                // non-deleted one, so SingleOrDefault never sees more than one row.
                var sql = Sql.Builder.Select("TOP 1 *")
                             .From("[Shipment].[Shipment]")
                             .Where("([Master] = @0 OR [Master] = @1) AND IsDeleted = @2", formattedAirWaybillWithHyphen, formattedAirWaybillNoHyphen, false)
                             .OrderBy("[CreatedOn] DESC");

                ShipmentPoco shipmentRecord;
                // The database is disposed before mapping. Only the single shipment row is needed,
                // so nothing else is read.
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    shipmentRecord = database.SingleOrDefault<ShipmentPoco>(sql);
                }

                if (shipmentRecord == null)
                {
                    m_Logger.Debug(x => x.Message("No matching record found in [Shipment].[Shipment] with AirWaybill number: [{0}]", formattedAirWaybillWithHyphen));
                    return null;
                }
                m_Logger.Debug(x => x.Message("Found shipment with ID: [{0}]. Returning mapped shipment", shipmentRecord.ShipmentId));

                // Map it to a IShipmentData
                var shipmentReturnData = new ShipmentData();
                // Only shipment columns are copied. Unlike the joined reads, this method does not
                // load container numbers into the result.
                shipmentReturnData.InjectFrom(shipmentRecord);

                return shipmentReturnData;
            }
            catch (Exception ex)
            {
                // The hyphenated text is rebuilt here because locals declared inside the try block
                // are not in scope in the catch.
                m_Logger.Error(x => x.Message("Unexpected error occurred when attempting to get Shipment by air waybill number [{0}]", string.Format("{0}-{1}", airWaybillPrefix, airWaybillMaster)).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Sets the stored FHL status code on one shipment. An unknown shipment id is logged at
        /// Debug and ignored, without an exception.
        /// </summary>
        public void UpdateFhlStatus(Guid shipmentId, FhlStatus fhlStatus)
        {
            try
            {
                m_Logger.Debug(
                    x => x.Message("Request received to Update Shipment ID: [{0}] with FHL status [{1}]",
                    shipmentId, fhlStatus));

                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var currentRecord = database.SingleOrDefault<ShipmentPoco>("WHERE [ShipmentID] = @0", shipmentId);
                    if (currentRecord == null)
                    {
                        m_Logger.Debug(x => x.Message("Unable to Update Shipment ID: [{0}] with FHL status [{1}]", shipmentId, fhlStatus));
                        return;
                    }

                    // SetFhlStatus throws for an unmapped value before Update runs, so the row is
                    // left unchanged and the exception is logged and rethrown.
                    SetFhlStatus(fhlStatus, currentRecord);

                    // Writes back the whole loaded record. This path does not change RowVersion,
                    // unlike UpdateShipment.
                    database.Update(currentRecord);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(
                    x => x.Message(
                        "An unexpected exception occured whilst trying to Update Ship ID: [{0}] with FHL status [{1}]",
                        shipmentId, fhlStatus).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Upserts the one fallback status row per shipment, keyed on ShipmentID. SingleOrDefault
        /// throws if more than one row already exists for the shipment.
        /// </summary>
        public void SaveFallbackStatus(IShipmentFallbackStatusData shipmentFallbackStatusToCreate)
        {
            try
            {
                m_Logger.Debug(x =>
                    x.Message("Request received to save a Fallback Status"));

                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var poco = database.SingleOrDefault<ShipmentFallbackStatusPoco>("WHERE [ShipmentID] = @0", shipmentFallbackStatusToCreate.ShipmentIdentifier);
                    // The update path overwrites only StatusText, Location and StatusDate. The
                    // existing FallbackStatusId and ShipmentId are kept.
                    if (poco != null)
                    {
                        // Update the Fallback Status
                        poco.StatusText = shipmentFallbackStatusToCreate.StatusText;
                        poco.Location = shipmentFallbackStatusToCreate.Location;
                        poco.StatusDate = shipmentFallbackStatusToCreate.StatusDate;

                        database.Update(poco);
                        m_Logger.Debug(x =>
                            x.Message(string.Format("Record with fallback status ID [{0}] was updated successfully", poco.FallbackStatusId)));
                    }
                    else
                    {
                        //Create a new Fallback Status
                        poco = new ShipmentFallbackStatusPoco();
                        // A new row gets its own key from GuidComb; the shipment link comes from
                        // ShipmentIdentifier.
                        poco.FallbackStatusId = GuidComb.NewComb();
                        poco.ShipmentId = shipmentFallbackStatusToCreate.ShipmentIdentifier;
                        poco.Location = shipmentFallbackStatusToCreate.Location;
                        poco.StatusText = shipmentFallbackStatusToCreate.StatusText;
                        poco.StatusDate = shipmentFallbackStatusToCreate.StatusDate;

                        database.Insert(poco);
                        m_Logger.Debug(x => x.Message(string.Format("Record successfully inserted into the database with ID [{0}]", poco.FallbackStatusId)));
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected exception occured whilst trying to insert / update the fallback status").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns the newest non-deleted shipment with this MasterUcr. Its containers are loaded
        /// by a second query on the same open database instead of a join, so no row folding is
        /// needed.
        /// </summary>
        public IShipmentData GetShipmentByMasterUcr(string masterUcr)
        {
            try
            {
                m_Logger.Debug(
                    x => x.Message(
                        "Request received to Get Shipment by Master Ucr: [{0}]",
                        masterUcr));

                var sql = Sql.Builder.Select("TOP 1 *")
                             .From("[Shipment].[Shipment]")
                             .Where("[MasterUcr] = @0  AND IsDeleted = @1", masterUcr, false)
                             .OrderBy("[CreatedOn] DESC");

                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var shipmentRecord = database.SingleOrDefault<ShipmentPoco>(sql);

                    if (shipmentRecord == null)
                    {
                        m_Logger.Debug(
                            x =>
                            x.Message(
                                "No matching record found in [Shipment].[Shipment] with Master Ucr: [{0}]",
                                masterUcr));
                        return null;
                    }

                    m_Logger.Debug(x => x.Message("Found shipment with ID: [{0}]. Returning mapped shipment",
                        shipmentRecord.ShipmentId));

                    // Map it to a IShipmentData
                    IShipmentData shipmentReturnData = new ShipmentData {ContainerNumbers = new List<string>()};
                    shipmentReturnData.InjectFrom(shipmentRecord);

                    // A shipment with no container rows keeps the empty list created above.
                    foreach (var contaierPoco in
                        database.Fetch<ContainerPoco>("WHERE [ShipmentID] = @0", shipmentReturnData.ShipmentId))
                    {
                        shipmentReturnData.ContainerNumbers.Add(contaierPoco.Number);
                    }

                    return shipmentReturnData;
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(
                    x =>
                    x.Message(
                        "Unexpected error occurred when attempting to get Shipment by Master Ucr [{0}]",
                        masterUcr).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Mirrors UpdateFhlStatus. A missing shipment is logged and ignored, and an unrecognised
        /// status id throws before the update.
        /// </summary>
        public void UpdateFwbStatus(Guid shipmentId, Guid fwbStatusId)
        {
            try
            {
                m_Logger.Debug(
                    x => x.Message("Request received to Update Shipment ID: [{0}] with FWB status [{1}]",
                    shipmentId, fwbStatusId));

                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var currentRecord = database.SingleOrDefault<ShipmentPoco>("WHERE [ShipmentID] = @0", shipmentId);
                    if (currentRecord == null)
                    {
                        m_Logger.Debug(x => x.Message("Unable to Update Shipment ID: [{0}] with FWB status [{1}]", shipmentId, fwbStatusId));
                        return;
                    }

                    // The status id is translated into the stored numeric code by SetFwbStatus.
                    SetFwbStatus(fwbStatusId, currentRecord);

                    database.Update(currentRecord);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(
                    x => x.Message(
                        "An unexpected exception occured whilst trying to Update Ship ID: [{0}] with FWB status [{1}]",
                        shipmentId, fwbStatusId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Lists shipments of one type that are not deleted and not in the excluded states. Master
        /// and house filters are optional; null or empty means no filter on that column.
        /// </summary>
        public IList<IShipmentData> GetFinalisableShipments(Guid shipmentTypeId, string masterToMatchOn = null,string houseToMatchOn = null)
        {
            // The query is built and logged outside the try, so a failure there reaches the caller
            // without the error log written by the catch below.
            var query = BuildQuery(shipmentTypeId, masterToMatchOn, houseToMatchOn);

            m_Logger.Debug(
                    x =>
                    x.Message(string.Format("About to query database with query: {0} for ShipmentTypeID: {1}", query.SQL,
                        shipmentTypeId)
                        + string.Format("{0}", !string.IsNullOrEmpty(masterToMatchOn) ? string.Format(" and Master: [{0}]", masterToMatchOn) : string.Empty)
                        + string.Format("{0}", !string.IsNullOrEmpty(houseToMatchOn) ? string.Format(" and House: [{0}]", houseToMatchOn) : string.Empty)));

            try
            {
                IList<IShipmentData> results = new List<IShipmentData>();
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    database.Fetch<ShipmentPoco, ContainerPoco, ShipmentPoco>((shipmentPoco, containerPoco) =>
                    {
                        // Looks up the shipment among results already built, so rows of one
                        // shipment need not be adjacent. For example, rows S1/C1, S2/none, S1/C2
                        // give two results, with S1 holding [C1, C2]. Each lookup scans the whole
                        // list, so the work grows with the square of the result count.
                        var shipmentData = results.FirstOrDefault(x => x.ShipmentId == shipmentPoco.ShipmentId);
                        if (shipmentData == null)
                        {
                            shipmentData = new ShipmentData()
                            {
                                ContainerNumbers = new List<string>()
                            };

                            shipmentData.InjectFrom(shipmentPoco);

                            results.Add(shipmentData);
                        }

                        // Empty container sides from the LEFT JOIN add nothing, leaving such
                        // shipments with an empty list.
                        if (containerPoco != null && !containerPoco.ContainerId.Equals(Guid.Empty))
                        {
                            shipmentData.ContainerNumbers.Add(containerPoco.Number);
                        }

                        return shipmentPoco;
                    },
                    query);
                }
                return results;
            }
            catch (Exception ex)
            {
                m_Logger.Error(
                    x =>
                    x.Message("An unexpected exception occured when trying to GetFinalisableShipments").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Runs a caller-supplied Sequoia query against the joined shipment and container rows and
        /// folds the rows into one object per shipment.
        /// </summary>
        public IList<IShipmentData> GetShipmentsBySequoiaQuery(ISequoiaQuery sequoiaQuery)
        {
            m_Logger.Debug(
                    x =>
                    x.Message("Request to get Shipment using where clause [{0}] received",
                        sequoiaQuery.QueryValue));
            try
            {
                var results = new List<IShipmentData>();
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var sqlWhereClause = m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);
                    // PetaPoco's Where adds its own WHERE keyword, so a leading WHERE from the
                    // generator is removed first.
                    var whereClause = GetSanitisedSqlWhereClause(sqlWhereClause.WhereClause);

                    var sqlQuery = Sql.Builder.Append("SELECT [SHIP].*, [CTR].* FROM [Shipment].[Shipment] [SHIP] LEFT JOIN [Shipment].[Container] [CTR] ON [CTR].[ShipmentID] = [SHIP].[ShipmentID]");

                    // An empty clause adds no filter at all, so every shipment is returned,
                    // deleted ones included.
                    if (!string.IsNullOrEmpty(whereClause))
                    {
                        // A null parameter list is passed as an empty array, so a clause without
                        // placeholders still works.
                        var whereParameters = sqlWhereClause.Parameters == null ? new object[0] : sqlWhereClause.Parameters.ToArray();
                        sqlQuery.Where(whereClause, whereParameters);
                    }

                    database.Fetch<ShipmentPoco, ContainerPoco, ShipmentPoco>((shipmentPoco, containerPoco) =>
                    {
                        // Same grouping as GetFinalisableShipments: the first row for a ShipmentID
                        // creates the entry, and later rows only add container numbers.
                        var shipmentData = results.FirstOrDefault(x => x.ShipmentId == shipmentPoco.ShipmentId);
                        if (shipmentData == null)
                        {
                            shipmentData = new ShipmentData()
                            {
                                ContainerNumbers = new List<string>()
                            };

                            shipmentData.InjectFrom(shipmentPoco);

                            results.Add(shipmentData);
                        }

                        if (containerPoco != null && !containerPoco.ContainerId.Equals(Guid.Empty))
                        {
                            shipmentData.ContainerNumbers.Add(containerPoco.Number);
                        }

                        return shipmentPoco;
                    },
                    sqlQuery);
                    return results;
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(
                    x =>
                    x.Message("Exception occurred while fetching Shipments using where clause [{0}]",
                        sequoiaQuery.QueryValue).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Overwrites a stored shipment from the input and replaces its container rows. First
        /// throws when no row has the id, so an unknown shipment is logged and rethrown rather than
        /// inserted.
        /// </summary>
        public void UpdateShipment(IShipmentData shipment)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    m_Logger.Debug(x => x.Message(string.Format("Updating Shipment with ID: [{0}]", shipment.ShipmentId)));
                    var shipmentPoco = database.First<ShipmentPoco>("WHERE ShipmentID = @0", shipment.ShipmentId);
                    // Copies same-named properties from the input over the loaded record. Columns
                    // the input type does not have keep their stored values.
                    shipmentPoco.InjectFrom(shipment);
                    // Incremented after the copy so the copy cannot overwrite it. For example, 4
                    // is stored as 5.
                    shipmentPoco.RowVersion += 1;
                    database.Update(shipmentPoco);

                    // Containers are replaced only after the shipment row has been updated, using
                    // the same database.
                    UpdateContainerNumbers(database, shipment);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(
                    x => x.Message(string.Format("An unexpected exception occured when trying to Update Shipment with ID: [{0}]", shipment.ShipmentId))
                    .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Replaces rather than merges. With stored A and B and a new list of B and C, both old
        /// rows are deleted and B and C are inserted with new ids and RowVersion 0. An empty list
        /// leaves the shipment with no containers.
        /// </summary>
        private void UpdateContainerNumbers(IDatabase database, IShipmentData shipment)
        {
            m_Logger.Debug(
                            x =>
                            x.Message("Deleting containerNumbers for shipment ID [{0}]",
                                shipment.ShipmentId));

            // First delete all Containers for the shipment
            database.Delete<ContainerPoco>("WHERE ShipmentID = @0", shipment.ShipmentId);

            // Now insert the latest Containers
            foreach (var container in shipment.ContainerNumbers)
            {
                var containerToAdd = new ContainerPoco
                {
                    ContainerId = GuidComb.NewComb(),
                    ShipmentId = shipment.ShipmentId,
                    Number = container,
                    RowVersion = 0
                };

                database.Insert(containerToAdd);
            }
        }

        /// <summary>
        /// Builds the join used by GetFinalisableShipments. The fixed part keeps non-deleted rows
        /// of the given ShipmentTypeID and excludes three fixed ShipmentStateID values.
        /// </summary>
        private Sql BuildQuery(Guid shipmentTypeId, string masterToMatchOn, string houseToMatchOn)
        {
            var query =
                Sql.Builder.Select("[SHIP].*, [CTR].*")
                    .From("[Shipment].[Shipment] [SHIP]")
                    .LeftJoin("[Shipment].[Container] [CTR]")
                    .On("[CTR].[ShipmentID] = [SHIP].[ShipmentID]");

            // Check to see if we need to add criteria in here

            query.Append(
                "WHERE [IsDeleted] = @0 AND [ShipmentTypeID] = @1 AND [ShipmentStateID] <> @2 AND [ShipmentStateID] <> @3 AND [ShipmentStateID] <> @4",
                false,
                shipmentTypeId,
                Guid.Parse("BA389D19-F453-4D10-ADAA-9E79011F884C"),
                Guid.Parse("5220A0B5-1B0D-444B-A99E-9E79011F5FCC"),
                Guid.Parse("8065869A-CB38-42DB-AFF3-9E79011FA9FA"));

            // Each appended fragment numbers its own parameters from @0, and PetaPoco renumbers
            // them when the fragments are combined. With both filters present, master becomes @5
            // and house becomes @6.
            if (!string.IsNullOrEmpty(masterToMatchOn))
            {
                query.Append(" AND [Master] = @0", masterToMatchOn);
            }

            if (!string.IsNullOrEmpty(houseToMatchOn))
            {
                query.Append(" AND [House] = @0", houseToMatchOn);
            }

            return query;
        }

        /// <summary>
        /// Guid.ToString() yields lowercase hex, so ToUpper is needed to match the uppercase
        /// literals. The stored codes do not follow the order of the cases. Any id not listed
        /// throws ArgumentOutOfRangeException naming fwbStatusId.
        /// </summary>
        private static void SetFwbStatus(Guid fwbStatusId, ShipmentPoco poco)
        {
            switch (fwbStatusId.ToString().ToUpper())
            {
                case "5064AC70-F7DE-44EF-A1CC-A56200E547D3":  // Neutral
                    poco.FwbStatus = 3;
                    break;
                case "DF77EA02-21E7-4F7E-9845-1F7577AE8CAE":  // Recovered
                    poco.FwbStatus = 1;
                    break;
                case "D18DC4F1-FEFD-4498-AACA-EF61A9389386": // Missing
                    poco.FwbStatus = 4;
                    break;
                case "1200ECAC-9C8A-464B-A05C-A56200E531F7": // CannotB
                    poco.FwbStatus = 2;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("fwbStatusId");
            }
        }

        /// <summary>
        /// Returns the fallback status for a shipment, or null when none exists. SingleOrDefault
        /// throws if the shipment has more than one row.
        /// </summary>
        public IShipmentFallbackStatusData GetShipmentFallbackStatus(Guid shipmentId)
        {
            try
            {
                m_Logger.Debug(
                    x => x.Message("Request received to Get Shipment FallbackStatus for Shipment: [{0}]", shipmentId));

                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var poco = database.SingleOrDefault<ShipmentFallbackStatusPoco>("WHERE [ShipmentID] = @0", shipmentId);
                    if (poco == null)
                    {
                        m_Logger.Debug(x => x.Message("No matching record found in [Shipment].[FallbackStatus] with ShipmentId: [{0}]", shipmentId));
                        return null;
                    }
                    
                    IShipmentFallbackStatusData shipmentFallbackStatus = new ShipmentFallbackStatusData();
                    shipmentFallbackStatus.InjectFrom(poco);
                    // These ids have different names on the two types, so InjectFrom does not copy
                    // them and they are set by hand.
                    shipmentFallbackStatus.ShipmentIdentifier = poco.ShipmentId;
                    shipmentFallbackStatus.ShipmentFallbackStatusDataId = poco.FallbackStatusId;
                    return shipmentFallbackStatus;
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(
                    x =>
                    x.Message("Unexpected error occurred when attempting to get Shipment FallbackStatus for Shipment [{0}]", shipmentId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Maps each enum member to the stored code; for example, SentAndAcknowledged is stored as
        /// 1. A value outside the five handled members, such as an int cast to the enum, throws.
        /// </summary>
        private static void SetFhlStatus(FhlStatus fhlStatus, ShipmentPoco poco)
        {
            switch (fhlStatus)
            {
                case FhlStatus.Sent:
                    poco.FhlStatus = 0;
                    break;
                case FhlStatus.SentAndAcknowledged:
                    poco.FhlStatus = 1;
                    break;
                case FhlStatus.UnableToSend:
                    poco.FhlStatus = 2;
                    break;
                case FhlStatus.ErrorsNotified:
                    poco.FhlStatus = 3;
                    break;
                case FhlStatus.NotSent:
                    poco.FhlStatus = 4;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("fhlStatus");
            }
        }
        /// <summary>
        /// Returns only the ShipmentID values for rows in the consolidation that are flagged
        /// pending disassociation. There is no try/catch, so database errors reach the caller
        /// without being logged here.
        /// </summary>
        public IList<Guid> GetShipmentsAssociatedToConsolidationAndPendingDisassociation(Guid consolidationIdentifier)
        {
            m_Logger.Debug(
                    x =>
                    x.Message("Request to get Shipments Associated To Consolidation id [{0}] received", consolidationIdentifier));

            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                var query = Sql.Builder.Select("ShipmentID")
                    .From("[Shipment].[Shipment]")
                    .Where(
                    "[ConsolidationID] = @0 AND [IsPendingDisassociation] = 1",
                        consolidationIdentifier);


                m_Logger.Debug(x => x.Message("About to fetch associated shipments with query: [{0}]", query));
                // Fetch<Guid> maps the single selected column into a list; no matches give an
                // empty list.
                var associatedShipments = database.Fetch<Guid>(query);

                if (associatedShipments == null)
                {
                    m_Logger.Debug(x => x.Message("Database returned NULL from [Shipment].[Shipment] for query: [{1}]", query));
                    return null;
                }
                m_Logger.Debug(x => x.Message("Returning {0} results", associatedShipments.Count));

                return associatedShipments;
            }
        }
        /// <summary>
        /// Inserts the MUCR-close row for a shipment or updates the existing one. FirstOrDefault
        /// tolerates several rows per shipment, and only the first is updated.
        /// </summary>
        public void UpsertShipmentMucrClose(IShipmentMucrCloseData mucrCloseDetails)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                var mucrClosePocoEntry = database.FirstOrDefault<ShipmentMucrClosePoco>("WHERE [ShipmentID] = @0", mucrCloseDetails.ShipmentId);
                if (mucrClosePocoEntry == null)
                {
                    m_Logger.Debug(x => x.Message("Inserting Shipment MUCR Close Details with Shipment ID: [{0}]", mucrCloseDetails.ShipmentId));

                    mucrClosePocoEntry = new ShipmentMucrClosePoco
                    {
                        MucrCloseId = GuidComb.NewComb(),
                        ShipmentId = mucrCloseDetails.ShipmentId,
                        WaitPeriod = mucrCloseDetails.WaitPeriod,
                        LastAttempt = mucrCloseDetails.LastAttempt
                    };

                    database.Insert(mucrClosePocoEntry);
                    // Returns early so a row that was just inserted is not updated again.
                    return;
                }

                m_Logger.Debug(x => x.Message("Updating Shipment MUCR Close Details with Shipment ID: [{0}]", mucrCloseDetails.ShipmentId));

                mucrClosePocoEntry.WaitPeriod = mucrCloseDetails.WaitPeriod;
                mucrClosePocoEntry.LastAttempt = mucrCloseDetails.LastAttempt;
                database.Update(mucrClosePocoEntry);
            }
        }

        /// <summary>
        /// Removes every MUCR-close row for the shipment; when there are none, nothing changes.
        /// </summary>
        public void DeleteShipmentMucrClose(Guid shipmentId)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                m_Logger.Debug(x => x.Message("Deleting Shipment MUCR Close Details with shipment ID: [{0}]", shipmentId));

                database.Delete<ShipmentMucrClosePoco>("WHERE [ShipmentID] = @0", shipmentId);
            }
        }

        /// <summary>
        /// Returns the MUCR-close rows whose WaitPeriod has passed and that have never been
        /// attempted. It returns an empty list when none match, but null when the query fails, and
        /// that failure is logged only at Debug. Callers must handle both results.
        /// </summary>
        public IList<IShipmentMucrCloseData> GetShipmentMucrCloseRecords()
        {
            try
            {
                var mucrCloseDetailsToReturn = new List<IShipmentMucrCloseData>();

                // DateTime.Now is read once here, in local time, and compared against WaitPeriod
                // inside the database.
                var sql = Sql.Builder.Select("*")
                             .From("[Shipment].[ShipmentMucrClose]")
                             .Where("[WaitPeriod] < @0 AND ([LastAttempt] IS NULL)", DateTime.Now);

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(x => x.Message("About to get records from [Shipment].[ShipmentMucrClose]"));

                    var mucrClosePocos = database.Fetch<ShipmentMucrClosePoco>(sql);

                    if (mucrClosePocos == null || !mucrClosePocos.Any())
                    {
                        m_Logger.Debug(x => x.Message("No matching shipment mucr close records found."));

                        return new List<IShipmentMucrCloseData>();
                    }

                    foreach (var mucrClosePoco in mucrClosePocos)
                    {
                        mucrCloseDetailsToReturn.Add(MapMucrClosePocoTonMucrCloseData(mucrClosePoco));
                    }

                    return mucrCloseDetailsToReturn;
                }
            }
            catch (Exception ex)
            {
                m_Logger.Debug(
                    x =>
                        x.Message(
                            "An error occured whilst trying to get messages from [Shipment].[ShipmentMucrClose]")
                            .Exception(ex));
                return null;
            }
        }

        /// <summary>
        /// Copies same-named properties from the row into a new ShipmentMucrCloseData.
        /// </summary>
        private IShipmentMucrCloseData MapMucrClosePocoTonMucrCloseData(ShipmentMucrClosePoco mucrClosePocoPoco)
        {
            IShipmentMucrCloseData mucrCloseDataToReturn = new ShipmentMucrCloseData();

            mucrCloseDataToReturn.InjectFrom(mucrClosePocoPoco);

            return mucrCloseDataToReturn;
        }
        
        /// <summary>
        /// Finds the row by MucrCloseID, not ShipmentID. A missing row is logged as a warning and
        /// the method returns without an exception.
        /// </summary>
        public void UpdateShipmentMucrClose(IShipmentMucrCloseData mucrCloseData)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    var sql = Sql.Builder.Select("*")
                                 .From("[Shipment].[ShipmentMucrClose]")
                                 .Where("[MucrCloseID] = @0", mucrCloseData.MucrCloseId);

                    var shipmentMucrCloseRecord = database.FirstOrDefault<ShipmentMucrClosePoco>(sql);

                    if (shipmentMucrCloseRecord == null)
                    {
                        m_Logger.Warn(x => x.Message("Expected to find a ShipmentMucrClose row in [Shipment].[ShipmentMucrClose] with [MucrCloseId] = [{0}], but nothing was found", mucrCloseData.MucrCloseId));

                        return;}

                    // Every same-named property of the input overwrites the stored value,
                    // including ShipmentId, WaitPeriod and LastAttempt.
                    shipmentMucrCloseRecord.InjectFrom(mucrCloseData);

                    m_Logger.Debug(x => x.Message("Updating ShipmentMucrClose with ID: [{0}]", mucrCloseData.ShipmentId));
                    database.Update(shipmentMucrCloseRecord);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(
                    x => x.Message("An unexpected exception occured when trying to Update ShipmentMucrClose").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns one page of rows from the unassigned CTC movement view that match the Sequoia
        /// query, plus a flag saying whether this is the final page. pageNumber is passed straight
        /// to PetaPoco's Page, which counts pages from 1.
        /// </summary>
        public IGetAvailableShipmentsForCtcMovementData GetAvailableShipmentsForCtcMovement(
            ISequoiaQuery sequoiaQuery, 
            int pageNumber)
        {
            try
            {
                m_Logger.Debug(
                    x => x.Message("Getting shipments matching Sequoia query [{0}]", sequoiaQuery.ToString()));

                // Get the query
                var sqlWhereClause = m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);

                // Every call uses the same page size, taken from the application settings.
                var pageSize = Settings.Default.DefaultAvailableShipmentForCtcMovementPageSize;

                m_Logger.Debug(x => x.Message("Calling GetSanitisedSqlWhereClause [{0}]", sqlWhereClause.WhereClause));

                // Sanitise it
                var sanitisedWhereClause = GetSanitisedSqlWhereClause(sqlWhereClause.WhereClause);
                var parameters = sqlWhereClause.Parameters;

                m_Logger.Debug(x => x.Message("Calling BuildDynamicPaginationQuery with sanitisedWhereClause[{0}]", sanitisedWhereClause)); 

                // Create the query
                var sqlFinalQuery = BuildDynamicPaginationQuery(sanitisedWhereClause, parameters);

                m_Logger.Debug(x => x.Message("Enlisting Database"));
                
                // Fire it
                Page<ShipmentForCtcMovementPoco> sqlResults;
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // Page runs a count query and a page query; the CreatedOn ordering from
                    // BuildDynamicPaginationQuery keeps pages in a fixed order. With 45 matching
                    // rows and a page size of 20, TotalPages is 3, so pages 3 and above report
                    // IsLastPage true. With no rows TotalPages is 0, so page 1 is already the
                    // last.
                    sqlResults = database.Page<ShipmentForCtcMovementPoco>(
                        Convert.ToInt64(pageNumber), 
                        Convert.ToInt64(pageSize), 
                        sqlFinalQuery);
                }

                // Map it back to a contract object
                var sqlResultsData = sqlResults.Items;

                // True if we're now requesting the last page
                var isLastPage = sqlResults.TotalPages <= pageNumber;

                m_Logger.Debug(x => x.Message("Adding shipments to shipmentsForCtcMovementDataList"));
                var shipmentsForCtcMovementDataList = new List<IShipmentsForCtcMovementData>();
                foreach (var sqlResult in sqlResultsData)
                {
                    // Each view row is copied by property name into the contract type.
                    IShipmentsForCtcMovementData shipmentsForCtcMovementDataObject = new ShipmentsForCtcMovementData();
                    shipmentsForCtcMovementDataObject.InjectFrom(sqlResult);

                    shipmentsForCtcMovementDataList.Add(shipmentsForCtcMovementDataObject);
                } 

                // Return all this info up to the caller.
                var rowsToReturn = new GetAvailableShipmentsForCtcMovementData()
                    {
                        Shipments = shipmentsForCtcMovementDataList,
                        IsLastPage = isLastPage
                    };
                return rowsToReturn;
            }
            catch (Exception ex)
            {
                 m_Logger.Error(
                    x => x.Message("Exception occurred while getting available Shipments for CtcMovement").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Selects from the view, adds the filter only when one is given, and orders oldest first.
        /// PetaPoco's Where supplies the WHERE keyword, so the clause passed in must not start with
        /// one.
        /// </summary>
        private static Sql BuildDynamicPaginationQuery(string sanitisedWhereClause, IEnumerable<object> sqlParameters)
        {
            var baseSql = Sql.Builder.Select("*").From("[Shipment].[UnassignedCtcMovementShipmentView]");

            if (!string.IsNullOrEmpty(sanitisedWhereClause))
            {
                baseSql.Where(sanitisedWhereClause, sqlParameters.ToArray());
            }

            baseSql.OrderBy("CreatedOn ASC");

            return baseSql;
        }

        private string GetSanitisedSqlWhereClause(string currentWhereClause)
        {
            if (string.IsNullOrEmpty(currentWhereClause))
            {
                return string.Empty;
            }

            if (!currentWhereClause.StartsWith("Where", StringComparison.CurrentCultureIgnoreCase))
            {
                return currentWhereClause;
            }

            return currentWhereClause.Substring(5).TrimStart();
        }
    }
}
