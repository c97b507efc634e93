/*
 * Reads the freight status updates for one parent entity from the database and returns them as
 * interface objects. Each call opens its own database from the provider and enlists it. It then
 * fetches the matching rows and copies each row into a new FreightStatusUpdateData. Any failure is
 * logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain;
using Omu.ValueInjecter;


namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco
{
    internal class FreightStatusUpdatesImplementation
    {
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// One logger is shared by all instances and named after this class through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public FreightStatusUpdatesImplementation(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        internal IList<IFreightStatusUpdateData> GetFreightStatusUpdates(Guid parentEntityId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        var freightStatusUpdatePocas = database.Fetch<FreightStatusUpdatePoco>("WHERE [ParentEntityID] = @0", parentEntityId);

                        // When there are no rows the method returns null rather than an empty
                        // list, so callers must check for null.
                        if (freightStatusUpdatePocas == null || freightStatusUpdatePocas.Any() == false) return null;

                        var freightStatusUpdates = new List<IFreightStatusUpdateData>();

                        foreach (var poco in freightStatusUpdatePocas)
                        {
                            var implementation = new FreightStatusUpdateData();
                            // Copies each property whose name and type match from the row into the
                            // new object.
                            implementation.InjectFrom(poco);
                            freightStatusUpdates.Add(implementation);
                        }

                        return freightStatusUpdates;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to retrieve Freight Status Updates ").Exception(ex));
                // Rethrowing with a bare throw keeps the original stack trace after logging.
                throw;
            }
        }
    }
}
