/*
 * Implements the air waybill and IATA other charge code operations of the transportation data
 * provider on top of PetaPoco. Each method takes a fresh database from m_DatabaseProvider and,
 * apart from the charge code summary fetch, does its work inside an Enlist scope. The air waybill
 * methods hand the work to a new AirWaybillImplementation, while the charge code methods map
 * between PetaPoco pocos and the contract data types with ValueInjecter. Apart from the shared
 * provider and logger, no state is kept between calls. Most methods log failures with context and
 * rethrow them; the update method lets them propagate unlogged.
 */
namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco
{
    #region Using Directives
    using System;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using System.Linq;
    using CYRETIX.Common;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using Domain;
    using global::PetaPoco;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using Omu.ValueInjecter;
    #endregion

    /// <summary>
    ///     Data provider that handles all the logic with interacting with Sequoia databases in the Transportation specialist domain
    /// </summary>
    public partial class DataProvider : CYRETIX.Sequoia.DataProvider.Contracts.ITransportationDataProvider
    {
        /// <summary>
        ///    Get an <see cref="IAirWaybillData"/> object from the database with the given <paramref name="airWaybillId"/>
        /// </summary>
        /// <param name="airWaybillId">
        ///     <see cref="Guid"/> ID of airwaybill to retrieve
        /// </param>
        /// <returns>
        ///     <see cref="IAirWaybillData"/> of the retrieve Airway bill
        /// </returns>
        public IAirWaybillData GetAirWaybill(Guid airWaybillId)
        {
            // Any exception from getting the database, enlisting or the lookup lands in the catch
            // below, so it is logged together with the requested ID.
            try
            {
                // The using blocks are nested, so the enlistment scope is disposed before the
                // database it was taken from.
                using (var database = this.m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // A new AirWaybillImplementation is created for each call, and the result
                        // is returned from inside both using blocks, so they are disposed only
                        // after the lookup has finished.
                        return new AirWaybillImplementation().GetAirWaybillData(database, airWaybillId);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to get airwaybill from [Transportation].[AirWaybill] with AirWaybillID: [{0}]", airWaybillId)
                    .Exception(ex));

                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers still see the real failure after it has been logged.
                throw;
            }
        }

        /// <summary>
        ///    Insert an AirWaybill object into the database
        /// </summary>
        /// <param name="airWaybill">AirWaybill object to insert into the database</param>
        /// <returns><see cref="IAirWaybillData"/> wtih the new values inserted into the database</returns>
        public IAirWaybillData CreateAirWaybill(IAirWaybillData airWaybill)
        {
            try
            {
                using (var database = this.m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // The returned object comes from AirWaybillImplementation, which decides
                        // what values are filled in on it.
                        return new AirWaybillImplementation().CreateAirWaybill(database, airWaybill);
                    }
                }
            }
            catch (Exception ex)
            {
                // The ID in the log comes from the caller's input object, not from any database
                // result.
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to insert AirWaybill into [Transportation].[AirWaybill] with AirWaybillID: [{0}]",airWaybill.AirWaybillId)
                    .Exception(ex));

                throw;
            }
        }

        /// <summary>
        ///    Updates an AirWaybill object existing in Transportation.AirWaybill
        /// </summary>
        /// <param name="airWaybill">AirWaybill object to Update in the database</param>
        public void UpdateAirWaybill(IAirWaybillData airWaybill)
        {
            // This method has no try/catch, so any failure reaches the caller without being logged
            // here.
            using (var database = this.m_DatabaseProvider.GetDatabase())
            {
                using (database.Enlist())
                {
                    var airWaybillImplementation = new AirWaybillImplementation();

                    airWaybillImplementation.UpdateAirWaybill(database, airWaybill);
                }
            }
        }

        /// <summary>
        ///    Delete the <see cref="IAirWaybillData"/> with the given <paramref name="airWaybillId"/>
        /// </summary>
        /// <param name="airWaybillId"><see cref="Guid"/> ID of the <see cref="IAirWaybillData"/> to delete</param>
        public void DeleteAirWaybill(Guid airWaybillId)
        {
            try
            {
                // The attempt is logged before the database is opened, so the debug trail records
                // it even if getting the connection fails.
                Logger.Debug(x => x.Message("About to delete airwaybill with ID: [{0}]", airWaybillId));

                using (var database = this.m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        new AirWaybillImplementation().DeleteAirWaybill(database, airWaybillId);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to delete airwaybill from database")
                    .Exception(ex));

                throw;
            }
        }

        ///<summary>
        ///    Get all the Iata other charge code summaries
        ///</summary>
        ///<returns>Collection of <see cref="IIataOtherChargeCodesSummaryData"/></returns>
        public IList<IIataOtherChargeCodesSummaryData> GetIataOtherChargeCodeSummaries()
        {
            try
            {
                Logger.Debug((object)"About to fetch IataChargeCodeMaintainancePoco from database");

                List<IataChargeCodeMaintainancePoco> iataChargeCodes;

                using (var database = this.m_DatabaseProvider.GetDatabase())
                {
                    // The query names its columns, so only the key, Code and Description are
                    // filled on each poco, and it runs without an Enlist scope.
                    iataChargeCodes = database.Fetch<IataChargeCodeMaintainancePoco>("SELECT IataOtherChargeCodeMaintenanceID, Code, Description FROM [Transportation].[IataOtherChargeCodeMaintenance]");
                }

                // The result list is created up front, so a null or empty fetch still returns an
                // empty list rather than null.
                var returnValue = new List<IIataOtherChargeCodesSummaryData>();

                if (iataChargeCodes != null)
                {
                    Logger.Debug((object)"Mapping {0} drivers to IIataOtherChargeCodeSummary objects to return");

                    foreach (var iataChargeCode in iataChargeCodes)
                    {
                        // A new summary object is built for each poco, so the returned list holds
                        // no references to the fetched pocos.
                        IIataOtherChargeCodesSummaryData outIataChargeCodeData = new IataOtherChargeCodesSummaryData();
                        // The summary's ID property has a different name from the poco's key, so
                        // it is copied by hand, and InjectFrom then copies the properties whose
                        // names and types match.
                        outIataChargeCodeData.IataOtherChargeCodeSummaryId = iataChargeCode.IataOtherChargeCodeMaintenanceId;
                        outIataChargeCodeData.InjectFrom(iataChargeCode);

                        returnValue.Add(outIataChargeCodeData);
                    }
                }

                return returnValue;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to fetch Iata Other Charge Codes from the database")
                    .Exception(ex));

                throw;
            }
        }

        ///<summary>
        ///    Get all IIataOtherChargeCodeMaintenData with query
        ///</summary>
        ///<param name="sequoiaQuery">The sequoia query</param>
        ///<returns>
        ///    Collection of IIataOtherChargeCodeMaintenanceData that conforms to sequoiaQuery
        ///</returns>
        public IList<IIataOtherChargeCodeMaintenanceData> GetIataOtherChargeCodeMaintenanceRecords(ISequoiaQuery sequoiaQuery)
        {
            try
            {
                // Callers may pass the filter with or without a leading WHERE, and the check
                // ignores case: "where Code LIKE 'A%'" is kept as is, while "Code LIKE 'A%'"
                // becomes "WHERE Code LIKE 'A%'". A null QueryValue throws here and goes through
                // the catch below.
                var whereClause = sequoiaQuery.QueryValue.StartsWith("WHERE", StringComparison.CurrentCultureIgnoreCase)
                     ? sequoiaQuery.QueryValue
                     : sequoiaQuery.QueryValue.Insert(0, "WHERE ");

                Logger.Debug(x => x.Message("Request received to GetIataOtherChargeCodeMaintenanceRecords with query: [{0}]", whereClause));

                List<IataChargeCodeMaintainancePoco> iataChargeCodeMaintainancePocos;

                using (var database = this.m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // PetaPoco expands SQL that begins with WHERE into a full SELECT over the
                        // poco's mapped table and columns, which is why only a where clause is
                        // passed.
                        iataChargeCodeMaintainancePocos = database.Fetch<IataChargeCodeMaintainancePoco>(whereClause);
                    }
                }

                var returnValue = new List<IIataOtherChargeCodeMaintenanceData>();

                // An empty result skips the mapping, and the empty list is returned.
                if (iataChargeCodeMaintainancePocos != null && iataChargeCodeMaintainancePocos.Any())
                {
                    Logger.Debug(x => 
                        x.Message("Mapping IIataOtherChargeCodeMaintenanceData records from IataChargeCodeMaintainancePocos"));

                    foreach (var iataChargeCodeMaintainancePoco in iataChargeCodeMaintainancePocos)
                    {
                        IIataOtherChargeCodeMaintenanceData iataOtherChargeCodeMaintenanceData = new IataOtherChargeCodeMaintenanceData();
                        iataOtherChargeCodeMaintenanceData.InjectFrom(iataChargeCodeMaintainancePoco);
                        // MasterDue and HouseDue are set explicitly after InjectFrom. As the
                        // create method shows, the data type holds them as nullable values, and
                        // ValueInjecter's default matching copies only properties with the same
                        // name and type.
                        iataOtherChargeCodeMaintenanceData.MasterDue = iataChargeCodeMaintainancePoco.MasterDue;
                        iataOtherChargeCodeMaintenanceData.HouseDue = iataChargeCodeMaintainancePoco.HouseDue;
                        // The poco's key has a different name from Id, so InjectFrom does not
                        // carry it and it is copied by hand.
                        iataOtherChargeCodeMaintenanceData.Id = iataChargeCodeMaintainancePoco.IataOtherChargeCodeMaintenanceId;

                        returnValue.Add(iataOtherChargeCodeMaintenanceData);
                    }
                }

                return returnValue;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to Get Iata Other Charge Code Maintenance Records from the database")
                    .Exception(ex));

                throw;
            }
        }

        ///<summary>
        ///    Create an Iata code maintenance record in the database
        ///</summary>
        ///<param name="recordToCreate">
        ///    <see cref="IIataOtherChargeCodeMaintenanceData"/> to insert into the database
        ///</param>
        ///<returns>
        ///     <see cref="IIataOtherChargeCodeMaintenanceData"/> with the new values from the database
        ///</returns>
        public IIataOtherChargeCodeMaintenanceData CreateIataOtherChargeCodeMaintenanceRecord(IIataOtherChargeCodeMaintenanceData recordToCreate)
        {
            try
            {
                Logger.Debug(x => x.Message("Request received to CreateIataOtherChargeCodeMaintenanceRecord with description: [{0}]", recordToCreate.Description));

                // An ID supplied by the caller is kept. Only an empty Guid gets a new comb Guid,
                // and that ID is written back onto the caller's own object.
                if (recordToCreate.Id == Guid.Empty)
                {
                    recordToCreate.Id = GuidComb.NewComb();
                }

                var iataChargeCodePoco = new IataChargeCodeMaintainancePoco();

                // InjectFrom runs first so that the explicit assignments below take precedence
                // over anything it copied; reversing the order would let the injection overwrite
                // them.
                iataChargeCodePoco.InjectFrom(recordToCreate);
                // When a due value is null, the poco's field is left as construction and injection
                // set it rather than being assigned.
                if (recordToCreate.MasterDue.HasValue)
                {
                    iataChargeCodePoco.MasterDue = recordToCreate.MasterDue.Value;
                }
                if (recordToCreate.HouseDue.HasValue)
                {
                    iataChargeCodePoco.HouseDue = recordToCreate.HouseDue.Value;
                }
                // The key is assigned from the possibly newly generated Id, so the inserted row
                // and the returned object carry the same value.
                iataChargeCodePoco.IataOtherChargeCodeMaintenanceId = recordToCreate.Id;

                using (var database = this.m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // Insert writes the poco to its mapped table; the caller's object is not
                        // refreshed from the database afterwards.
                        database.Insert(iataChargeCodePoco);
                    }
                }

                Logger.Debug(x => x.Message("Record was inserted into the database with ID: [{0}]", recordToCreate.Id));

                // The same instance that was passed in is returned, carrying the Id chosen above.
                return recordToCreate;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to Create Iata Other Charge Code Maintenance Record")
                    .Exception(ex));

                throw;
            }
        }
    }
}
