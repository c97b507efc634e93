/*
 * Holds the state shared by every part of the declaration DataProvider, and its public read,
 * lookup and CFSP operations. The constructor stores the domain entity factory and database
 * provider that all parts use, and each public method here opens its own database from
 * m_DatabaseProvider and disposes it before returning. The two details methods create the result
 * entity first, then read one root row inside an enlistment scope and pass both to a Map method
 * that fills the entity in place. The CFSP methods build a new CfspDataProviderImpl per call and
 * forward to it. The type and CPC lookups fall back to the OfflineImport table when the
 * declaration's own rows give no answer.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models;

    using Omu.ValueInjecter;

    using global::PetaPoco;

    /// <summary>
    /// Data provider implementation for the declaration domain.
    /// </summary>
    public partial class DataProvider : IDeclarationDataProviderPetaPoco
    {
        /// <summary>
        /// The m_ domain entities provider.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The m_ database provider.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        /// <summary>
        /// The m_ logger.
        /// </summary>
        private readonly ILoggingService m_Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Initializes a new instance of the <see cref="DataProvider"/> class.
        /// </summary>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        /// <param name="databaseProvider">
        /// The database provider.
        /// </param>
        public DataProvider(IDomainEntitiesProvider domainEntitiesProvider, IDatabaseProvider databaseProvider)
        {
            // The arguments are stored as given, with no null checks, and every part of the class
            // relies on these two fields.
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Retrieves declaration details by the Declaration Id provided.
        /// </summary>
        /// <param name="declarationId">
        /// The declaration Id.
        /// </param>
        /// <returns>
        /// The <see cref="IDeclarationHeader" />.
        /// </returns>
        public IDeclarationHeader GetDeclarationDetails(Guid declarationId)
        {
            m_Logger.Debug(x => x.Message("Getting Declaration information for Declaration ID [{0}]", declarationId));

            try
            {
                // The entity is created before the database is opened, and this same object is
                // returned after MapDeclaration has filled it in place.
                var dec = m_DomainEntitiesProvider.CreateSequoiaEntity<IDeclarationHeader>();

                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    // The enlistment scope wraps both the root read and every query MapDeclaration
                    // runs on db, so they all share it.
                    using (db.Enlist())
                    {
                        // Deleted declarations are excluded; when no row matches, decPoco is null
                        // and is passed to MapDeclaration as it is.
                        var decPoco =
                            db.SingleOrDefault<DeclarationPoco>(
                                "WHERE DeclarationID = @0 AND IsDeleted = @1", declarationId, false);

                        MapDeclaration(db, decPoco, dec);
                    }
                }

                return dec;
            }
            catch (Exception ex)
            {
                // Any failure is logged with the declaration id and then rethrown with a bare
                // throw, so the original stack trace reaches the caller.
                m_Logger.Error(
                    x =>
                    x.Message(
                        "Unexpected error occurred when attempting retrieve Declaration data for Declaration ID [{0}]",
                        declarationId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Retrieves declaration item details by the detail item Id provided.
        /// </summary>
        /// <param name="itemId">
        /// The item id.
        /// </param>
        /// <param name="retrieveSubordinateRecords">
        /// The retrieve subordinate records.
        /// </param>
        /// <returns>
        /// The <see cref="IDeclarationItem" />.
        /// </returns>
        public IDeclarationItem GetDeclarationItemDetails(Guid itemId, bool retrieveSubordinateRecords)
        {
            m_Logger.Debug(x => x.Message("Getting Declaration Item information for Declaration Item ID [{0}]", itemId));

            try
            {
                var item = m_DomainEntitiesProvider.CreateSequoiaEntity<IDeclarationItem>();

                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    using (db.Enlist())
                    {
                        // Unlike the declaration read, no IsDeleted filter is applied to items;
                        // retrieveSubordinateRecords is passed through so MapItem decides how much
                        // to load.
                        var itemPoco = db.SingleOrDefault<ItemPoco>("WHERE ItemID = @0", itemId);

                        MapItem(db, itemPoco, item, retrieveSubordinateRecords);
                    }
                }

                return item;
            }
            catch (Exception ex)
            {
                m_Logger.Error(
                    x =>
                    x.Message(
                        "Unexpected error occurred when attempting retrieve Declaration Item data for Declaration Item ID [{0}]",
                        itemId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// The update CFSP frontier summary.
        /// </summary>
        /// <param name="cfspFrontierSummaryData">
        /// The CFSP frontier summary.
        /// </param>
        public void UpdateCfspFrontierSummary(ICfspFrontierSummaryData cfspFrontierSummaryData)
        {
            m_Logger.Debug(
                x =>
                x.Message(
                    "Updating CFSP Frontier Summary record with ID [{0}]", 
                    cfspFrontierSummaryData.CfspFrontierSummaryId));

            // A new CfspDataProviderImpl is built on each call from the same database provider, so
            // no CFSP state is kept between calls.
            var cfspDataProvider = new CfspDataProviderImpl(m_DatabaseProvider);
            cfspDataProvider.UpdateCfspFrontierSummary(cfspFrontierSummaryData);
        }

        /// <summary>
        /// The get cfsp frontier summary by id.
        /// </summary>
        /// <param name="cfspFrontierSummaryId">
        /// The cfsp frontier summary id.
        /// </param>
        /// <returns>
        /// The <see cref="ICfspFrontierSummaryData"/>.
        /// </returns>
        public ICfspFrontierSummaryData GetCfspFrontierSummaryById(Guid cfspFrontierSummaryId)
        {
            m_Logger.Debug(
                x =>
                x.Message("Retrieving CFSP Frontier Summary record with ID [{0}]", cfspFrontierSummaryId));

            var cfspDataProvider = new CfspDataProviderImpl(m_DatabaseProvider);
            return cfspDataProvider.GetCfspFrontier(cfspFrontierSummaryId);
        }

        /// <summary>
        /// The get declaration type.
        /// </summary>
        /// <param name="declarationId">
        /// The declaration id.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public string GetDeclarationType(Guid declarationId)
        {
            // Returns the declaration's type code, string.Empty when the declaration or its code
            // is missing, and for a type code of OLI the sub-type code instead.
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                var sql =
                    Sql.Builder.Select("Code")
                        .From("[Declaration].[DeclarationType] [DecType]")
                        .InnerJoin("[Declaration].[Declaration] [Dec]")
                        .On("[DecType].[DeclarationTypeID] = [Dec].[DeclarationTypeID]")
                        .Where("[Dec].[DeclarationID] = @0", declarationId);

                // SingleOrDefault throws if the join returns more than one row and gives null when
                // there is none, which the check below turns into string.Empty.
                var declType = db.SingleOrDefault<string>(sql);
                if (string.IsNullOrEmpty(declType))
                {
                    m_Logger.Debug(
                        x =>
                        x.Message(
                            string.Format(
                                "Unable to determine DeclarationType as declaration with ID: [{0}] could not be found", 
                                declarationId)));

                    return string.Empty;
                }

                // Need to return OLI sub-type if Declaration Type is "OLI"
                if (declType.Equals("OLI", StringComparison.InvariantCultureIgnoreCase))
                {
                    // The comparison ignores case, so oli or Oli also take this path; the sub-type
                    // comes from the OfflineImport row's DeclarationSubTypeID, and with no such
                    // row null is returned, not string.Empty.
                    var subTypeSql =
                        Sql.Builder.Select("Code")
                            .From("[Declaration].[DeclarationType] [DecType]")
                            .InnerJoin("[Declaration].[OfflineImport] [OLI]")
                            .On("[DecType].[DeclarationTypeID] = [OLI].[DeclarationSubTypeID]")
                            .Where("[OLI].[DeclarationID] = @0", declarationId);

                    m_Logger.Debug("Declaration type is 'OLI', returning Declaration Sub Type");

                    return db.SingleOrDefault<string>(subTypeSql);
                }

                return declType;
            }
        }

        /// <summary>
        /// The get declaration cpc.
        /// </summary>
        /// <param name="declarationId">
        /// The declaration id.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public string GetDeclarationCpc(Guid declarationId)
        {
            // Gives the customs procedure code from the declaration's items, falling back to the
            // OfflineImport CpcCode when the item lookup yields none.
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                var sql =
                    Sql.Builder.Select("[DI].[CustomsProcedureCode]")
                        .From("[Declaration].[Declaration] [Dec]")
                        .InnerJoin("[Declaration].[SadHeader] [SH]")
                        .On("[Dec].[DeclarationID] = [SH].[DeclarationID]")
                        .InnerJoin("[Declaration].[Item] [DI]")
                        .On("[DI].[SadHeaderID] = [SH].[SadHeaderID]")
                        .Where("[Dec].[DeclarationID] = @0", declarationId);

                // A declaration can join to many items, so FirstOrDefault takes whichever row
                // comes first with no ordering; a null or empty code there sends the lookup to the
                // fallback even if another item has one.
                var cpc = db.FirstOrDefault<string>(sql);
                if (!string.IsNullOrEmpty(cpc))
                {
                    return cpc;
                }

                var cpcSql =
                    Sql.Builder.Select("[OLI].[CpcCode]")
                        .From("[Declaration].[Declaration] [Dec]")
                        .InnerJoin("[Declaration].[OfflineImport] [OLI]")
                        .On("[Dec].[DeclarationID] = [OLI].[DeclarationID]")
                        .Where("[Dec].[DeclarationID] = @0", declarationId);

                // Returns null when there is no OfflineImport row either.
                return db.SingleOrDefault<string>(cpcSql);
            }
        }

        /// <summary>
        /// The get fsd declaration report rows.
        /// </summary>
        /// <param name="declarationId">
        /// The declaration id.
        /// </param>
        /// <returns>
        /// The <see cref="IList"/>.
        /// </returns>
        public IList<IFsdDeclarationReportRow> GetFsdDeclarationReportRows(Guid declarationId)
        {
            // Starts empty, so a declaration with no report rows yields an empty list rather than
            // null.
            IList<IFsdDeclarationReportRow> reportRows = new List<IFsdDeclarationReportRow>();

            using (var db = m_DatabaseProvider.GetDatabase())
            {
                // Each view row tied to this FsdDeclarationID becomes one report row, each created
                // from the factory with its SupplementaryDeclarationId.
                foreach (var row in db.Fetch<FsdDeclarationReportViewPoco>("WHERE FsdDeclarationID = @0", declarationId))
                {
                    var reportRow =
                        m_DomainEntitiesProvider.CreateSequoiaEntity<IFsdDeclarationReportRow>(row.SupplementaryDeclarationId);

                    // InjectFrom copies properties matching by name and type; the nullable columns
                    // below are unwrapped by hand, and a null leaves the entity's own value
                    // untouched.
                    reportRow.InjectFrom(row);

                    if (row.FsdDeclarationId.HasValue)
                    {
                        reportRow.FsdDeclarationId = row.FsdDeclarationId.Value;
                    }

                    // TaxPoint maps to TaxPointTime and AcceptanceTime to AcceptenceTime, names
                    // that InjectFrom would not pair.
                    if (row.TaxPoint.HasValue)
                    {
                        reportRow.TaxPointTime = row.TaxPoint.Value;
                    }

                    if (row.EntryTime.HasValue)
                    {
                        reportRow.EntryTime = row.EntryTime.Value;
                    }

                    if (row.AcceptanceTime.HasValue)
                    {
                        reportRow.AcceptenceTime = row.AcceptanceTime.Value;
                    }

                    reportRows.Add(reportRow);
                }

                return reportRows;
            }
        }

        public ICfspSupplementarySummaryData GetCfspSupplementarySummaryByDeclarationId(Guid declarationId)
        {
            m_Logger.Debug(
                x =>
                x.Message("Retrieving CFSP Supplementary Summary record with Declaration ID [{0}]", declarationId));

            var cfspDataProvider = new CfspDataProviderImpl(m_DatabaseProvider);
            return cfspDataProvider.GetCfspSupplementarySummaryByDeclarationId(declarationId);
        }

        public ICfspOrphanedSupplementarySummaryData GetCfspOrphanedSupplementarySummaryByDeclarationId(Guid declarationId)
        {
            m_Logger.Debug(
                x =>
                x.Message(
                    string.Format(
                    "Retrieving CFSP Orphaned Supplementary Summary record with Declaration ID [{0}]", declarationId)));

            var cfspDataProvider = new CfspDataProviderImpl(m_DatabaseProvider);
            return cfspDataProvider.GetCfspOrphanedSupplementarySummaryByDeclarationId(declarationId);
        }

        public void DeleteCfspFrontierSummary(Guid cfspFrontierSummaryId)
        {
            m_Logger.Debug(
                x =>
                x.Message(
                    string.Format(
                    "Deleting CFSP Frontier Summary record with ID [{0}]", cfspFrontierSummaryId)));

            // Deletion is handed wholly to CfspDataProviderImpl; this method adds only the debug
            // line.
            var cfspDataProvider = new CfspDataProviderImpl(m_DatabaseProvider);
            cfspDataProvider.DeleteCfspFrontierSummary(cfspFrontierSummaryId);
        }

        public void DeleteCfspSupplementarySummary(Guid cfspSupplementarySummaryId)
        {
            m_Logger.Debug(
               x =>
               x.Message(
                   "Deleting CFSP Supplementary Summary record with ID [{0}]", cfspSupplementarySummaryId));

            var cfspDataProvider = new CfspDataProviderImpl(m_DatabaseProvider);
            cfspDataProvider.DeleteCfspSupplementarySummary(cfspSupplementarySummaryId);
        }

        public void DeleteCfspOrphanedSupplementarySummary(Guid cfspOrphanedSupplementarySummaryId)
        {
            m_Logger.Debug(
               x =>
               x.Message(
                   string.Format(
                   "Deleting CFSP Orphaned Supplementary Summary record with ID [{0}]", cfspOrphanedSupplementarySummaryId)));

            var cfspDataProvider = new CfspDataProviderImpl(m_DatabaseProvider);
            cfspDataProvider.DeleteCfspOrphanedSupplementarySummary(cfspOrphanedSupplementarySummaryId);
        }
    }
}
