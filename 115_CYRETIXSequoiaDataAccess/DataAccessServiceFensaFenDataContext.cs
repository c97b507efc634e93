/*
 * Runs consolidation updates and agent inventory lookups; on failure it logs, waits the retry
 * interval and hands the same call to its successor, and the last link, having none, rethrows.
 * Each attempt builds its own data context or persistence manager, so a retry starts fresh.
 */
using System;
using CYRETIX.Sequoia.DirectDataAccess;
using System.Linq;
using CYRETIX.Common.Logging;
using System.Reflection;
using System.Collections.Generic;
using System.Threading;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.DataAccess.Requests;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.DataAccess
{
    public class DataAccessServiceFensaFenDataContext : IDataAccessService
    {
        /// <summary>
        /// Blocks the calling thread for this long before forwarding a failed call.
        /// </summary>
        private readonly TimeSpan m_RetryInterval;
        /// <summary>
        /// Null marks the last link in the chain; it is set only through SetSuccessor.
        /// </summary>
        private IDataAccessService m_Successor;

        private static readonly ILoggingService Logger =
            new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public DataAccessServiceFensaFenDataContext(TimeSpan retryInterval)
        {
            m_RetryInterval = retryInterval;
        }

        public void SetSuccessor(IDataAccessService dataAccessService)
        {
            m_Successor = dataAccessService;
        }

        public void UpdateConsolidation(Guid consolidationId, Dictionary<string, Object> parameters)
        {
            Logger.Trace("Updating Consolidation");

            // A new context per call means a successor re-applies every parameter to its own
            // context.
            DataContext dataContext = DirectDataAccessFactory.Create();
            var dataRowMethodInvoker = new DirectDataRowMethodInvoker(
                dataContext.Consolidation(consolidationId),
                typeof (IConsolidationDirectDataRow));

            // Each key must name a setter on IConsolidationDirectDataRow whose parameter type
            // matches the value; a mismatch throws here, outside the try, and is never forwarded.
            parameters.ToList().ForEach(kvp => dataRowMethodInvoker.SetMethodValue(kvp.Key, kvp.Value));

            dataContext.Consolidation(consolidationId).ModifiedOn(DateTime.Now).Update();

            // Only SaveChanges is guarded, so only a failed save triggers the retry.
            try
            {
                dataContext.SaveChanges();
                Logger.Trace("Consolidation updated");
            }
            catch (Exception exception)
            {
                if (m_Successor != null)
                {
                    Logger.Warn("Consolidation Update failed. Passing responsibility to sucessor", exception);
                    Thread.Sleep(m_RetryInterval);
                    m_Successor.UpdateConsolidation(consolidationId, parameters);
                }
                else
                {
                    Logger.Error("Consolidation Update failed. No more Successors. Throwing and error", exception);
                    // With the factory's three-link chain, a persistent failure ends here after
                    // three attempts and ten seconds of waiting; earlier errors are only logged as
                    // warnings.
                    throw;
                }
            }
        }

        public AgentInventory GetAgentInventory(AgentInventoryRequest agentInventoryRequest)
        {
            // Unlike the update, the whole lookup is guarded, so any exception, even from building
            // the query, is forwarded.
            try
            {
                Logger.Trace("GetAgentInventory started");
                var persistance = new PersistenceManagerFactory().CreatePersistenceManager();
                var query = AgentInventoryQueries.GetAgentInventory(
                    agentInventoryRequest.AgentCode,
                    agentInventoryRequest.ShedCode,
                    agentInventoryRequest.AirportCode,
                    agentInventoryRequest.AirWaybillPrefix,
                    agentInventoryRequest.MasterAirWaybillNumber,
                    agentInventoryRequest.HouseAirWaybillNumber,
                    agentInventoryRequest.SplitReferenceNumber);
                var result = persistance.GetEntity<AgentInventory>(query);
                    
                Logger.Trace("GetAgentInventory completed");
                return result;
            }
            catch (Exception exception)
            {
                if (m_Successor != null)
                {
                    Logger.Warn("Get AgentInventory failed. Passing responsibility to sucessor", exception);
                    Thread.Sleep(m_RetryInterval);
                    // The successor's result or exception reaches the caller unchanged.
                    return m_Successor.GetAgentInventory(agentInventoryRequest);
                }
                else
                {
                    Logger.Error("Get AgentInventory failed. No more Successors. Throwing and error", exception);
                    throw;
                }
            }
        }
    }
}
