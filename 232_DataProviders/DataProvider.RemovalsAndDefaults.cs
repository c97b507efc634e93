/*
 * Reads and writes declaration rows through PetaPoco, with most methods opening a database from
 * m_DatabaseProvider and disposing it before they return. Lookups build parameterised Sql.Builder
 * queries, and the removal lookup folds a removal row and its optional responses into one
 * RemovalDeclarationData. The two defaults methods map the incoming data onto a
 * CrmDeclarationDefaultPoco with InjectFrom, then either update the existing row for the account
 * or insert a new one. Several methods run inside db.Enlist(), and some catch, log and rethrow
 * while others let exceptions pass unlogged.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using global::PetaPoco;
    using Omu.ValueInjecter;

    /// <summary>
    /// The data provider.
    /// </summary>
    public partial class DataProvider : IDeclarationDataProviderPetaPoco
    {
        /// <summary>
        /// Query and return a declaration data details for the requested movement declaration
        /// </summary>
        /// <param name="removalDeclarationId"></param>
        /// <returns></returns>
        public IRemovalDeclarationData GetRemovalDeclaration(Guid removalDeclarationId)
        {
            var removalDeclarationIdParameter = removalDeclarationId; //because of expression references

            // The left join keeps a removal that has no response, giving one row whose response
            // columns are empty; the ID is passed as parameter @0 rather than concatenated.
            var sqlQuery = Sql.Builder.Select("[R].*, [RR].*")
                .From("[Declaration].[Removal] [R]")
                .LeftJoin("[Declaration].[RemovalResponse] [RR]").On("[RR].RemovalID = [R].RemovalID")
                .Where("[R].[RemovalID] = @0", removalDeclarationIdParameter);

            try
            {
                using (var db = this.m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    this.m_Logger.Debug(x => x.Message("About to retrieve removal declaration for removal ID [{0}]", removalDeclarationIdParameter));

                    // Stays null when no row matches, so an unknown removal ID returns null rather
                    // than throwing.
                    RemovalDeclarationData removalData = null;

                    // Multi-mapping Fetch splits each joined row into the two pocos and calls the
                    // lambda once per row; the list it returns is discarded, because the result is
                    // built up in the captured removalData.
                    db.Fetch<RemovalDeclarationPoco, RemovalResponsePoco, RemovalDeclarationPoco>(
                        (removalDeclarationPoco, removalResponsePoco) =>
                        {
                            // Only the first row fills the removal fields; later rows for the same
                            // removal, one per extra response, skip this block.
                            if (removalData == null)
                            {
                                removalData = new RemovalDeclarationData();
                                removalData.InjectFrom(removalDeclarationPoco);
                            }

                            // A missing response is checked both as null and as an empty ID. With
                            // several responses, each valid row overwrites these three fields, so
                            // the values come from the last such row PetaPoco returns.
                            if (removalResponsePoco != null && removalResponsePoco.RemovalResponseId != Guid.Empty)
                            {
                                removalData.EntryNumber = removalResponsePoco.EntryNumber;
                                removalData.CustomsStatusText = removalResponsePoco.CustomsStatusText;
                                removalData.DateOfEntry = removalResponsePoco.DateOfEntry;
                            }

                            return removalDeclarationPoco;
                        },
                        sqlQuery);

                    return removalData;
                }
            }
            catch (Exception ex)
            {
                this.m_Logger.Error(_ => _.Message("Error while getting removal declaration data").Exception(ex));

                // A bare throw rethrows the original exception with its stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// Gets the declaration type id.
        /// </summary>
        /// <param name="declarationId">
        /// The declaration id.
        /// </param>
        /// <returns>
        /// </returns>
        public Guid? GetDeclarationTypeId(Guid declarationId)
        {
            try
            {
                using (IDatabase db = this.m_DatabaseProvider.GetDatabase())
                {
                    this.m_Logger.Debug(x => x.Message("About to retrieve declaration type for declaration ID [{0}]", declarationId));

                    var query = Sql.Builder.Select("[Decln].[DeclarationTypeID]")
                        .From("[Declaration].[Declaration] [Decln]")
                        .Where("[Decln].[DeclarationID] = @0", declarationId);

                    // SingleOrDefault returns null when no declaration matches or the column is
                    // null, and throws if more than one row matches; that exception is logged and
                    // rethrown below.
                    return db.SingleOrDefault<Guid?>(query);
                }
            }
            catch (Exception ex)
            {
                this.m_Logger.Error(_ => _.Message("Error while getting declaration type id for declaration ID [{0}] ", declarationId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Has no try/catch, so database errors reach the caller without being logged here.
        /// FirstOrDefault takes the first badge when several SadHeader rows share the declaration
        /// ID and returns null when there are none.
        /// </summary>
        public Guid? GetDeclarationBadgeId(Guid declarationId)
        {
            var query = Sql.Builder.Select("DeclarantBadgeID")
                .From("Declaration.SadHeader")
                .Where("DeclarationID = @0", declarationId);

            this.m_Logger.Debug(x => x.Message("Querying database to get badge for declaration with query: [{0}] for DeclarationId: [{1}]", query.SQL, declarationId));

            using (var db = this.m_DatabaseProvider.GetDatabase())
            {
                return db.FirstOrDefault<Guid?>(query);
            }
        }

        public IGbSadAcceptanceResponseData GetLastResponse(Guid declarationId)
        {
            // A new GetLastResponseImpl is built on each call and shares this provider's database
            // provider; the query itself runs there.
            var impl = new GetLastResponseImpl(this.m_DatabaseProvider);
            return impl.GetLastResponse(declarationId);
        }

        public IList<string> GetDeclarationUcrPartNumbersAssociatedToDeclaration(string declarationUcr)
        {
            // Returns one part number per SadHeader row with this UCR, in whatever order the
            // database gives, or an empty list when none match.
            var query = Sql.Builder.Select("[DeclartionUcrPartNumber]")
                .From("[Declaration].[SadHeader]")
                .Where("[DeclarationUcr] = @0", declarationUcr);

            this.m_Logger.Debug(x => x.Message("About to query database with SQL: [{0}] for DUCR: [{1}]", query.SQL, declarationUcr));

            using (var db = this.m_DatabaseProvider.GetDatabase())
            {
                return db.Fetch<string>(query);
            }
        }

        public void UpdateDeclarationDefaults(ICrmDeclarationDefaultDetailsData crmDefaultDataToUpdate)
        {
            using (var database = this.m_DatabaseProvider.GetDatabase())
            {
                this.m_Logger.Debug(string.Format("Request made to update CrmDeclarationDefault matching on Account ID: [{0}]", crmDefaultDataToUpdate.AccountId));

                var query = Sql.Builder
                    .Select("*")
                    .From("[Declaration].[CrmDeclarationDefault]")
                    .Where("[AccountID] = @0", crmDefaultDataToUpdate.AccountId);

                // The existing row is read only for its key and row version.
                var declarationDefaults =
                    database
                    .FirstOrDefault<CrmDeclarationDefaultPoco>(query);

                // Nothing is created when no defaults row exists for the account; the call simply
                // returns, and CreateDeclarationDefaults is the method that inserts.
                if (declarationDefaults == null)
                {
                    return;
                }

                // InjectFrom copies same-named properties from the input onto a fresh poco, so
                // properties with no match keep the poco's defaults before Update writes it.
                var poco = new CrmDeclarationDefaultPoco();
                poco.InjectFrom(crmDefaultDataToUpdate);
                // The key and row version come from the stored row, not the input. For example, a
                // stored RowVersion of 4 is written back as 5.
                poco.CrmDeclarationDefaultId = declarationDefaults.CrmDeclarationDefaultId;
                poco.RowVersion = declarationDefaults.RowVersion + 1;

                this.m_Logger.Debug("About to invoke database to update declaration defaults");

                database.Update(poco);

                this.m_Logger.Debug("Successfully updated declaration defaults");
            }
        }

        /// <summary>
        /// The get un-arrived road declaration data.
        /// </summary>
        /// <param name="entityId">
        /// The entity id.
        /// </param>
        /// <param name="queryType">
        /// The query type, can either be Trip, or Subbie.
        /// </param>
        /// <returns>
        /// The <see cref="IList"/>.
        /// </returns>
        public IList<IUnarrivedRoadDeclarationData> GetUnArrivedRoadDeclarationData(Guid entityId, string queryType)
        {
            this.m_Logger.Debug(x => x.Message("Request made to retrieve un-arrived road import declarations data matching Sequoia entity {0} :[{1}].", queryType, entityId));

            var fluentSqlResults = new List<IUnarrivedRoadDeclarationData>();

            using (IDatabase db = this.m_DatabaseProvider.GetDatabase())
            {
                // The query type becomes a column name, so it is wrapped in brackets with any
                // closing bracket doubled to keep it a single identifier. For example, "Trip"
                // gives "[Trip]", "a]b" gives "[a]]b]", and null gives "[]".
                var quotedColumn = "[" + (queryType ?? string.Empty).Replace("]", "]]") + "]";

                // Only a WHERE clause is given, so PetaPoco fills in the SELECT from the poco's
                // table mapping; the entity ID stays a parameter.
                foreach (UnArrivedRoadDeclarationsPoco poco in db.Fetch<UnArrivedRoadDeclarationsPoco>(string.Format("WHERE {0} = @0", quotedColumn), entityId))
                {
                    // Only the declaration, transport country and transport IDs are carried over
                    // to the returned data.
                    IUnarrivedRoadDeclarationData data = new UnarrivedRoadDeclarationData
                                                           {
                                                               DeclarationId = poco.DeclarationId,
                                                               TransportCountryId = poco.TransportCountryId,
                                                               TransportId = poco.TransportId
                                                           };

                    fluentSqlResults.Add(data);
                }

                this.m_Logger.Debug(x => x.Message("Retrieved {0} un-arrived GBDeclaration(s).", fluentSqlResults.Count));

                return fluentSqlResults;
            }
        }

        public void CreateDeclarationDefaults(ICrmDeclarationDefaultDetailsData crmDeclarationDefaultDetailsData)
        {
            try
            {
                this.m_Logger.Debug("Request made to create a CRM declaration default record");

                // Unlike UpdateDeclarationDefaults, this method inserts without first checking for
                // an existing row for the account.
                using (var database = this.m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    this.m_Logger.Debug(string.Format("Request made to update CrmDeclarationDefault matching on Account ID: [{0}]", crmDeclarationDefaultDetailsData.AccountId));

                    var poco = new CrmDeclarationDefaultPoco();
                    poco.InjectFrom(crmDeclarationDefaultDetailsData);
                    // The key is generated here with a GUID comb instead of being taken from the
                    // input, so each call inserts a row under a new ID.
                    poco.CrmDeclarationDefaultId = CYRETIX.Common.GuidComb.NewComb();

                    this.m_Logger.Debug("About to invoke database to create declaration defaults");

                    database.Insert(poco);

                    this.m_Logger.Debug("Successfully updated create defaults");
                }
            }
            catch (Exception exception)
            {
                // The account ID is logged so a failed insert can be traced, and the exception is
                // then rethrown to the caller.
                this.m_Logger.Error(x => x.Message("Unexpected error occurred when attempting create a CRM declaration default data record for account ID [{0}]", crmDeclarationDefaultDetailsData.AccountId).Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Query database to get the count of declaration item presents in linked declaration to the given shipments. We exclude DEL items.
        /// <para/>
        /// <remarks>Query table joints logic will need to be revisited if there are additional changes to how the declaration shipments is linked to sequoia shipment files and page flow.</remarks>
        /// </summary>
        /// <param name="shipmentIdentifiers">
        /// Collection of sequoia shipment identifiers use to get count of declaration items.
        /// </param>
        /// <returns>
        /// A count of declaration items linked to the given shipment files that have not been flagged for deletion as a chained declaration scenario.
        /// </returns>
        public int GetDeclarationItemCountAssociatedToShipments(List<Guid> shipmentIdentifiers)
        {
            // The joins walk from shipment through job, job task status and its declaration link
            // to the declaration, SAD header and items. Links, task statuses and declarations
            // flagged IsDeleted are skipped, and items whose commodity code contains DEL are
            // excluded while null codes are counted.
            var query = new Sql()
                .Select("COUNT(*)")
                .From("Shipment.Shipment [SHIP]")
                .InnerJoin("Job.JobHeader [JOB]").On("JOB.ShipmentID = SHIP.ShipmentID")
                .InnerJoin("Job.JobTaskStatus [JTS]").On("jts.JobHeaderID = JOB.JobHeaderID AND JTS.IsDeleted = 0")
                .InnerJoin("Job.JobTaskStatusDeclaration [JTSD]").On("JTSD.JobTaskStatusID = JTS.JobTaskStatusID AND JTSD.IsDeleted = 0")
                .InnerJoin(" Declaration.Declaration [DEC]").On("[DEC].DeclarationID= JTSD.DeclarationID AND [DEC].IsDeleted = 0")
                .InnerJoin("Declaration.SadHeader SAD").On("SAD.DeclarationID = [DEC].DeclarationID")
                .InnerJoin("Declaration.Item ITE").On("ITE.SadHeaderID = SAD.SadHeaderID")
                .Where("(ITE.TaricCommodityCode IS NULL OR ITE.TaricCommodityCode NOT LIKE '%DEL%') AND SHIP.ShipmentID IN (@0)", shipmentIdentifiers);

            using (var db = m_DatabaseProvider.GetDatabase())
            using (db.Enlist())
            {
                // ExecuteScalar reads the single COUNT(*) value as an int; an item reached through
                // more than one job or task link is counted once per path.
                return db.ExecuteScalar<int>(query);
            }
        }
    }
}
