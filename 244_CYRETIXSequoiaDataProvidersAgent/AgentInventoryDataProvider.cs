/*
 * Reads agent inventory records from the ListAgentInventoryView entity through FensaFen
 * persistence managers and maps them to contract types. Summary searches start from a query that
 * excludes deleted rows and add filter clauses parsed from the caller's query. When a key is
 * given, they keep only rows whose Key is greater than it, and they always order by Key with a
 * page size of 1000. Single-record lookups match either by shed, agent, arrival port and waybill
 * parts, or by primary key. Every call builds a fresh persistence manager, and the NoLock variants
 * read at ReadUncommitted isolation.
 */
namespace CYRETIX.Sequoia.DataProviders.AgentInventory.DevForce
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Transactions;
    using CYRETIX.Common.Logging;

    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    using Omu.ValueInjecter;

    using CYRETIX.Sequoia.DevForce.Filtering.QueryTranslators;

    public class AgentInventoryDataProvider : IAgentInventoryDataProviderDevForce
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Used only when the incoming query carries no ready-made QueryValue text.
        /// </summary>
        private readonly IConvertQueryObject m_Converter;
        /// <summary>
        /// Creates the IAgentInventorySummary instances in GetEntities, each seeded with its
        /// AgentInventoryID.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public AgentInventoryDataProvider(IConvertQueryObject converter, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_Converter = converter;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }
        
        /// <summary>
        /// Returns non-deleted summaries that match sequoiaQuery and, if key is non-empty, have a
        /// Key after it, sorted by Key. An empty list comes back when the persistence layer returns
        /// null.
        /// </summary>
        public IList<IAgentInventorySummary> GetAgentInventorySummary(ISequoiaQuery sequoiaQuery, string key)
        {
            var filterQuery = new RdbQuery(typeof(ListAgentInventoryView), ListAgentInventoryView.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
            // Text already on QueryValue wins; only when it is null or empty is the query object
            // converted to filter text.
            var query = !string.IsNullOrEmpty(sequoiaQuery.QueryValue) ? sequoiaQuery.QueryValue : m_Converter.ConvertQueryObject(sequoiaQuery);
            // The parser receives filterQuery by ref and appends the parsed clauses after the
            // IsDeleted clause.
            new CYRETIX.Sequoia.DevForce.Filtering.QueryParser().AddFilterClausesToQuery(ref filterQuery, query);
            
            if (!string.IsNullOrEmpty(key))
            {
                // Strictly greater than, so the row whose Key equals the given key is not returned
                // again. Together with the ordering below, passing the last Key of one result
                // continues from the row after it.
                filterQuery.AddClause(ListAgentInventoryView.KeyEntityColumn, EntityQueryOp.GT, key);
                // The And operator follows the key clause and joins it to the clauses already on
                // the query.
                filterQuery.AddOperator(EntityBooleanOp.And);
            }

            filterQuery.AddOrderBy(ListAgentInventoryView.KeyEntityColumn);
            
            // The paging settings are fixed here and do not come from the caller.
            var pagedFilterQuery = new PagedRdbQuery(filterQuery) { PageSize = 1000, PagesShouldOverlap = false };
            return GetEntities(pagedFilterQuery);
        }

        /// <summary>
        /// Same filter, key and ordering as GetAgentInventorySummary, but the paged query carries
        /// its own read-uncommitted strategy.
        /// </summary>
        public IList<IAgentInventorySummary> GetAgentInventorySummaryNoLock(ISequoiaQuery sequoiaQuery, string key)
        {
            var filterQuery = new RdbQuery(typeof(ListAgentInventoryView), ListAgentInventoryView.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
            var query = !string.IsNullOrEmpty(sequoiaQuery.QueryValue) ? sequoiaQuery.QueryValue : m_Converter.ConvertQueryObject(sequoiaQuery);
            new CYRETIX.Sequoia.DevForce.Filtering.QueryParser().AddFilterClausesToQuery(ref filterQuery, query);

            if (!string.IsNullOrEmpty(key))
            {
                filterQuery.AddClause(ListAgentInventoryView.KeyEntityColumn, EntityQueryOp.GT, key);
                filterQuery.AddOperator(EntityBooleanOp.And);
            }

            filterQuery.AddOrderBy(ListAgentInventoryView.KeyEntityColumn);

            // The isolation level is set on the query itself, because GetEntities always asks for
            // a ReadCommitted manager. The transaction runs without DTC and has a one-minute
            // timeout.
            var pagedFilterQuery = new PagedRdbQuery(filterQuery) { PageSize = 1000, PagesShouldOverlap = false, QueryStrategy = new QueryStrategy(QueryStrategy.Normal, new TransactionSettings(UseDTCOption.Disabled, IsolationLevel.ReadUncommitted, new TimeSpan(0, 1, 0))) };
            return GetEntities(pagedFilterQuery);
        }

        /// <summary>
        /// Looks up one record by exact shed, agent, port, airline prefix and waybill number, with
        /// optional house and split. It returns null when no row matches, and unlike the
        /// primary-key lookup it adds no IsDeleted clause.
        /// </summary>
        public IAgentInventoryData GetAgentInventory(string shed, string airportOfArrival, string airlinePrefix, string airWaybillNumber, string houseAirWaybillNumber, string splitNumber, string agent)
        {
            // Agent is passed second because that is its position in BuildAgentInventoryQuery's
            // parameter list.
            var query = BuildAgentInventoryQuery(shed, agent, airportOfArrival, airlinePrefix, airWaybillNumber, houseAirWaybillNumber, splitNumber);
            return MapAgentInventoryData(GetPersistenceManager().GetEntity<ListAgentInventoryView>(query));
        }

        /// <summary>
        /// Same lookup as GetAgentInventory, run through a manager configured for ReadUncommitted.
        /// </summary>
        public IAgentInventoryData GetAgentInventoryNoLock(string shed, string airportOfArrival, string airlinePrefix, string airWaybillNumber, string houseAirWaybillNumber, string splitNumber, string agent)
        {
            var query = BuildAgentInventoryQuery(shed, agent, airportOfArrival, airlinePrefix, airWaybillNumber, houseAirWaybillNumber, splitNumber);
            return MapAgentInventoryData(GetPersistenceManager(IsolationLevel.ReadUncommitted).GetEntity<ListAgentInventoryView>(query));
        }

        /// <summary>
        /// Copies view columns to a new AgentInventoryData one by one. SdcCodeId, PiecesReceived,
        /// ModifiedBy and ModifiedOn are not set here, so they keep their default values.
        /// </summary>
        private static IAgentInventoryData MapAgentInventoryData(ListAgentInventoryView match)
        {
            // Only IsNullEntity is checked, so a no-match result must arrive as a null entity
            // rather than a null reference.
            if (match.IsNullEntity)
            {
                return null;
            }
            var agentInventoryData = new AgentInventoryData
            {
                AgentInventoryId = match.AgentInventoryID,
                ShedId = match.ShedID,
                AirportId = match.ReceiptLocationID,
                AirWaybillPrefix = match.AirWaybillPrefix,
                AirWaybillMaster = match.AirWaybillMaster,
                AirWaybillHouse = match.AirWaybillHouse,
                AirWaybillSplitReference = match.AirWaybillSplitReference,
                PiecesExpected = match.PiecesExpected,
                NominatedAgentId = match.NominatedAgentID,
                CarrierId = match.CarrierID,
                FlightNumber = match.FlightNumber,
                GoodsDescription = match.GoodsDescription,
                IsPreArrival = match.IsPreArrival,
                OriginId = match.OriginLocationID,
                DestinationId = match.DestinationLocationID,
                GrossWeight = match.GrossWeight,
                FlightDate = match.FlightDate,
                Status1DateTime = match.Status1Set,
                CustomsStatusId = match.CustomsStatusID,
                CustomsSummaryText = match.CustomsSummaryText,
                CustomsSummaryTime = match.CustomsSummaryTime,
                Status2Set = match.Status2Set,
                CcsCreationTime = match.CcsCreationTime,
                CreatedOn = match.CreatedOn,
                IsMaster = match.IsMaster,
                Finalised = match.Finalised,
                AgentReference = match.AgentReference,
            };

            return agentInventoryData;
        }

        /// <summary>
        /// Delegates to GetAgentInventoryByPrimaryKeyImpl with a default ReadCommitted manager.
        /// That class also excludes deleted rows and maps the fields its own way.
        /// </summary>
        public IAgentInventoryData GetAgentInventory(Guid primaryKey)
        {
            Logger.Debug(x => x.Message("Retrieving AgentInventory with ID [{0}]", primaryKey));
            return new GetAgentInventoryByPrimaryKeyImpl().GetAgentInventoryData(primaryKey, GetPersistenceManager());
        }
        
        /// <summary>
        /// Builds an exact-match query. Shed, agent, port, airline prefix and waybill number are
        /// required; house and split numbers may be null or empty.
        /// </summary>
        private static RdbQuery BuildAgentInventoryQuery(string shed, string agent, string airportOfArrival, string airlinePrefix, string airWaybillNumber, string houseAirWaybillNumber, string splitNumber)
        {
            // The two optional values, house and split, are deliberately not checked.
            Check.ArgumentNotNullString(shed, "shed");
            Check.ArgumentNotNullString(agent, "agent");
            Check.ArgumentNotNullString(airportOfArrival, "airportOfArrival");
            Check.ArgumentNotNullString(airlinePrefix, "airlinePrefix");
            Check.ArgumentNotNullString(airWaybillNumber, "airWaybillNumber");

            var agentInventoryQuery = new RdbQuery(typeof(ListAgentInventoryView));
            agentInventoryQuery.AddClause(ListAgentInventoryView.ShedCodeEntityColumn, EntityQueryOp.EQ, shed);
            agentInventoryQuery.AddClause(ListAgentInventoryView.AgentCodeEntityColumn, EntityQueryOp.EQ, agent);
            agentInventoryQuery.AddClause(ListAgentInventoryView.PortOfArrivalEntityColumn, EntityQueryOp.EQ, airportOfArrival);
            agentInventoryQuery.AddClause(ListAgentInventoryView.AirWaybillPrefixEntityColumn, EntityQueryOp.EQ, airlinePrefix);
            agentInventoryQuery.AddClause(ListAgentInventoryView.AirWaybillMasterEntityColumn, EntityQueryOp.EQ, airWaybillNumber);
            // One And operator follows the first five equality clauses and combines them.
            agentInventoryQuery.AddOperator(EntityBooleanOp.And);
            // An empty house number is turned into null for this clause.
            agentInventoryQuery.AddClause(ListAgentInventoryView.AirWaybillHouseEntityColumn, EntityQueryOp.EQ, string.IsNullOrEmpty(houseAirWaybillNumber) ? null : houseAirWaybillNumber);
            // For a blank house number, a second clause matching the empty string is added and
            // joined to the null clause by Or. Blank-house rows are therefore found whether the
            // column holds null or an empty string.
            if (string.IsNullOrEmpty(houseAirWaybillNumber))
            {
                agentInventoryQuery.AddClause(ListAgentInventoryView.AirWaybillHouseEntityColumn, EntityQueryOp.EQ, string.Empty);
                agentInventoryQuery.AddOperator(EntityBooleanOp.Or);
            }
            // The split reference gets no empty-string alternative: an empty or null splitNumber
            // only matches a null column.
            agentInventoryQuery.AddClause(ListAgentInventoryView.AirWaybillSplitReferenceEntityColumn, EntityQueryOp.EQ, string.IsNullOrEmpty(splitNumber) ? null : splitNumber);
            
            return agentInventoryQuery;
        }

        /// <summary>
        /// Runs the paged query and turns each view row into an IAgentInventorySummary created by
        /// m_DomainEntitiesProvider.
        /// </summary>
        private IList<IAgentInventorySummary> GetEntities(PagedRdbQuery pagedFilterQuery)
        {
            var flattenedResults = new List<IAgentInventorySummary>();

            // A new ReadCommitted manager is used, but any QueryStrategy already set on
            // pagedFilterQuery still travels with the query.
            var searchResults = GetPersistenceManager().GetEntities<ListAgentInventoryView>(pagedFilterQuery);
            if (searchResults == null)
            {
                return flattenedResults;
            }
            // ToList materialises the results before any summary is built.
            foreach (var searchResult in searchResults.ToList())
            {
                var inventorySummary = m_DomainEntitiesProvider.CreateSequoiaEntity<IAgentInventorySummary>(searchResult.AgentInventoryID);
                // InjectFrom pairs properties by matching name. The view's ...ID columns therefore
                // do not reach the summary's ...Id properties, and the lines below copy them by
                // hand.
                inventorySummary.InjectFrom(searchResult);
                inventorySummary.AgentInventoryId = searchResult.AgentInventoryID;
                inventorySummary.DestinationLocationId = searchResult.DestinationLocationID;
                inventorySummary.ErtsInventoryId = searchResult.ErtsInventoryID;
                inventorySummary.InventoryStatusId = searchResult.InventoryStatusID;
                inventorySummary.NominatedAgentId = searchResult.NominatedAgentID;
				inventorySummary.JobHeaderId = searchResult.JobHeaderID;
                inventorySummary.JobTypeId = searchResult.JobTypeID;
                inventorySummary.OriginLocationId = searchResult.OriginLocationID;
                inventorySummary.ReceiptLocationId = searchResult.ReceiptLocationID;
                inventorySummary.SdcCodeId = searchResult.SdcCodeID;
                inventorySummary.ShedId = searchResult.ShedID;
                inventorySummary.ParentAirWaybillId = searchResult.ParentAirWaybillId;
                inventorySummary.CarrierId = searchResult.CarrierID;
                inventorySummary.CustomsStatusId = searchResult.CustomsStatusID;
                flattenedResults.Add(inventorySummary);
            }

            return flattenedResults;
        }

        /// <summary>
        /// Builds a new manager for each call, with DTC disabled and a one-minute transaction
        /// timeout. For ReadCommitted, saves are transactional and the default query strategy is
        /// left alone. For any other level, such as ReadUncommitted, saves are non-transactional
        /// and the query strategy carries the chosen isolation.
        /// </summary>
        private PersistenceManager GetPersistenceManager(IsolationLevel isolationLevel = IsolationLevel.ReadCommitted)
        {
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var transactionSettings = new TransactionSettings(UseDTCOption.Disabled, isolationLevel, new TimeSpan(0, 1, 0));
            persistenceManager.DefaultSaveOptions.TransactionSettings = transactionSettings;
            persistenceManager.DefaultSaveOptions.IsTransactional = isolationLevel == IsolationLevel.ReadCommitted;
            if (isolationLevel != IsolationLevel.ReadCommitted)
            {
                // Without this the setting would reach only save options, and GetEntity reads
                // would not use the requested isolation.
                persistenceManager.DefaultQueryStrategy = new QueryStrategy(QueryStrategy.Normal, transactionSettings);
            }

            return persistenceManager;
        }

        /// <summary>
        /// Private result type returned by MapAgentInventoryData; callers see it only through
        /// IAgentInventoryData.
        /// </summary>
        private class AgentInventoryData : IAgentInventoryData
        {
            public Guid AgentInventoryId { get; set; }
            public Guid? ShedId { get; set; }
            public Guid? SdcCodeId { get; set; }
            public Guid? AirportId { get; set; }
            public string AirWaybillPrefix { get; set; }
            public string AirWaybillMaster { get; set; }
            public string AirWaybillHouse { get; set; }
            public string AirWaybillSplitReference { get; set; }
            public int? PiecesExpected { get; set; }
            public int PiecesReceived { get; set; }
            public decimal? GrossWeight { get; set; }
            public Guid NominatedAgentId { get; set; }
            public Guid? CarrierId { get; set; }
            public string FlightNumber { get; set; }
            public string GoodsDescription { get; set; }
            public bool? IsPreArrival { get; set; }
            public Guid? OriginId { get; set; }
            public Guid? DestinationId { get; set; }
            public DateTime? FlightDate { get; set; }
            public DateTime? Status1DateTime { get; set; }
            public Guid? CustomsStatusId { get; set; }
            public string CustomsSummaryText { get; set; }
            public DateTime? CustomsSummaryTime { get; set; }
            public Guid? ModifiedBy { get; set; }
            public DateTime? ModifiedOn { get; set; }
            public bool? Status2Set { get; set; }
            public DateTime? CcsCreationTime { get; set; }
            public DateTime CreatedOn { get; set; }
            public bool? IsMaster { get; set; }
            public DateTime? Finalised { get; set; }
            public string AgentReference { get; set; }
        }
    }
}
