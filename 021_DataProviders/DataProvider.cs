/*
 * Reads and writes inventory, shed, warehouse-location and receipt rows through PetaPoco for the
 * Quanebex data-provider contract, and returns the results as small nested classes exposed through
 * their interfaces. Each method takes a fresh IDatabase from the injected provider, runs
 * parameterised SQL and disposes the database before returning. Most methods also hold a
 * db.Enlist() scope around the work. Failures are logged through the class-wide logger and
 * rethrown with throw; so callers still get the original exception. Receipt creation calls a
 * stored procedure for a reference number and then does two inserts, and the prefix update first
 * collects matching inventory ids and then updates only those rows.
 */
namespace CYRETIX.Sequoia.DataProviders.Quanebex.PetaPoco
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Reflection;

    using CYRETIX.Common;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProviders.Quanebex.PetaPoco.Domain;

    using global::PetaPoco;

    using Omu.ValueInjecter;

    #endregion

    public class DataProvider : IQuanebexDataProviderPetaPoco
    {
        #region Static Fields

        /// <summary>
        /// One logger for the whole type: GetCurrentMethod() runs here in the static initializer,
        /// whose DeclaringType is DataProvider, so every message is tagged with this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Fields

        /// <summary>
        /// Source of IDatabase instances; each method calls GetDatabase() for its own work and
        /// disposes the result, and this class keeps no database object between calls.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// The provider is stored without a null check, so a null argument only shows up as an
        /// exception on the first method call, where it is logged and rethrown.
        /// </summary>
        public DataProvider(IDatabaseProvider databaseProvider)
        {
            this.m_DatabaseProvider = databaseProvider;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Returns the handling codes stored against one inventory id as plain strings. PetaPoco's
        /// Fetch returns an empty list when nothing matches, so callers get an empty list, not
        /// null.
        /// </summary>
        public IList<string> GetCommunityHandlingCodesLinkedToQuanebexInventory(Guid quanebexInventoryId)
        {
            try
            {
                Logger.Debug(x => x.Message("Request received to Get Community Handling Codesc"
                                            + "Linked to Quanebex Inventory with ID: [{0}]", quanebexInventoryId));

                using (IDatabase db = this.m_DatabaseProvider.GetDatabase())
                {
                    // The Enlist scope is opened inside the database using block, so it is
                    // disposed before the database itself.
                    using (db.Enlist())
                    {
                        // The Quanebex inventory id argument is compared with the ErtsInventoryID
                        // column, so the two are treated as the same key.
                        Sql sql = Sql.Builder
                                     .Select("CommunityHandlingCode")
                                     .From("Ccsuk.QuanebexCommunityHandlingCode")
                                     .Where("ErtsInventoryID = @0", quanebexInventoryId);

                        // Fetch<string> maps the single selected column of each row to one string.
                        IList<string> codes = db.Fetch<string>(sql);

                        return codes;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to fetch "
                                            + "community handling codes from the database")
                                   .Exception(ex));

                throw;
            }
        }

        /// <summary>
        /// Returns every badge whose badge type name is ERTS or QUANEBEX, reshaped as shed data.
        /// Unlike the other reads, this one opens no Enlist scope.
        /// </summary>
        public IList<IQuanebexShedData> GetQuanebexSheds()
        {
            try
            {
                Logger.Debug(x => x.Message("Request received to Get Quanebex Sheds"));

                List<BadgePoco> result;
                using (IDatabase db = this.m_DatabaseProvider.GetDatabase())
                {
                    Sql sql = Sql.Builder.Append("SELECT * ")
                                 .Append("FROM System.Badge ")
                                 .Append("INNER JOIN System.BadgeType on System.Badge.BadgeTypeID = System.BadgeType.BadgeTypeID ")
                                 .Append("WHERE System.BadgeType.BadgeTypeName IN ('ERTS', 'QUANEBEX')");

                    // SELECT * over the join returns columns from both tables; PetaPoco fills
                    // BadgePoco properties whose names match columns and skips the other columns.
                    result = db.Fetch<BadgePoco>(sql);
                }

                var selectedSheds = new List<IQuanebexShedData>();
                // The mapping loop runs only over a non-null list, and an empty result gives an
                // empty shed list.
                if (result != null)
                {
                    Logger.Debug("Mapping Badges to IQuanebexShedData objects to return");
                    
                    foreach (BadgePoco badgePoco in result)
                    {
                        // Badge Role becomes the shed Code, UnLocationId becomes LocationId, and
                        // BadgeId becomes the shed id; no other badge data is carried over.
                        IQuanebexShedData shedData = new QuanebexShedData
                                                     {
                                                         Code = badgePoco.Role,
                                                         LocationId = badgePoco.UnLocationId,
                                                         QuanebexShedId = badgePoco.BadgeId
                                                     };

                        selectedSheds.Add(shedData);
                    }
                }
                return selectedSheds;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to fetch "
                                            + "badges from the database").Exception(ex));

                throw;
            }
        }

        /// <summary>
        /// Returns the inventory with the given id together with its direct children, meaning rows
        /// whose ParentErtsInventoryID equals that id; grandchildren are not followed.
        /// </summary>
        public IList<IQuanebexInventoryData> GetQuanebexInventoryWithRelatedQuanebexInventories(Guid quanebexInventoryId)
        {
            try
            {
                // Guid.Empty returns an empty list straight away and never touches the database.
                if (quanebexInventoryId == Guid.Empty)
                {
                    return new List<IQuanebexInventoryData>();
                }

                using (IDatabase db = this.m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        // The SQL starts with Where, so PetaPoco's auto-select builds the SELECT
                        // and FROM from QuanebexInventoryPoco's mapping. @0 appears twice and both
                        // uses bind the same argument: for id A, one query returns A itself and
                        // every row whose parent is A.
                        List<QuanebexInventoryPoco> quanebexInventory = db.Fetch<QuanebexInventoryPoco>("Where ErtsInventoryID = @0 OR ParentErtsInventoryID = @0", quanebexInventoryId);
                        if (quanebexInventory == null || !quanebexInventory.Any())
                        {
                            return new List<IQuanebexInventoryData>();
                        }

                        var result = new List<IQuanebexInventoryData>();
                        foreach (var inventory in quanebexInventory)
                        {
                            var iQuanebexInventory = new QuanebexInventoryData();
                            // ValueInjecter's default InjectFrom copies properties that have the
                            // same name and type on both the poco and the data object; properties
                            // with no match keep their defaults.
                            iQuanebexInventory.InjectFrom(inventory);
                            result.Add(iQuanebexInventory);
                        }

                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to retrieve records for GetQuanebexInventoryWithRelatedQuanebexInventories ").Exception(ex));

                throw;
            }
        }

        public void UpdateQuanebexInventoryStatus1EventPublished(Guid quanebexInventoryId, bool status1EventPublished)
        {
            // The bool is turned into 1 or 0 before binding; for example, true binds @0 as 1.
            var publishStatus = status1EventPublished ? 1 : 0;
            try
            {
                using (IDatabase db = this.m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        // The affected-row count from Execute is discarded, so an id that matches
                        // no row completes without an error.
                        db.Execute(
                            "UPDATE [Ccsuk].[ErtsInventory] " + 
                            "SET Status1EventPublished = @0 " + 
                            "Where ErtsInventoryID = @1",
                            publishStatus,
                            quanebexInventoryId);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to update etsfinventorystatus1event ").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Records a goods receipt as two rows: an ErtsReceipt header, and an ErtsInventoryReceipt
        /// that links the header to the inventory and the warehouse location. Both ids are made in
        /// code with GuidComb, so the link is known before either insert runs.
        /// </summary>
        public void CreateQuanebexInventoryReceipt(
            Guid badgeId, 
            Guid receivedById, 
            Guid quanebexInventoryId, 
            int numberOfPiecesRecveived, 
            string warehouseLocationReference, 
            Guid warehouseLocationId)
        {
            try
            {
                using (IDatabase db = this.m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        // ReceiveTime and ModifiedOn share this one timestamp so the two rows
                        // agree; it is local time, not UTC.
                        DateTime now = DateTime.Now;

                        // GetNextReferenceNumber runs inside this initializer, so the reference is
                        // fetched before anything is inserted, using its own database object from
                        // the provider. That method has no handler of its own, so if it throws,
                        // the catch below logs the exception and rethrows it.
                        var receipt = new ErtsReceiptPoco
                                          {
                                              BadgeId = badgeId,
                                              IsDeleted = false,
                                              ReceivedBy = receivedById,
                                              ReceiveTime = now,
                                              Reference = string.Format("R{0}", GetNextReferenceNumber("R")),
                                              ErtsReceiptId = GuidComb.NewComb(),
                                              RowVersion = 0
                                          };

                        // The header is inserted first because the inventory receipt below carries
                        // receipt.ErtsReceiptId.
                        db.Insert(receipt);

                        var inventoryReceipt = new ErtsInventoryReceiptPoco
                                                   {
                                                       WarehouseLocationReference =
                                                           warehouseLocationReference,
                                                       PiecesReceived = numberOfPiecesRecveived,
                                                       ErtsReceiptId = receipt.ErtsReceiptId,
                                                       IsDeleted = false,
                                                       ErtsInventoryId = quanebexInventoryId,
                                                       ErtsInventoryReceiptId = GuidComb.NewComb(),
                                                       ErtsWarehouseLocationId = warehouseLocationId,
                                                       ModifiedBy = receivedById,
                                                       ModifiedOn = now,
                                                       RowVersion = 0
                                                   };

                        db.Insert(inventoryReceipt);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when invoking CreateQuanebexInventoryReceipt").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Replaces the air waybill prefix on inventory rows matched by shed code, IATA port,
        /// current prefix and master number. It writes auditInformation into AuditLog, replacing
        /// the old value, and returns the ids of the targeted rows.
        /// </summary>
        public IList<Guid> UpdatePrefixOfLegacyQuanebexConsignments(string shedCode, string shedLocation, string currentAwbPrefix, string currentMasterAwbNumber, string newAwbPrefix, string auditInformation)
        {
            try
            {
                // The matching ids are read first, on a separate database object and outside any
                // Enlist scope, and only then updated.
                List<Guid> etfsInventoryIds = GetEtfsInventoryIds(
                    shedCode, 
                    shedLocation, 
                    currentAwbPrefix,
                    currentMasterAwbNumber);
                // With no matches the update is skipped, because PetaPoco would expand an empty
                // list to IN (). The empty list is still returned to the caller.
                if (etfsInventoryIds.Count > 0)
                {
                    using (IDatabase db = this.m_DatabaseProvider.GetDatabase())
                    {
                        using (db.Enlist())
                        {
                            // Each Append numbers its own parameters from @0, and PetaPoco
                            // renumbers them when it combines the parts. The list argument expands
                            // to one parameter per id; for example, three ids become IN (@2,@3,@4)
                            // after the two SET values.
                            Sql sql = Sql.Builder.Append("UPDATE [Ccsuk].[ErtsInventory] ")
                                         .Append("SET AirWaybillPrefix = @0, AuditLog = @1 ", newAwbPrefix, auditInformation)
                                         .Append("WHERE ErtsInventoryID IN (@0)", etfsInventoryIds);
                            db.Execute(sql);
                        }
                    }
                }

                return etfsInventoryIds;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to update Prefix Of Legacy Quanebex Consignments.").Exception(ex));
                throw;
            }
        }
        
        /// <summary>
        /// Looks up distinct inventory ids by joining each inventory row to its badge and the badge
        /// to its UN location. shedCode is compared with the badge Role and shedLocation with the
        /// IATA port code.
        /// </summary>
        private List<Guid> GetEtfsInventoryIds(
            string shedCode,
            string shedLocation,
            string currentAwbPrefix,
            string currentMasterAwbNumber)
        {
            try
            {
                List<Guid> result;
                using (IDatabase db = this.m_DatabaseProvider.GetDatabase())
                {
                    Sql sql = Sql.Builder
                                 .Append("SELECT distinct EI.ErtsInventoryID ")
                                 .Append("FROM [Ccsuk].[ErtsInventory] EI ")
                                 .Append("INNER JOIN [System].[Badge] bdg on ei.BadgeID = bdg.BadgeID ")
                                 .Append("INNER JOIN [System].UnLocation loc ON bdg.UnLocationID = loc.UnLocationID ")
                                 .Append(
                                     "WHERE EI.AirWaybillPrefix = @0 and EI.AirWaybillMaster = @1 AND bdg.[Role] = @2 AND loc.IataPortCode = @3",
                                     currentAwbPrefix,
                                     currentMasterAwbNumber,
                                     shedCode,
                                     shedLocation);
                    // DISTINCT stops an id from appearing more than once when the joins multiply
                    // rows.
                    result = db.Fetch<Guid>(sql);
                }
                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to execute GetEtfsInventoryIds.").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Asks the GetNextReferenceByType procedure for the next reference of the given type and
        /// returns it without its leading type letter, so the caller can add the letter back.
        /// </summary>
        private string GetNextReferenceNumber(string identifier)
        {
            using (IDatabase db = this.m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    // Output parameter, nine NChar characters wide, that receives the procedure's
                    // result.
                    var param = new SqlParameter("@ReferenceNumberReturnValue", SqlDbType.NChar)
                                    {
                                        Direction = ParameterDirection.Output,
                                        Size = 9
                                    };

                    // PetaPoco passes an IDbDataParameter argument through unchanged, so after
                    // Execute the procedure's output can be read back from param.Value.
                    Sql sql = Sql.Builder.Append(";EXEC [System].[GetNextReferenceByType] @0, @1 OUTPUT", identifier, param);

                    db.Execute(sql);

                    if (param.Value == null)
                    {
                        return string.Empty;
                    }

                    // Example with identifier R: a value R00001234 starts with R, so Substring(1)
                    // drops one character and gives 00001234, which the caller formats back into
                    // R00001234. A value without the leading R is returned whole. A null Value
                    // gives an empty string, and the reference then becomes just R.
                    return param.Value.ToString().StartsWith(identifier)
                               ? param.Value.ToString().Substring(1)
                               : param.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Returns the active warehouse locations for a shed identified by its natural key: badge
        /// is compared with the badge Role and location with the IATA port code.
        /// </summary>
        public IList<IQuanebexWarehouseLocationData> GetQuanebexWarehouseLocationsByNaturalKey(string badge, string location)
        {
            try
            {
                Logger.Debug(x => x.Message("Request received to Get Quanebex WarehouseLocations"));

                // If either key part is null or empty, an empty list is returned without querying.
                if (string.IsNullOrEmpty(badge) || string.IsNullOrEmpty(location))
                {
                    return new List<IQuanebexWarehouseLocationData>();
                }
                using (IDatabase db = this.m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        // The parameter order differs from the method's: @0 binds location and @1
                        // binds badge, with @2 requiring IsActive. Only four columns are selected,
                        // so this query fills no poco properties outside those four.
                        Sql sql =
                            Sql.Builder
                               .Append(
                                   "SELECT [Ccsuk].[ErtsWarehouseLocation].[ErtsWarehouseLocationID], [Ccsuk].[ErtsWarehouseLocation].[BadgeID], [Ccsuk].[ErtsWarehouseLocation].[Location], [Ccsuk].[ErtsWarehouseLocation].[IsActive]")
                               .Append("FROM [Ccsuk].[ErtsWarehouseLocation] ")
                               .Append(
                                   "INNER JOIN [System].[Badge] ON [System].[Badge].BadgeID = [Ccsuk].[ErtsWarehouseLocation].BadgeID ")
                               .Append(
                                   "INNER JOIN [System].[UnLocation] ON [System].[UnLocation].[UnLocationID] = [System].[Badge].[UnLocationID] ")
                               .Append(
                                   "WHERE [System].[UnLocation].[IataPortCode] = @0 AND [System].[Badge].Role = @1 AND [Ccsuk].[ErtsWarehouseLocation].IsActive = @2",
                                   location,
                                   badge,
                                   true);

                        List<QuanebexWarehouseLocationPoco> result = db.Fetch<QuanebexWarehouseLocationPoco>(sql);

                        if (result == null || !result.Any())
                        {
                            return new List<IQuanebexWarehouseLocationData>();
                        }

                        var quanebexWarehouseLocations = new List<IQuanebexWarehouseLocationData>();
                        foreach (QuanebexWarehouseLocationPoco warehouseLocationPoco in result)
                        {
                            IQuanebexWarehouseLocationData quanebexWarehouseLocation = new QuanebexWarehouseLocationData();
                            // The same name-and-type copy as above; data properties the poco
                            // cannot supply, such as the audit fields, stay at their defaults.
                            quanebexWarehouseLocation.InjectFrom(warehouseLocationPoco);
                            quanebexWarehouseLocations.Add(quanebexWarehouseLocation);
                        }

                        return quanebexWarehouseLocations;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to fetch "
                                            + "warehouse locations from the database").Exception(ex));

                throw;
            }
        }

        #endregion

        /// <summary>
        /// Public return type for warehouse-location lookups, filled only through InjectFrom.
        /// </summary>
        public class QuanebexWarehouseLocationData : IQuanebexWarehouseLocationData
        {
            #region Public Properties

            public Guid QuanebexWarehouseLocationId { get; set; }

            public Guid BadgeId { get; set; }

            public string Location { get; set; }

            public string Description { get; set; }

            public bool IsActive { get; set; }

            public DateTime CreatedOn { get; set; }

            public string CreatedBy { get; set; }

            public DateTime ModifiedOn { get; set; }

            public string ModifiedBy { get; set; }

            #endregion
        }

        #region QuanebexInventoryData Class

        /// <summary>
        /// Private carrier, so callers see these results only through IQuanebexInventoryData.
        /// </summary>
        private class QuanebexInventoryData : IQuanebexInventoryData
        {
            #region IQuanebexInventoryData Members

            public Guid QuanebexInventoryId { get; set; }

            public Guid? ParentQuanebexInventoryId { get; set; }

            public DateTime? Status1Set { get; set; }

            public bool Status1EventPublished { get; set; }

            #endregion
        }

        #endregion

        #region QuanebexShedData Class

        /// <summary>
        /// Filled field by field in GetQuanebexSheds rather than by injection, because its property
        /// names differ from the badge poco's Role, UnLocationId and BadgeId.
        /// </summary>
        private class QuanebexShedData : IQuanebexShedData
        {
            #region IQuanebexShedData Members

            public Guid QuanebexShedId { get; set; }

            public string Code { get; set; }

            public Guid LocationId { get; set; }

            #endregion
        }

        #endregion
    }
}
