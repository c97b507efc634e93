/*
 * Resolves a job reference to its agent inventory. The reference is checked first, then the data
 * provider is asked for the linked inventory key. If a key exists, the agent inventory service
 * client loads the record; otherwise the result is null. The internal entry point is traced by the
 * PostSharp Log aspect, and the private worker is excluded from it.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Client.AgentInventoryService;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.DataProvider.Contracts;
using static CYRETIX.Common.Guard;
using PostSharp.Patterns.Diagnostics;

namespace CYRETIX.Sequoia.EntityLinkingService.EntityLinkingServiceImpl
{
    /// <summary>
    /// Implementation to obtain the Agent Inventory  linked to a Job.
    /// </summary>
    internal class GetAgentInventoryLinkedToJobImpl
    {
        private readonly IEntityLinkingDataProvider m_DataProvider;
        private readonly IAgentInventoryServiceClient m_AgentInventoryServiceClient;

        public GetAgentInventoryLinkedToJobImpl(IEntityLinkingDataProvider dataProvider,
            IAgentInventoryServiceClient agentInventoryServiceClient)
        {
            m_DataProvider = dataProvider;
            m_AgentInventoryServiceClient = agentInventoryServiceClient;
        }

        #region Private members

        /// <summary>
        /// Uses reflection on the declaring type so that logs are attributed to this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Excluded from logging so that each call is traced only at the entry point.
        /// </summary>
        [Log(AttributeExclude = true)]
        private IAgentInventory GetAgentInventoryLinkedToJobInternal(String jobReference)
        {
            // Runs the guard on the reference before the data provider is touched.
            Check.ArgumentNotNullString(jobReference, nameof(jobReference));

            Logger.Debug(x => x.Message("Invoking data provider to get Agent Inventory primary key associated with job Reference [{0}]", jobReference));
            // Null means the data provider has no inventory linked to this job reference.
            Guid? agentInventoryId = m_DataProvider.GetAgentInventoryIdLinkedToJob(jobReference);

            if (!agentInventoryId.HasValue)
            {
                Logger.Debug(x => x.Message("No Agent Inventory associated with Job Reference [{0}]", jobReference));
                // A missing link gives null rather than an exception, and no service call is made.
                return null;
            }

            Logger.Debug(x => x.Message("Invoking Agent Inventory service to get details of Agent Inventory ID [{0}]", agentInventoryId.Value));
            // The key is passed on to the service client, and its result is returned unchanged.
            return m_AgentInventoryServiceClient.GetAgentInventory(agentInventoryId.Value);
        }

        #endregion
        #region Internal members

        /// <summary>
        /// The agent inventory associated with a job.
        /// </summary>
        /// <param name="jobReference">The job reference.</param>
        /// <returns>The agent inventory.</returns>
        [Log(AttributeExclude = false)]
        internal IAgentInventory GetAgentInventoryLinkedToJob(String jobReference)
        {
            // Delegates to the unlogged worker, so the Log aspect records this call once.
            return GetAgentInventoryLinkedToJobInternal(jobReference);
        }

        #endregion
    }
}
