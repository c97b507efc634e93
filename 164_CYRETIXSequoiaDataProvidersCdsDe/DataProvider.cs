/*
 * Reads CDS declaration data with PetaPoco and returns it as DataProvider contract objects. Each
 * public method opens its own database from the injected provider inside a using block, runs one
 * or two SQL statements, and turns the resulting Pocos into data objects. Most of that copying
 * goes through ValueInjecter's InjectFrom, which copies properties whose names and types match.
 * The declaration list is the one query built from caller-supplied text: its query string is split
 * into a where part and an order part before it runs. The methods keep no state between calls
 * beyond the three injected dependencies, so they can be called in any order.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Sequoia.CdsDeclarationService;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;
using AutoMapper;

using Omu.ValueInjecter;
using PetaPoco;

#endregion

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    /// <summary>
    /// Provides a PetaPoco-based implementation of the <see cref="ICdsDeclarationDataProvider"/> interface for retrieving CDS Declarations.
    /// </summary>
    public partial class DataProvider : ICdsDeclarationDataProvider
    {
        #region Instance members

        private readonly PetaPoco.CdsDeclarationImplementation.IMapperFactory m_MapperFactory;
        /// <summary>
        /// Each method asks this provider for a new database object and disposes it at the end of
        /// its own using block.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;
        private readonly ISequoiaQueryToSqlGenerator m_SequoiaQueryToSqlGenerator;

        #endregion

        #region Constructor

        /// <summary>
        /// Initialises a new instance of the <see cref="DataProvider"/> type.
        /// </summary>
        /// <param name="databaseProvider">The <see cref="IDatabaseProvider"/> implementation used to integrate with the PetaPoco database.</param>
        /// <param name="mapperFactory">The <see cref="PetaPoco.CdsDeclarationImplementation.IMapperFactory"/> implementation used to create the <see cref="AutoMapper"/> instance used to map between PetaPoco Poco and DataProvider types.</param>
        public DataProvider(IDatabaseProvider databaseProvider, PetaPoco.CdsDeclarationImplementation.IMapperFactory mapperFactory, ISequoiaQueryToSqlGenerator sequoiaQueryToSqlGenerator)
        {
            m_DatabaseProvider = databaseProvider;
            m_MapperFactory = mapperFactory;
            m_SequoiaQueryToSqlGenerator = sequoiaQueryToSqlGenerator;
        }

        #endregion

        #region ICdsDeclarationDataProvider Members

        /// <summary>
        /// Returns the declaration types allowed for one internal declaration type. Only active
        /// CdsAllowedDeclarationType rows for that id are joined to their CdsDeclarationType row,
        /// and IsBold and DisplayOrder come from the allowed-type row. No match yields an empty
        /// list, not null.
        /// </summary>
        public IList<ICdsDeclarationTypeData> GetDeclarationTypes(Guid internalDeclarationTypeId)
        {
            Logger.Debug(x => x.Message("Retrieving all CDS Declaration Types"));

            // The id goes in as parameter @0 rather than being joined into the SQL text, and the
            // selected column names line up with the Poco's properties so that Fetch can fill
            // them.
            var sqlQuery = global::PetaPoco.Sql.Builder
                .Select("[CDT].DeclarationTypeID, [CDT].Code, [CDT].Description, [ADT].IsBold, [ADT].DisplayOrder")
                .From("Cds.CdsAllowedDeclarationType [ADT]")
                .InnerJoin("Cds.CdsDeclarationType [CDT]")
                .On("[ADT].DeclarationTypeID = [CDT].DeclarationTypeID")
                .Where("[ADT].InternalDeclarationTypeID = @0 And [ADT].IsActive='True'", internalDeclarationTypeId)
                .OrderBy("DisplayOrder");

            using (var db = m_DatabaseProvider.GetDatabase())
            {
                // ToList builds the whole result before the database is disposed.
                return db.Fetch<Pocos.AllowedDeclarationTypePoco>(sqlQuery)
                   .Select(poco => new CdsDeclarationTypeData().InjectFrom(poco)).Cast<ICdsDeclarationTypeData>().ToList();
            }
        }

        /// <summary>
        /// Returns one data object per row of CdsDeclaration, left-joined to its final
        /// supplementary details. Declarations that carry an AssociatedOfflineExportDeclarationID
        /// are left out.
        /// </summary>
        public IList<ICdsDeclarationInformationData> GetCdsDeclarationInformationDataList(ISequoiaQuery sequoiaQuery)
        {
            Logger.Debug(
                    x =>
                        x.Message("Request to get Cds Declaration Information List using where clause [{0}] received",
                                  sequoiaQuery.QueryValue));

            List<ICdsDeclarationInformationData> dataList = new List<ICdsDeclarationInformationData>();

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // The split is on the literal, case-sensitive " ORDER BY ": "Status = 2 ORDER
                    // BY Created DESC" gives "Status = 2" and "Created DESC". Text written as "
                    // order by " is not split and stays in the where part.
                    var queryArray = sequoiaQuery.QueryValue.Split(new[] { " ORDER BY " }, StringSplitOptions.None);
                    // Whatever GetSanitisedSqlWhereClause returns always gets AND
                    // AssociatedOfflineExportDeclarationID IS Null appended, so rows linked to an
                    // offline export declaration never come back.
                    var whereClause = new StringBuilder((GetSanitisedSqlWhereClause(queryArray[0]) + " AND AssociatedOfflineExportDeclarationID IS Null")).ToString();

                    var sqlQuery = global::PetaPoco.Sql.Builder
                        .Select("*")
                        .From("[Cds].[CdsDeclaration] [CD]")
                        .LeftJoin("[Cds].[CdsFinalSupplementaryDeclarationDetails] [FSD]")
                        .On("[FSD].[CdsDeclarationID] = [CD].[DeclarationId]")
                        .Where(whereClause);

                    // With no ORDER BY in the query text no ordering is added, and rows come back
                    // in whatever order the database gives.
                    if (queryArray.Length > 1)
                    {
                        sqlQuery.OrderBy(queryArray[1]);
                    }

                    // Multi-Poco fetch: each row is split into a declaration Poco and a
                    // supplementary-details Poco and handed to the callback, which builds the
                    // result in dataList.
                    db.Fetch<CdsDeclarationInformationPoco, CdsFinalSupplementaryDeclarationDetailsPoco, CdsDeclarationInformationPoco>((declaration, declarationSupplement) =>
                                           {
                                               var data = new CdsDeclarationInformationData();
                                               data.InjectFrom(declaration);
                                               // Because of the left join, a declaration without a
                                               // supplementary row gives a null or id-less
                                               // supplement. Details are attached only when the
                                               // supplement has a real id.
                                               if (declarationSupplement != null && declarationSupplement.CdsFinalSupplementaryDeclarationDetailsId != Guid.Empty)
                                               {
                                                   data.FinalSupplementaryDeclarationDetails = (ICdsFinalSupplementaryDeclarationDetailsData)new CdsFinalSupplementaryDeclarationDetailsData().InjectFrom(declarationSupplement);
                                               }
                                               dataList.Add(data);
                                               // The returned declaration only satisfies the
                                               // callback's return type; the list Fetch returns is
                                               // discarded, and results reach the caller through
                                               // dataList.
                                               return declaration;
                                           },
                        sqlQuery);
                }
                return dataList;
            }
            catch (Exception ex)
            {
                // Logs the caller's query text with the exception, then rethrows with throw; so
                // the original stack trace is kept and no partial list is returned.
                Logger.Error(
                       x =>
                                   x.Message("Exception occurred while fetching Cds Declaration Information List using where clause [{0}]",
                                             sequoiaQuery.QueryValue)
                                   .Exception(ex));
                throw;
            }
        }

        public IList<ICdsRepresentationData> GetRepresentations()
        {
            Logger.Debug(x => x.Message("Retrieving all CDS Representations"));
            IList<RepresentationPoco> representationPocos;
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                // With PetaPoco's auto-select, a statement starting with WHERE becomes a full
                // SELECT over the Poco's mapped table, so WHERE 1 = 1 fetches every row.
                representationPocos = db.Fetch<RepresentationPoco>("WHERE 1 = 1");
            }
            return representationPocos.Select(poco => new CdsRepresentationData().InjectFrom(poco)).Cast<ICdsRepresentationData>().ToList();
        }

        public IList<ICdsTransportTypeData> GetTransportTypes()
        {
            Logger.Debug(x => x.Message("Retrieving all CDS Transport Types"));
            IList<TransportTypePoco> transportTypePocos;
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                transportTypePocos = db.Fetch<TransportTypePoco>("WHERE 1 = 1");
            }
            // A null result from Fetch gives an empty list instead of an exception.
            return transportTypePocos == null ? new List<ICdsTransportTypeData>() : transportTypePocos.Select(poco => new CdsTransportTypeData().InjectFrom(poco)).Cast<ICdsTransportTypeData>().ToList();
        }

        /// <summary>
        /// Returns all the <see cref="ICdsTransportModeData"/>
        /// </summary>
        public IList<ICdsTransportModeData> GetTransportModes()
        {
            // Unlike the other lookups, this one names its table itself and copies three
            // properties into CdsTransportMode by hand. Any other property of CdsTransportMode
            // keeps its default.
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("Invoking Database to fetch Cds TranportModes"));
                var cdsTransportModePocos = db.Fetch<TransportModePoco>("Select * FROM [Cds].[CdsTransportMode]");
                Logger.Debug(x => x.Message("Returning Cds TranportModes"));
                return cdsTransportModePocos.Select(x =>
                 {
                     ICdsTransportModeData transportMode = new CdsTransportMode();
                     transportMode.TransportModeId = x.TransportModeId;
                     transportMode.Description = x.Description;
                     transportMode.Mode = x.Mode;
                     return transportMode;
                 }).ToList();
            }
        }
        #endregion

        /// <summary>
        /// Returns the CFSP warehouse default for an account with its branch references, or null
        /// when the account has none. Only the first row FirstOrDefault finds is used.
        /// </summary>
        public ICdsCrmCfspWarehouseDefaultData GetCdsCrmCfspWarehouseDefault(Guid accountId)
        {
            using (IDatabase db = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(
                    x => x.Message(string.Format("A request has been received to GetCrmCfspWarehouseDefault for AccountID: [{0}]",
                                   accountId)));

                var cdsCrmCfspWarehouseDefaultPoco = db.FirstOrDefault<CdsCrmCfspWarehouseDefaultPoco>("WHERE [AccountID] = @0", accountId);

                if (cdsCrmCfspWarehouseDefaultPoco == null)
                {
                    Logger.Debug(x => x.Message(string.Format("Database returned no matching CrmCfspWarehouseDefault for AccountID: [{0}]", accountId)));
                    return null;
                }

                Logger.Debug(
                    x =>
                    x.Message(string.Format(
                        "A request has been received to GetCdsCrmCfspWarehouseDefaultBranchReferences for CdsCrmCfspWarehouseDefaultID: [{0}]",
                        cdsCrmCfspWarehouseDefaultPoco.CrmCfspWarehouseDefaultId)));

                // The second query is keyed on the default's own id, not the account. When it
                // finds no rows, BranchReferences is an empty list.
                var cdsCrmCfspWarehouseDefaultBranchReferencePocos = db.Fetch<CdsCrmCfspWarehouseDefaultBranchReferencePoco>("WHERE [CdsCrmCfspWarehouseDefaultID] = @0", cdsCrmCfspWarehouseDefaultPoco.CrmCfspWarehouseDefaultId);

                Logger.Debug(x => x.Message(string.Format("Database returned CdsCrmCfspWarehouseDefaultPoco with ID: [{0}]", cdsCrmCfspWarehouseDefaultPoco.CrmCfspWarehouseDefaultId)));

                // The id is set by hand because the Poco names it CrmCfspWarehouseDefaultId and
                // the data object CdsCrmCfspWarehouseDefaultId, so InjectFrom's name matching
                // would skip it.
                var cdsCrmCfspWarehouseDefaultData =
                    new CdsCrmCfspWarehouseDefaultData() { CdsCrmCfspWarehouseDefaultId = cdsCrmCfspWarehouseDefaultPoco.CrmCfspWarehouseDefaultId };

                cdsCrmCfspWarehouseDefaultData.InjectFrom(cdsCrmCfspWarehouseDefaultPoco);

                // For the same reason, WarehouseIdentity and WarehouseSite are copied by hand into
                // DefaultWarehouseIdentity and DefaultWarehouseSite.
                cdsCrmCfspWarehouseDefaultData.DefaultWarehouseIdentity = cdsCrmCfspWarehouseDefaultPoco.WarehouseIdentity;

                cdsCrmCfspWarehouseDefaultData.DefaultWarehouseSite = cdsCrmCfspWarehouseDefaultPoco.WarehouseSite;

                cdsCrmCfspWarehouseDefaultData.BranchReferences = new List<ICdsCrmCfspWarehouseDefaultBranchReferenceData>();

                foreach (var cdsCrmCfspWarehouseDefaultBranchReferencePoco in cdsCrmCfspWarehouseDefaultBranchReferencePocos)
                {
                    ICdsCrmCfspWarehouseDefaultBranchReferenceData item = new CdsCrmCfspWarehouseDefaultBranchReferenceData();
                    item.InjectFrom(cdsCrmCfspWarehouseDefaultBranchReferencePoco);
                    cdsCrmCfspWarehouseDefaultData.BranchReferences.Add(item);
                }

                return cdsCrmCfspWarehouseDefaultData;
            }
        }
    }
}
