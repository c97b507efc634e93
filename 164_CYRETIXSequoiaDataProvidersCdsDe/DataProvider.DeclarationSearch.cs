/*
 * Serves CDS declaration searches: a list of safety-and-security declarations not linked to a job,
 * paged searches of offline export (OLE) declarations, general declaration searches, summary
 * queries, and a lookup of the declaration associated with an offline export. Each paged search
 * passes the query, find token and database provider to a helper object, copies each returned poco
 * into a contract object, and sets IsLastPage by comparing the row count with a configured page
 * size. The paged searches log any exception and rethrow it unchanged. All of the methods use the
 * class's m_DatabaseProvider field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationService;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsDeclarationImplementation;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Properties;
using Newtonsoft.Json;
using Omu.ValueInjecter;
using PetaPoco;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using JobCdsDeclarationViewPoco = CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos.JobCdsDeclarationViewPoco;
using CdsGoodsLocationViewPoco = CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos.CdsGoodsLocationViewPoco;
using UnassignedSafetyAndSecurityDeclarationViewPoco = CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos.UnassignedSafetyAndSecurityDeclarationViewPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    public partial class DataProvider : ICdsDeclarationDataProvider
    {
        /// <summary>
        /// Static, so one logger is created per class rather than per instance; reflection supplies
        /// the declaring type so log entries are tagged with this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region CDS OLE Implementation

        public IList<IUnassignedSafetyAndSecurityDeclarationSummaryData> GetSafetyAndSecurityDeclarationsNotLinkedToJob()
        {
            // The database is disposed when the using block ends, so the projection below must
            // finish inside it; the ToList call at the end makes that happen before the return.
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var query = Sql.Builder
                                .Select("*")
                                .From("Job.UnassignedSafetyAndSecurityDeclarationView");

                Logger.Debug(x => x.Message("About to query data provider to with the following query: [{0}]", query.SQL));

                var pocos = database.Fetch<UnassignedSafetyAndSecurityDeclarationViewPoco>(query);

                // The view's Status column becomes DeclarationStatus. The Cast is needed because a
                // list of the concrete type cannot be returned as a list of the interface.
                return pocos.Select(x => new UnassignedSafetyAndSecurityDeclarationSummaryData
                {
                    SafetyAndSecurityDeclarationId = x.SafetyAndSecurityDeclarationId,
                    LocalReferenceNumber = x.LocalReferenceNumber,
                    TraderReference = x.TraderReference,
                    Consignee = x.Consignee,
                    CreationDate = x.CreationDate,
                    DeclarationStatus = x.Status,
                    Consignor = x.Consignor
                }).Cast<IUnassignedSafetyAndSecurityDeclarationSummaryData>().ToList();
            }
        }

        public IFindCdsOleDeclarationData FindCdsOleDeclarations(CYRETIX.Sequoia.Common.Domain.Entities.Query.ISequoiaQuery sequoiaQuery, Guid? findToken)
        {
            try
            {
                // The where clause is built on every call but only the query-lines branch uses it.
                var sqlWhereClause = m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);

                var oleSqlHelper = new OleSqlHelper();

                // With an empty or null QueryValue, the search runs over the query lines with the
                // where clause and find token for paging. Otherwise it is a direct lookup by that
                // single value, and the find token and where clause are not passed.
                var pocos = string.IsNullOrEmpty(sequoiaQuery.QueryValue) ? oleSqlHelper.GetFindCdsOleDeclarationsByQueryLines(sequoiaQuery, findToken, m_DatabaseProvider, sqlWhereClause) : oleSqlHelper.GetFindCdsOleDeclarationByQueryValue(sequoiaQuery.QueryValue, m_DatabaseProvider);
                var records = new List<IGetFindCdsOleDeclarationData>();

                foreach (var poco in pocos)
                {
                    var newRecord = new GetFindCdsOleDeclarationData();
                    // InjectFrom copies properties by matching name. The two ids are then assigned
                    // explicitly, so they hold the poco's values whatever the name-based copy did.
                    newRecord.InjectFrom(poco);
                    newRecord.CdsOfflineExportDeclarationId = poco.CdsOfflineExportDeclarationId;
                    newRecord.JobHeaderId = poco.JobHeaderId;
                    records.Add(newRecord);
                }

                // A short page marks the end. For example, with a page size of 50, 37 rows gives
                // true. Exactly 50 rows gives false even if nothing follows, and the next call
                // then returns an empty page with IsLastPage true.
                var findResults = new FindCdsOleDeclarationData
                {
                    RecordsMatchingFindRequest = records,
                    IsLastPage = Settings.Default.DefaultFindOleDeclarationsPageSize > records.Count
                };

                return findResults;
            }
            catch (Exception e)
            {
                Logger.Error(f => f.Message("Exception occurred while getting CDS OLE records").Exception(e));
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        #endregion

        #region DeclarationSearch Implementation

        public IFindDeclarationsData FindDeclarations(ISequoiaQuery sequoiaQuery, Guid? findToken, IList<BadgeDetail> userBadges, bool omitTraderDressRehersalDeclarations)
        {
            try
            {
                Logger.Debug(x => x.Message("Processing requst to find CDS declaration for SequoiaQuery [{0}]", sequoiaQuery.ToString()));

                var declarationSearchSqlHelper = new DeclarationsSearchSqlHelper();

                // The badges and the dress-rehearsal flag go straight to the helper; this method
                // applies no filtering of its own.
                var pocos = declarationSearchSqlHelper.FindDeclarationsPagedByCdsDeclarationId(sequoiaQuery, findToken, userBadges, omitTraderDressRehersalDeclarations, m_DatabaseProvider, m_SequoiaQueryToSqlGenerator);

                var records = new List<ICdsDeclarationSearchData>();

                foreach (var poco in pocos)
                {
                    var newRecord = new CdsDeclarationSearchData();

                    // Name-based copying fills the matching properties first. The lines below
                    // cover the fields whose names differ between the poco and the contract.
                    newRecord.InjectFrom(poco);

                    newRecord.CustomsStatus = poco.DeclarationStatus;
                    newRecord.EntryAcceptanceTime = poco.AcceptanceDate;
                    // Representation is stored on the result as text produced by ToString.
                    newRecord.Representation = poco.Representation.ToString();
                    newRecord.TestDeclaration = poco.IsTraderDressRehearsal;

                    // When CreatedOn is null, CreatedDate is left at whatever value it already
                    // holds.
                    if (poco.CreatedOn.HasValue)
                    {
                        newRecord.CreatedDate = poco.CreatedOn.Value;
                    }

                    records.Add(newRecord);
                }

                var findResults = new FindDeclarationsData
                    {
                        RecordsMatchingFindRequest = records,
                        IsLastPage = Settings.Default.DefaultFindDeclarationsPageSize > records.Count
                    };

                return findResults;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Exception occurred while getting DeclarationSearch records").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// These are plain property bags implementing the CTC movement contract interfaces.
        /// GrossWeight may be null, while Packages always has a value.
        /// </summary>
        class CdsDeclarationsForCtcMovementData : ICdsDeclarationsForCtcMovementData
        {
            public Guid CdsDeclarationId { get; set; }
            public string LocalReferenceNumber { get; set; }
            public string MovementReferenceNumber { get; set; }
            public string DeclarationUcr { get; set; }
            public string TraderReference { get; set; }
            public int Packages { get; set; }
            public decimal? GrossWeight { get; set; }
        }

        class GetAvailableCdsDeclarationsForCtcMovementData : IGetAvailableCdsDeclarationsForCtcMovementData
        {
            /// <summary>
            /// The list is created up front, so callers can add to it directly, and an empty list
            /// means no declarations were found.
            /// </summary>
            public GetAvailableCdsDeclarationsForCtcMovementData()
            {
                CdsDeclarations = new List<ICdsDeclarationsForCtcMovementData>();
            }

            public IList<ICdsDeclarationsForCtcMovementData> CdsDeclarations { get; set; }
            public bool IsLastPage { get; set; }
        }

        #endregion

        #region QueryDeclarations Implementation

        /// <summary>
        /// This works like FindDeclarations but returns only the identifiers, reference numbers and
        /// timestamps. It has no badge filtering and uses its own page-size setting.
        /// </summary>
        public IQueryCdsDeclarationSummaryData QueryDeclarationSummaries(ISequoiaQuery sequoiaQuery, Guid? findToken, bool omitTraderDressRehersalDeclarations)
        {
            try
            {
                Logger.Debug(x => x.Message("Processing requst to find CDS declaration for SequoiaQuery [{0}]", sequoiaQuery.ToString()));

                var declarationSearchSqlHelper = new QueryDeclarationsSqlHelper();

                var pocos = declarationSearchSqlHelper.QueryDeclarationsPagedByCdsDeclarationId(sequoiaQuery, findToken, omitTraderDressRehersalDeclarations, m_DatabaseProvider, m_SequoiaQueryToSqlGenerator);

                var records = new List<ICdsDeclarationSummaryData>();

                foreach (var poco in pocos)
                {
                    // The poco's DeclarationId is exposed as CdsDeclarationId. Only these five
                    // fields are mapped, with no name-based copy.
                    var newResult = new CdsDeclarationSummaryData
                    {
                        CdsDeclarationId = poco.DeclarationId,
                        LocalReferenceNumber = poco.LocalReferenceNumber,
                        MovementReferenceNumber = poco.MovementReferenceNumber,
                        CreatedOn = poco.CreatedOn,
                        ModifiedOn = poco.ModifiedOn
                    };

                    records.Add(newResult);
                }

                var findResults = new QueryCdsDeclarationSummaryData
                {
                    Results = records,
                    IsLastPage = Settings.Default.DefaultQueryDeclarationsPageSize > records.Count
                };

                return findResults;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Exception occurred while getting DeclarationSearch records").Exception(e));
                throw;
            }
        }

        #endregion

        #region Get CDS OLE (CdsOfflineExportDeclaration) Associated Declaration through Direct Query

        public ICdsDeclarationData GetCdsOfflineExportAssociatedDeclarationById(Guid declarationId)
        {
            // A new getter is built on each call from the provider and mapper factory, and this
            // method adds no logging or exception handling of its own.
            var getter = new GetDeclarationImpl(m_DatabaseProvider, m_MapperFactory);

            return getter.GetGetCdsOfflineExportAssociatedDeclarationById(declarationId);
        }

        #endregion
    }
}
