/*
 * Implements the transportation data provider over PetaPoco: each data method gets an IDatabase
 * from the injected provider and runs its insert, update or query inside a using block that
 * disposes it. Reads are mapped back to contract types with ValueInjecter's InjectFrom, while
 * AddDriver copies its fields by hand. Driver identification types appear as names on the contract
 * side but are stored as IDs, so AddDriver turns the name into an ID and GetDriver turns the ID
 * back into a name. Apart from GetDriver, the methods log failures and rethrow them unchanged.
 */
namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Common;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain;
    using Omu.ValueInjecter;
    using global::PetaPoco;

    public partial class DataProvider : ITransportationDataProvider
    {
        /// <summary>
        /// Source of a fresh IDatabase for every call; the class keeps no database object between
        /// calls.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        public DataProvider(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Inserts the driver as a new DriverDetail row and returns the caller's own object
        /// unchanged.
        /// </summary>
        public IDriverDetailData AddDriver(IDriverDetailData driver)
        {
            // Stays null when the name is null or empty, or matches no entry in the type list, so
            // the row is stored with no identification type; for example an IdentificationType
            // that no type's Name equals gives null here.
            Guid? driverIdentificationTypeId = null;

            IList<DriverIdentificationTypePoco> drivers = GetDriverIdentificationTypesList();
            if (!string.IsNullOrEmpty(driver.IdentificationType))
            {
                //do individual check to lookup driver type
                driverIdentificationTypeId = drivers.FirstOrDefault(s => s.Name == driver.IdentificationType)?.DriverIdentificationTypeId;
            }

            // The resolved ID takes the place of the contract's IdentificationType name, and every
            // other field is copied as the caller supplied it.
            var poco = new DriverDetailPoco
            {
                ContactNumber = driver.ContactNumber,
                CreatedBy = driver.CreatedBy,
                CreatedOn = driver.CreatedOn,
                DefaultVehicle = driver.DefaultVehicle,
                DriverDetailId = driver.DriverDetailId,
                DriverId = driver.DriverId,
                IsActive = driver.IsActive,
                Name = driver.Name,
                Photo = driver.Photo,
                IdentificationTypeId = driverIdentificationTypeId,
                EmailAddress = driver.EmailAddress,
                TransportCompany = driver.TransportCompany
            };

            Logger.Debug(x => x.Message("About to insert DriverDetail into the database with ID: [{0}]", driver.DriverDetailId));

            try
            {
                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                {
                    db.Insert(poco);
                }

                Logger.Debug(x => x.Message("DriverDetail was successfully inserted"));
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to insert DriverDetail into the database with ID: [{0}]", driver.DriverDetailId).Exception(ex));
                // A bare throw keeps the original stack trace for callers after the error is
                // logged.
                throw;
            }

            return driver;
        }

        /// <summary>
        /// Marks the driver inactive instead of removing the row, so GetDriver can still find it by
        /// ID, but GetDrivers and GetDriversByName no longer list it because they filter on
        /// IsActive.
        /// </summary>
        public void DeactivateDriver(IDriverDetailData driver)
        {
            Logger.Debug(x => x.Message("About to deactivate DeactivatedriverDetail into the database with ID: [{0}]", driver.DriverDetailId));

            try
            {
                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                {
                    // Where appends the condition as a WHERE clause, with @0 bound as a parameter
                    // to the DriverDetailId.
                    Sql sql = Sql.Builder.Append("UPDATE Transportation.DriverDetail SET IsActive = 0")
                        .Where("DriverDetailID = @0", driver.DriverDetailId);

                    Logger.Debug(x => x.Message("DriverDetail was successfully deactivated"));

                    // The affected-row count from Execute is ignored, so an ID that matches no row
                    // completes without an error.
                    db.Execute(sql);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred while trying to deactivate driver with ID: [{0}]", driver.DriverDetailId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns null when no row has the given ID; otherwise returns a new DriverDetailData with
        /// its columns copied across and IdentificationType filled in from the type table.
        /// </summary>
        public IDriverDetailData GetDriver(Guid driverId)
        {
            Logger.Debug(x => x.Message("About to call database to fetch DriverDetail with ID: [{0}]", driverId));

            DriverDetailPoco poco;
            DriverIdentificationTypePoco driverTypeProvider = null;
            // Both lookups share this one database, so the type row is read before the using block
            // disposes it.
            using (IDatabase db = m_DatabaseProvider.GetDatabase())
            {
                // PetaPoco adds a SELECT built from the Poco mapping in front of this WHERE-only
                // statement.
                poco = db.FirstOrDefault<DriverDetailPoco>("WHERE DriverDetailID = @0", driverId);

                if (poco == null)
                {
                    return null;
                }

                if (poco.IdentificationTypeId.HasValue)
                {
                    // If the stored ID matches no type row, driverTypeProvider stays null and no
                    // name is set below.
                    driverTypeProvider = db.FirstOrDefault<DriverIdentificationTypePoco>("WHERE DriverIdentificationTypeID = @0", poco.IdentificationTypeId);
                }
            }

            var returnObj = new DriverDetailData();

            Logger.Debug(x => x.Message("Mapping DriverDetailPoco to DriverDetailData to return", driverId));

            // InjectFrom copies the properties that match by name and type, so the name, which is
            // held only in the type table, has to be set separately afterwards.
            returnObj.InjectFrom(poco);

            if (driverTypeProvider != null)
            {
                returnObj.IdentificationType = driverTypeProvider.Name;
            }

            return returnObj;
        }

        /// <summary>
        /// Returns only active drivers, as summaries; when none match, the result is an empty list,
        /// never null.
        /// </summary>
        public IList<IDriverDetailSummaryData> GetDrivers()
        {
            try
            {
                Logger.Debug("About to fetch DriverDetailSummaryPoco from database");

                List<DriverDetailSummaryPoco> pocos;

                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                {
                    pocos = db.Fetch<DriverDetailSummaryPoco>("WHERE IsActive = '1'");
                }

                IList<IDriverDetailSummaryData> returnData = new List<IDriverDetailSummaryData>();

                if (pocos != null)
                {
                    Logger.Debug("Mapping {0} drivers to IDriverDetailSummaryData objects to return");

                    // Each row is copied into a new DriverDetailSummaryData so callers receive
                    // contract objects rather than Pocos.
                    foreach (DriverDetailSummaryPoco poco in pocos)
                    {
                        IDriverDetailSummaryData spoco = new DriverDetailSummaryData();
                        spoco.InjectFrom(poco);
                        returnData.Add(spoco);
                    }
                }

                return returnData;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to fetch drivers from the database").Exception(ex));
                throw;
            }
        }

        public IList<IDriverDetailSummaryData> GetDriversByName(string driversName)
        {
            try
            {
                Logger.Debug(x => x.Message("About to fetch DriverDetailSummaryPoco from database with name: [{0}]", driversName));

                List<DriverDetailSummaryPoco> pocos;

                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                {
                    pocos = db.Fetch<DriverDetailSummaryPoco>("WHERE IsActive = '1' AND Name = @0", driversName);
                }

                IList<IDriverDetailSummaryData> returnData = new List<IDriverDetailSummaryData>();

                if (pocos != null)
                {
                    Logger.Debug("Mapping {0} drivers to IDriverDetailSummaryData objects to return");

                    foreach (DriverDetailSummaryPoco poco in pocos)
                    {
                        IDriverDetailSummaryData spoco = new DriverDetailSummaryData();
                        spoco.InjectFrom(poco);
                        returnData.Add(spoco);
                    }
                }

                return returnData;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to fetch drivers from the database").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Inserts the note and then reads it back by its ID, so the caller gets what
        /// GetCollectionNote returns for that key rather than the object that was passed in.
        /// </summary>
        public ICollectionNoteData CreateCollectionNote(ICollectionNoteData collectionNoteData)
        {
            try
            {
                //create CollectionNote ID if not supplied
                if (collectionNoteData.CollectionNoteId == Guid.Empty)
                {
                    // The generated ID is written onto the caller's object, so the insert and the
                    // read-back below use the same key, and the caller can see the key as well.
                    collectionNoteData.CollectionNoteId = GuidComb.NewComb();
                }

                var poco = CreateCollectionNotePocoFromCollectionNoteData(collectionNoteData);

                Logger.Debug(x => x.Message("Calling database to insert CollectionNotePoco with ID: [{0}]", poco.CollectionNoteId));

                using (IDatabase db = m_DatabaseProvider.GetDatabase())
                {
                    db.Insert(poco);
                }

                // The read-back runs after the insert's using block has disposed its database.
                return GetCollectionNote(collectionNoteData.CollectionNoteId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to insert CollectionNote into [Transportation].[CollectionNote] with CollectionNoiteID: [{0}]", collectionNoteData.CollectionNoteId).Exception(ex));
                throw;
            }
        }
    }
}
