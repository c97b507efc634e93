/*
 * Assembles the archive metadata for one NCTS movement by reading several tables through PetaPoco.
 * GetArchivableNctsMovement drives the flow: it loads the movement summary with consignor and
 * consignee account details and stops with null when no undeleted movement matches. It then
 * gathers linked shipment and agent inventory ids, collects the ids of undeleted declarations on
 * the movement, and fetches document metadata keyed by the movement id or any of those declaration
 * ids. Each query opens and disposes its own database from the shared provider, connection string
 * and provider name, so the reads run on separate connections with no transaction around them.
 * Every query failure is logged and rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Archiving.DataProvider.Contracts.Model;
using CYRETIX.Archiving.SequoiaDataProvider.Models;
using CYRETIX.Archiving.SequoiaDataProvider.Pocos;
using CYRETIX.Archiving.SequoiaDataProvider.Pocos.Historic;
using CYRETIX.Archiving.ServiceModel.Types;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.ArchivableNctsMovementImplementation
{
    /// <summary>
    /// get archivale ncts movement meta data for an exact move
    /// </summary>
    internal class GetArchivableNctsMovementImpl
    {
        /// <summary>
        /// One logger shared by all instances; the declaring type of the running static initializer
        /// is this class, so log entries are tagged with it.
        /// </summary>
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Source of a new database object for each query; the instance keeps no open connection
        /// between calls.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly string m_ConnectionString;

        /// <summary>
        /// Passed with the connection string to every GetDatabase call, and the two together choose
        /// the target database.
        /// </summary>
        readonly string m_ProviderName;

        /// <summary>
        /// Database IDatabaseProvider
        /// </summary>
        /// <param name="databaseProvider">The <see cref="IDatabaseProvider"/>.</param>
        /// <param name="connectionString">The <see cref="string"/>.</param>
        /// <param name="providerName">The <see cref="string"/>.</param>
        public GetArchivableNctsMovementImpl(IDatabaseProvider databaseProvider, string connectionString, string providerName)
        {
            // No argument is checked here; a null provider only surfaces as an exception when the
            // first query calls GetDatabase.
            m_DatabaseProvider = databaseProvider;
            m_ConnectionString = connectionString;
            m_ProviderName = providerName;
        }

        /// <summary>
        /// Get <see cref="INctsMovementArchiveData"/> for ncts move exact 
        /// </summary>
        /// <param name="nctsMovementId">NCTS MOvement ID<see cref="Guid"/></param>
        /// <returns>The <see cref="INctsMovementArchiveData"/>.</returns>
        public INctsMovementArchiveData GetArchivableNctsMovement(Guid nctsMovementId)
        {
            // Created before the lookup, so when no movement is found this object is simply
            // discarded.
            INctsMovementArchiveData data = new NctsMovementArchiveData();

            // get ncts move deatils 
            var nctsMovement = GetNctsMovementSummary(nctsMovementId);

            // The summary query also filters on IsDeleted = false, so a deleted movement and a
            // missing one both end here. The caller gets null rather than a partial object, and no
            // further queries run.
            if (nctsMovement == null)
            {
                return null;
            }

            data.NctsMovementId = nctsMovement.NctsMovementId;
            data.Lrn = nctsMovement.LocalReference;
            data.Mrn = nctsMovement.MovementReference;
            // The account fields come from left joins and may be null when the movement has no
            // consignor or consignee; the formatter then yields only the name, or an empty string.
            data.Consignor = FormatAccountNameAndShortCode(nctsMovement.ConsignorShortCode, nctsMovement.ConsignorName);
            data.Consignee = FormatAccountNameAndShortCode(nctsMovement.ConsigneeShortCode, nctsMovement.ConsigneeName);
            data.CreatedOn = nctsMovement.CreatedOn;

            // get asociated shipments and agent inventroy ids 
            GetAssociatedIds(nctsMovementId, data.AssociatedShipmentIds, data.AssociatedAgentInventoryIds);

            // Collects every key that documents may be attached under: the movement id first, then
            // each undeleted declaration id. The list is never empty, so the IN clause in
            // GetAssociatedDocuments always has at least one value. Only these ids are document
            // keys; the shipment and agent inventory ids stay on the result as id lists.
            IList<Guid>  keys = new List<Guid>();
            keys.Add(nctsMovementId);
            foreach (var id in GetDeclarationIdsAssociatedToNctsMovement(nctsMovementId))
            {
                keys.Add(id);    // ids to fetch associate documents 
            }

            // Receives null, not an empty list, when no document matches any key; for a movement
            // with two declarations the query checks three keys.
            data.Documents = GetAssociatedDocuments(keys);

            return data;
        }

        /// <summary>
        /// fetch all the IDs for <see cref="CYRETIX.Archiving.SequoiaDataProvider.Models.Shipment"/> and <see cref="CYRETIX.Archiving.SequoiaDataProvider.Models.AgentInventory"/> linked to a given <see cref="Guid"/> for ncts move exact 
        /// </summary>
        /// <param name="nctsMovementId">NCTS MOvement ID<see cref="Guid"/></param>
        /// <param name="shipmentIds">Associated Shipment IDs <see cref="IList{Guid}"/></param>
        /// <param name="agentInventoryIds">Associated Agent Inventory IDs <see cref="IList{Guid}"/></param>
        private void GetAssociatedIds(Guid nctsMovementId, IList<Guid> shipmentIds, IList<Guid> agentInventoryIds)
        {
            // The two lists are filled in place, so callers must pass existing lists; here they
            // are the ones on the new NctsMovementArchiveData.
            foreach (var item in GetIdsAssociatedToNctsMovement(nctsMovementId))
            {
                // A consignment row may carry only one of the two ids; a null id is skipped rather
                // than added as Guid.Empty. Duplicates are kept, so a shipment that appears on two
                // rows is added twice.
                if (item.ShipmentId.HasValue == true)
                {
                    shipmentIds.Add(item.ShipmentId.Value);
                }
                if (item.AgentInventoryId.HasValue == true)
                {
                    agentInventoryIds.Add(item.AgentInventoryId.Value);
                }
            }
        }

        /// <summary>
        /// for a given <see cref="Guid"/> containing <see cref="CYRETIX.Archiving.SequoiaDataProvider.Models.NctsMovement"/> and <see cref="CYRETIX.Archiving.SequoiaDataProvider.Models.Declaration"/>
        /// fetch all the associated document meta data
        /// </summary>
        /// <param name="keys">The <see cref="IList{Guid}"/>.</param>
        /// <returns></returns>
        private IList<DocumentMetaData> GetAssociatedDocuments(IList<Guid> keys)
        {
            Logger.Debug($"About to fetch all documents associated to NctsMovement");

            // No Select is given, so PetaPoco's auto-select builds the column list from the
            // DocumentSummaryPoco mapping. PetaPoco expands the list argument into one parameter
            // per key, so three keys become in (@0,@1,@2).
            var query = Sql.Builder
                .From(DataSchema.SystemSchema.Document)
                .Where($"[{DataSchema.TableDocument.Key}] in (@0)", keys);

            try
            {
                // Disposing the database at the end of the block closes its connection, including
                // on the return from inside it.
                using (var db = m_DatabaseProvider.GetDatabase(m_ConnectionString, m_ProviderName))
                {
                    IList<DocumentSummaryPoco> data = db.Fetch<DocumentSummaryPoco>(query);

                    // An empty result becomes null. Otherwise each row is copied into a
                    // DocumentMetaData carrying only the id, name and relative file name.
                    return (data != null && data.Any() == true)
                        ? data.Select(x =>
                            new DocumentMetaData
                            {
                                DocumentId = x.DocumentId,
                                Name = x.Name, 
                                RelativeFileName = x.RelativeFileName

                            }).ToList()
                        : null;

                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred getting System Documents").Exception(ex));
                // A bare throw keeps the original stack trace, so callers see where the query
                // failed; every query in this class uses the same log-and-rethrow pattern.
                throw;
            }
        }

        /// <summary>
        /// the IDs for <see cref="CYRETIX.Archiving.SequoiaDataProvider.Models.Shipment"/> and <see cref="CYRETIX.Archiving.SequoiaDataProvider.Models.AgentInventory"/> linked to an ncts movement
        /// </summary>
        [TableName(DataSchema.TableNctsShipmentConsignment.Schema.TableName)]
        [PrimaryKey(DataSchema.TableNctsShipmentConsignment.NctsMovementId, autoIncrement = false)]
        public class NctsShipmentConsignmentSummaryPoco
        {
            /// <summary>
            /// Gets or sets the shipment id.
            /// </summary>
            /// <value>
            /// The shipment id.
            /// </value>
            [Column(DataSchema.TableNctsShipmentConsignment.ShipmentId)]
            public Guid? ShipmentId { get; set; }

            /// <summary>
            /// Gets or sets the agent inventory id.
            /// </summary>
            /// <value>
            /// The agent inventory id.
            /// </value>
            [Column(DataSchema.TableNctsShipmentConsignment.AgentInventoryId)]
            public Guid? AgentInventoryId { get; set; }
        }

        /// <summary>
        /// Reads the link rows between the movement and its shipment consignments. Each row holds
        /// an optional shipment id and an optional agent inventory id.
        /// </summary>
        private List<NctsShipmentConsignmentSummaryPoco> GetIdsAssociatedToNctsMovement(Guid nctsMovementId)
        {
            Logger.Debug($"About to fetch all IDs for Shipment and AgentInventory associated to NctsMovement ID {nctsMovementId}");

            // As with documents, PetaPoco's auto-select fills in the columns mapped on
            // NctsShipmentConsignmentSummaryPoco, and rows are matched on the movement id alone.
            var query = Sql.Builder
                .From(DataSchema.NctsSchema.NctsShipmentConsignment)
                .Where($"[{DataSchema.TableNctsShipmentConsignment.NctsMovementId}] = @0", nctsMovementId);

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase(m_ConnectionString, m_ProviderName))
                {
                    // Raises the command timeout to 300 seconds for this query only; the summary
                    // and document queries keep the provider's default.
                    db.CommandTimeout = 300;
                    // Fetch returns an empty list when no rows match, and GetAssociatedIds then
                    // adds nothing.
                    return db.Fetch<NctsShipmentConsignmentSummaryPoco>(query);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred getting NCTS Shipment Consignment records")
                    .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// for a given NCTsMovement ID, fetch all the <see cref="CYRETIX.Archiving.SequoiaDataProvider.Models.Declaration"/> ids linked to it.
        /// </summary>
        /// <param name="nctsMovementId">The <see cref="Guid"/> ID to search for, in the ids associated table.</param>
        /// <returns></returns>
        private List<Guid> GetDeclarationIdsAssociatedToNctsMovement(Guid nctsMovementId)
        {
            Logger.Debug($"About to fetch NctsMovement associated to NctsMovement ID {nctsMovementId}");

            // Selects the single id column, which Fetch<Guid> maps straight to Guid values.
            // Declarations flagged as deleted are left out by passing false as @1.
            var query = Sql.Builder
                .Select($"[ND].[{DataSchema.TableNctsDeclaration.NctsDeclarationId}]")
                .From($"{DataSchema.NctsSchema.NctsDeclaration} [ND]")
                .Where($"[ND].[{DataSchema.TableNctsDeclaration.NctsMovementId}] = @0" +
                  $" AND [ND].[{DataSchema.TableNctsDeclaration.IsDeleted}] = @1", nctsMovementId, false);
               

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase(m_ConnectionString, m_ProviderName))
                {
                    db.CommandTimeout = 300;
                    // Empty when the movement has no undeleted declarations, which leaves the
                    // movement id as the only document key.
                    return db.Fetch<Guid>(query);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message($"Unexpected exception occurred getting Declaration IDs linked to NCTS Movement")
                                  .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// summary details of an ncts movement with its consignor and consignee accounts
        /// </summary>
        [TableName(DataSchema.TableNctsMovement.Schema.TableName)]
        [PrimaryKey(DataSchema.TableNctsMovement.NctsMovementId, autoIncrement = false)]
        internal class NctsMovementSummaryPoco
        {
            /// <summary>
            /// The first three properties map straight to movement table columns. The rest bind by
            /// the aliases given in the summary query's select, so renaming an alias there means
            /// renaming the column here too.
            /// </summary>
            [Column(DataSchema.TableNctsMovement.NctsMovementId)]
            public Guid NctsMovementId { get; set; }

            [Column(DataSchema.TableNctsMovement.LocalReference)]
            public string LocalReference { get; set; }

            [Column(DataSchema.TableNctsMovement.MovementReference)]
            public string MovementReference { get; set; }

            /// <summary>
            /// Null when the left join finds no consignor account; the same holds for the name and
            /// for the consignee pair.
            /// </summary>
            [Column("ConsignorShortCode")]
            public string ConsignorShortCode { get; set; }

            [Column("ConsignorName")]
            public string ConsignorName { get; set; }

            [Column("ConsigneeShortCode")]
            public string ConsigneeShortCode { get; set; }

            [Column("ConsigneeName")]
            public string ConsigneeName { get; set; }

            /// <summary>
            /// Bound by the CreatedOn alias in the summary query and copied unchanged into the
            /// archive data.
            /// </summary>
            [Column("CreatedOn")]
            public DateTime CreatedOn { get; set; }
        }

        /// <summary>
        /// Get ncts move details 
        /// </summary>
        /// <param name="nctsMovementId">The <see cref="Guid"/> ID of the NCTS movement record to get the details of.</param>
        /// <returns>The <see cref="NctsMovementSummaryPoco"/>.</returns>
        private NctsMovementSummaryPoco GetNctsMovementSummary(Guid nctsMovementId)
        {
            Logger.Debug($"About to fetch NctsMovement associated to NctsMovement ID {nctsMovementId}");

            // Joins the account table twice under two aliases, once through ConsignorId and once
            // through ConsigneeId. Left joins keep the movement row when either account is absent,
            // leaving that side's short code and name null. The movement id and IsDeleted = false
            // are passed as @0 and @1.
            var query = Sql.Builder
                .Select($"[{DataSchema.TableNctsMovement.NM}].[{DataSchema.TableNctsMovement.NctsMovementId}], " +
                    $"[{DataSchema.TableNctsMovement.NM}].[{DataSchema.TableNctsMovement.LocalReference}], " +
                    $"[{DataSchema.TableNctsMovement.NM}].[{DataSchema.TableNctsMovement.MovementReference}], " +
                    $"[{DataSchema.TableAccount.CONSIGNORACC}].[{DataSchema.TableAccount.ShortCode}] as [ConsignorShortCode]," +
                    $"[{DataSchema.TableAccount.CONSIGNORACC}].[{DataSchema.TableAccount.Name}] as [ConsignorName]," +
                    $"[{DataSchema.TableAccount.CONSIGNEEACC}].[{DataSchema.TableAccount.ShortCode}] as [ConsigneeShortCode]," +
                    $"[{DataSchema.TableAccount.CONSIGNEEACC}].[{DataSchema.TableAccount.Name}] as [ConsigneeName], " +
                    $"[{DataSchema.TableNctsMovement.NM}].[{DataSchema.TableNctsMovement.CreatedOn}] as [CreatedOn]")
                .From($"{DataSchema.NctsSchema.NctsMovement} [{DataSchema.TableNctsMovement.NM}]")
                .LeftJoin($"{DataSchema.CustomerRelationshipManagementSchema.Account} [{DataSchema.TableAccount.CONSIGNORACC}]").On($"[{DataSchema.TableAccount.CONSIGNORACC}].[{DataSchema.TableAccount.AccountId}] = [{DataSchema.TableNctsMovement.NM}].[{DataSchema.TableNctsMovement.ConsignorId}]")
                .LeftJoin($"{DataSchema.CustomerRelationshipManagementSchema.Account} [{DataSchema.TableAccount.CONSIGNEEACC}]").On($"[{DataSchema.TableAccount.CONSIGNEEACC}].[{DataSchema.TableAccount.AccountId}] = [{DataSchema.TableNctsMovement.NM}].[{DataSchema.TableNctsMovement.ConsigneeId}]")
                .Where($"[{DataSchema.TableNctsMovement.NM}].[{DataSchema.TableNctsMovement.NctsMovementId}] = @0" +
                  $" AND [{DataSchema.TableNctsMovement.NM}].[{DataSchema.TableNctsMovement.IsDeleted}] = @1", nctsMovementId, false);



            try
            {
                using (var db = m_DatabaseProvider.GetDatabase(m_ConnectionString, m_ProviderName))
                {
                    // SingleOrDefault returns null when no undeleted row matches. The filter is on
                    // the movement table's primary key, so at most one row comes back.
                    return db.SingleOrDefault<NctsMovementSummaryPoco>(query);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected exception occurred getting NCTS Movement summary data")
                                  .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Builds the display text for an account: the short code in brackets, a space, then the
        /// name. For example, ABC and Acme Ltd give [ABC] Acme Ltd. A null or empty short code
        /// gives just the name. A null name with short code ABC gives [ABC] followed by a space,
        /// and both null give an empty string.
        /// </summary>
        private string FormatAccountNameAndShortCode(string shortCode, string name)
        {
            return $"{(!string.IsNullOrEmpty(shortCode) ? $"[{shortCode}] " : string.Empty)}{name}";
        }
    }
}
