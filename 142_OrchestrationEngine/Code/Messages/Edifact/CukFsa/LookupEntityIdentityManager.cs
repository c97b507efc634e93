/*
 * Looks up reference and inventory records by code through one persistence manager that the
 * constructor creates and every lookup shares. Each method builds a query from the given codes and
 * passes it to GetEntity. The Guid-returning lookups turn a null business object into a null Guid,
 * while the others return the entity unchanged. Only the parent inventory lookup retries, and only
 * on deadlock errors.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Messages.Edifact.CukFsa
{
    using Agent = CYRETIX.Sequoia.BusinessObjectModel.Agent;
    internal class LookupEntityIdentityManager
    {
        [field: NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PersistenceManager pm;

        protected PersistenceManager PersistenceManager
        {
            get { return pm; }
            private set { pm = value; }
        }

        /// <summary>
        /// Build the persistence manager here so that every later lookup on this instance reuses
        /// it.
        /// </summary>
        public LookupEntityIdentityManager()
        {
            PersistenceManagerFactory factory = new PersistenceManagerFactory();

            PersistenceManager = factory.CreatePersistenceManager();
        }

        internal Guid? GetUnLocationId(string code)
        {
            UnLocation unlocation = PersistenceManager.GetEntity<UnLocation>(UnLocationQueries.GetUnLocationFromIataPortCode(code));

            // Test for a null business object before casting to the data row, so an unmatched code
            // gives a null Guid rather than a read from an empty entity.
            return (!BusinessObjectFunctions.IsBusinessObjectNull(unlocation) ? ((UnLocationDataRow)unlocation).UnLocationID : (Guid?)null);
        }

        internal Guid? GetSdcCodeId(string code)
        {
            SdcCode sdcCode = PersistenceManager.GetEntity<SdcCode>(SdcCodeQueries.GetSdcCodeFromCode(code));

            return (!BusinessObjectFunctions.IsBusinessObjectNull(sdcCode) ? ((SdcCodeDataRow)sdcCode).SdcCodeID : (Guid?)null);
            
        }
        internal Guid? GetAirCarrierId(string code)
        {
            AirCarrier aircarrier = PersistenceManager.GetEntity<AirCarrier>(AirCarrierQueries.GetAirCarrierFromCode(code));

            return (!BusinessObjectFunctions.IsBusinessObjectNull(aircarrier) ? ((AirCarrierDataRow)aircarrier).AirCarrierID : (Guid?)null);
        }

        /// <summary>
        /// There is no null-object check here, so callers get whatever GetEntity returns and must
        /// test it themselves.
        /// </summary>
        internal Agent GetAgent(string code, string location)
        {
            Agent agent = PersistenceManager.GetEntity<Agent>(AgentQueries.GetAgentFromCodeAndLocation(code, location));

            return agent;
        }

        internal Badge GetBadge(string code, string  location)
        {
            Badge badge = PersistenceManager.GetEntity<Badge>(BadgeQueries.GetAirBadgeByCodeAndIataPortCode(code, location));
       
            return badge;
        }

        /// <summary>
        /// Gets the parent QUANEBEX Inventory only (no houses)
        /// </summary>
        internal ErtsInventory GetParentErtsInventory(string shedCode, string airport, string prefix, string master)
        {
            // Counts retries only. With the limit of fewer than 4, a deadlock can be retried 4
            // times, giving 5 attempts in all before the error is rethrown.
            var queryCounter = 0;

            while (true)
            {
                try
                {
                    Logger.Debug(x => x.Message("Querying for parent QUANEBEX Inventory: Shed {0} Airport {1} Prefix {2} Master {3}", shedCode, airport, prefix, master));
                    var query = ErtsInventoryQueries.GetErtsInventoryMasterRecordWithoutHouses(shedCode, airport, prefix, master);
                    // Spans load the agent inventories, their declaration links and the linked
                    // declarations in the same fetch. Each deeper span repeats the path from the
                    // inventory.
                    query.AddSpan(EntityRelations.ErtsInventory_AgentInventory);
                    query.AddSpan(EntityRelations.ErtsInventory_AgentInventory, EntityRelations.AgentInventory_AgentInventoryDeclaration);
                    query.AddSpan(EntityRelations.ErtsInventory_AgentInventory, EntityRelations.AgentInventory_AgentInventoryDeclaration, EntityRelations.Declaration_AgentInventoryDeclaration);

                    return PersistenceManager.GetEntity<ErtsInventory>(query);
                }
                catch (Exception ex)
                {
                    // Retry is chosen by message text. For example, a fifth deadlock arrives with
                    // queryCounter already at 4, fails the check and falls through to the rethrow.
                    if (ex.Message.Contains("deadlock") && queryCounter < 4)
                    {
                        queryCounter++;
                        Logger.Warn(x => x.Message("Retrying query after deadlock encountered. Attempt: {0}", queryCounter));
                        // Wait 500 ms before the next pass. The loop then rebuilds the query from
                        // scratch.
                        new ThreadWrapper().Sleep(500);
                    }
                    else
                    {
                        Logger.Error(x => x.Message("Exception occured while querying").Exception(ex));
                        // A bare throw keeps the original stack trace once the error has been
                        // logged.
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Filters on both the shed code and the airport port code.
        /// </summary>
        internal Shed GetShed(string shedCode, string airport)
        {
            Shed shed = PersistenceManager.GetEntity<Shed>(ShedQueries.GetShedByCodeAndIataPort(shedCode, airport));
            return shed;
        }
    }
}
