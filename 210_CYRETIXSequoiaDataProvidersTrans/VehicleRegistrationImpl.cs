/*
 * Reads and writes rows of [Transportation].[VehicleRegistration] through PetaPoco and hands them
 * out as IVehicleRegistrationData. Every public method has the same shape: it asks the injected
 * provider for a fresh database, opens an Enlist scope on it, runs one query or command, and
 * disposes both on exit. Any exception is logged with the method's inputs and then rethrown. Rows
 * are copied to and from VehicleRegistrationData with ValueInjecter's InjectFrom, which matches
 * properties by name and type. Deletion is soft: it clears IsActive, so the row drops out of the
 * active list but can still be fetched by ID or registration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco
{
    internal class VehicleRegistrationImpl
    {
        /// <summary>
        /// One logger shared by all instances, named after this class through reflection on the
        /// declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Supplies a new database for each call; every method disposes it before returning, so the
        /// instance keeps no open database between calls.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        public VehicleRegistrationImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Returns every row with IsActive = 1 as a new list. A normal return is never null: an
        /// empty result gives an empty list.
        /// </summary>
        public IList<IVehicleRegistrationData> GetActiveVehicleRegistrations()
        {
            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        Sql sql = Sql.Builder.Select("*").From("[Transportation].[VehicleRegistration]").Where("IsActive = 1");
                        // Fetch loads all matching rows at once. No ORDER BY is applied, so the
                        // list order is whatever the database returns.
                        List<VehicleRegistrationPoco> vehicleRegistrations = database.Fetch<VehicleRegistrationPoco>(sql);
                        if (vehicleRegistrations == null || !vehicleRegistrations.Any())
                        {
                            return new List<IVehicleRegistrationData>();
                        }

                        IList<IVehicleRegistrationData> vehicleRegistrationDataToReturn = new List<IVehicleRegistrationData>();
                        foreach (VehicleRegistrationPoco vehicleRegistration in vehicleRegistrations)
                        {
                            IVehicleRegistrationData dataToAdd = new VehicleRegistrationData();
                            // InjectFrom copies only properties whose name and type match between
                            // the poco and VehicleRegistrationData; any other properties keep
                            // their defaults.
                            dataToAdd.InjectFrom(vehicleRegistration);
                            vehicleRegistrationDataToReturn.Add(dataToAdd);
                        }

                        return vehicleRegistrationDataToReturn;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to retrieve vehicle registrations list ").Exception(ex));
                // throw; rethrows the same exception with its original stack trace, so logging is
                // the catch block's only effect.
                throw;
            }
        }

        /// <summary>
        /// Looks up by primary key with no IsActive filter, so soft-deleted rows are still
        /// returned. Gives null when no row matches.
        /// </summary>
        public IVehicleRegistrationData GetVehicleRegistration(Guid vehicleRegistrationId)
        {
            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        Sql sql = Sql.Builder.Select("*").From("[Transportation].[VehicleRegistration]").Where("[VehicleRegistrationID] = @0", vehicleRegistrationId);
                        // SingleOrDefault yields null for zero rows and throws for more than one.
                        // A key lookup can match at most one row.
                        VehicleRegistrationPoco vehicleRegistration = database.SingleOrDefault<VehicleRegistrationPoco>(sql);
                        if (vehicleRegistration == null)
                        {
                            return null;
                        }

                        IVehicleRegistrationData vehicleRegistrationDataToReturn = new VehicleRegistrationData();
                        vehicleRegistrationDataToReturn.InjectFrom(vehicleRegistration);

                        return vehicleRegistrationDataToReturn;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("Failed to retrieve vehicle registration with ID [{0}] ", vehicleRegistrationId)).Exception(ex));
                throw;
            }
        }

        public IVehicleRegistrationData GetVehicleRegistrationByRegistrationName(string registration)
        {
            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        Sql sql = Sql.Builder.Select("*").From("[Transportation].[VehicleRegistration]").Where("[Registration] = @0", registration);
                        // If two rows share this registration, SingleOrDefault throws. The catch
                        // then logs the registration and rethrows.
                        VehicleRegistrationPoco vehicleRegistration = database.SingleOrDefault<VehicleRegistrationPoco>(sql);
                        if (vehicleRegistration == null)
                        {
                            return null;
                        }

                        IVehicleRegistrationData vehicleRegistrationDataToReturn = new VehicleRegistrationData();
                        vehicleRegistrationDataToReturn.InjectFrom(vehicleRegistration);

                        return vehicleRegistrationDataToReturn;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("Failed to retrieve vehicle registration with registration [{0}] ", registration)).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Inserts or updates depending on the key, with Guid.Empty meaning new. For example, an
        /// item passed with VehicleRegistrationId = Guid.Empty gets a new id from GuidComb.NewComb,
        /// is inserted, and the returned copy carries that id. An item with a non-empty id is
        /// written with Update instead.
        /// </summary>
        public IVehicleRegistrationData SaveVehicleRegistration(IVehicleRegistrationData vehicleRegistrationToSave)
        {
            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        VehicleRegistrationPoco vehicleRegistration = new VehicleRegistrationPoco();
                        vehicleRegistration.InjectFrom(vehicleRegistrationToSave);

                        if (vehicleRegistration.VehicleRegistrationId == Guid.Empty)
                        {
                            // The id is generated in code and set before Insert, so the inserted
                            // row and the returned copy share it.
                            vehicleRegistration.VehicleRegistrationId = GuidComb.NewComb();
                            database.Insert(vehicleRegistration);
                        }
                        else
                        {
                            database.Update(vehicleRegistration);
                        }

                        // The result is copied from the poco, not from the input, so it reflects
                        // any id assigned above.
                        IVehicleRegistrationData vehicleRegistrationDataToReturn = new VehicleRegistrationData();
                        vehicleRegistrationDataToReturn.InjectFrom(vehicleRegistration);

                        return vehicleRegistrationDataToReturn;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred while trying to save vehicle registration").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Does not remove the row; it sets IsActive to 0 for the given ID. An ID with no matching
        /// row updates nothing and raises no error, and calling it twice leaves the same state.
        /// </summary>
        public void DeleteVehicleRegistration(Guid vehicleRegistrationId)
        {
            try
            {
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        database.Execute("UPDATE [Transportation].[VehicleRegistration] Set IsActive=0 WHERE [VehicleRegistrationID] = @0", vehicleRegistrationId);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("Unexpected error occurred while trying to delete vehicle registration with ID [{0}]", vehicleRegistrationId)).Exception(ex));
                throw;
            }
        }
    }
}
