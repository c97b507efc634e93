/*
 * Reads and saves the enterprise shipment configuration, treating
 * [Shipment].[EnterpriseConfiguration] as a single-row table through PetaPoco. Values are copied
 * between the poco and IShipmentConfigurationData by ValueInjecter's InjectFrom, which matches
 * properties by name. Reading returns null when the table has no row. Saving updates the existing
 * row if there is one, otherwise it inserts a new row. Both paths use SingleOrDefault, so more
 * than one row in the table makes them throw.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Configuration.DataProviders;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;
using CYRETIX.Sequoia.Configuration.Shipment.DataProvider.PetaPoco.Models;
using PetaPoco;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Configuration.Shipment.DataProvider.PetaPoco
{
    public class DataProvider : IShipmentConfigurationDataProvider
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDatabaseProvider m_DatabaseProvider;

        public DataProvider(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        #region Implementation of IShipmentConfigurationDataProvider

        public IShipmentConfigurationData GetEnterpriseConfiguration()
        {
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("Getting Shipment Enterprise Configuration"));
                var sql = Sql.Builder
                    .Select("*")
                    .From("[Shipment].[EnterpriseConfiguration]");

                // SingleOrDefault gives null for an empty table and throws if there are several
                // rows.
                var enterpriseConfiguration =
                    db.SingleOrDefault<ShipmentEnterpriseConfigurationPoco>(sql);

                if (enterpriseConfiguration == null)
                {
                    Logger.Debug(x => x.Message("Shipment Enterprise Configuration was not found. Returning NULL"));
                    return null;
                }

                Logger.Debug(x => x.Message("Shipment Enterprise Configuration was found. Returning mapped IShipmentConfigurationData"));

                // The result is copied into the private data class, so callers never receive the
                // poco itself.
                var returnValue = new EnterpriseConfigurationData();
                returnValue.InjectFrom(enterpriseConfiguration);

                return returnValue;
            }
        }

        public void SaveEnterpriseConfiguration(IShipmentConfigurationData shipmentConfigurationData)
        {
            using (var db = m_DatabaseProvider.GetDatabase())
            using (db.Enlist())
            {
                var sql = Sql.Builder
                    .Select("*")
                    .From("[Shipment].[EnterpriseConfiguration]");

                // The same whole-table query as the read decides whether this save is an update or
                // an insert.
                var doesExist = db.SingleOrDefault<ShipmentEnterpriseConfigurationPoco>(sql);
                
                if (doesExist != null)
                {
                    // InjectFrom overwrites every matching property, including
                    // EnterpriseConfigurationId. The stored id is kept here and restored
                    // afterwards, so the incoming id, even Guid.Empty, never replaces the stored
                    // row's key.
                    var existingId = doesExist.EnterpriseConfigurationId;
                    doesExist.InjectFrom(shipmentConfigurationData);
                    doesExist.EnterpriseConfigurationId = existingId;
                    Logger.Debug(x => x.Message("Updating ShipmentConfigurationData with ID [{0}]", shipmentConfigurationData.EnterpriseConfigurationId));
                    db.Update(doesExist);
                }
                else
                {
                    var poco = new ShipmentEnterpriseConfigurationPoco();
                    poco.InjectFrom(shipmentConfigurationData);

                    // An empty incoming id gets a new comb GUID. Any other id supplied by the
                    // caller becomes the new row's key.
                    if (poco.EnterpriseConfigurationId == Guid.Empty)
                    {
                        poco.EnterpriseConfigurationId = GuidComb.NewComb();
                    }

                    Logger.Debug(x => x.Message("Inserting ShipmentConfiguration with ID [{0}]", shipmentConfigurationData.EnterpriseConfigurationId));
                    db.Insert(poco);
                }
            }
        }

        #endregion

        #region Private Classes

        /// <summary>
        /// A plain property holder implementing IShipmentConfigurationData, used as the return type
        /// of GetEnterpriseConfiguration.
        /// </summary>
        private class EnterpriseConfigurationData : IShipmentConfigurationData
        {
            public Guid EnterpriseConfigurationId
            {
                get;
                set;
            }

            public bool DefaultJobReferenceAsHouseReference
            {
                get;
                set;
            }

            public int? LengthOfJobReference
            {
                get;
                set;
            }

            public string PaddingCharacter
            {
                get;
                set;
            }
        }

        #endregion
    }
}
