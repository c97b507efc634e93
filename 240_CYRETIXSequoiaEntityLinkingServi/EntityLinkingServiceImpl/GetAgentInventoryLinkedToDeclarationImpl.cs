/*
 * Resolves a declaration ID to its agent inventory in two steps: the data provider maps the
 * declaration to an inventory key, then the agent inventory service client loads the full record
 * for that key. There are two entry points, one for ordinary declarations and one for CDS
 * declarations. Each hands off to a private worker, and the two workers differ only in which data
 * provider lookup they call. Both workers return null without calling the service when no key is
 * linked. Both injected dependencies are shared by the two paths.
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
    /// Implementation to obtain the Agent Inventory  linked to a declaration.
    /// </summary>
    internal class GetAgentInventoryLinkedToDeclarationImpl
    {
        /// <summary>
        /// Supplies the declaration-to-inventory key lookups for both declaration kinds.
        /// </summary>
        private readonly IEntityLinkingDataProvider m_DataProvider;
        /// <summary>
        /// Loads the full inventory once a key has been found.
        /// </summary>
        private readonly IAgentInventoryServiceClient m_AgentInventoryServiceClient;

        internal GetAgentInventoryLinkedToDeclarationImpl(IEntityLinkingDataProvider dataProvider,
            IAgentInventoryServiceClient agentInventoryServiceClient)
        {
            m_DataProvider = dataProvider;
            m_AgentInventoryServiceClient = agentInventoryServiceClient;
        }

        #region Private members

        /// <summary>
        /// Resolved through reflection on the declaring type, so log entries are attributed to this
        /// class; one static instance serves every object.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Excluded from the PostSharp logging aspect, so a call is traced once at the internal
        /// entry point that carries the Log attribute.
        /// </summary>
        [Log(AttributeExclude = true)]
        private IAgentInventory GetAgentInventoryLinkedToDeclarationInternal(Guid declarationId)
        {
            Logger.Debug(x => x.Message("Invoking data provider to get Agent Inventory primary key associated with Declaration ID [{0}]", declarationId));
            // Null means the data provider holds no link for this declaration.
            Guid? agentInventoryId = m_DataProvider.GetAgentInventoryIdLinkedToDeclaration(declarationId);

            // With no link the result is null rather than an exception, so callers must handle a
            // null inventory.
            if (!agentInventoryId.HasValue)
            {
                Logger.Debug(x => x.Message("No Agent Inventory associated with Declaration ID [{0}]", declarationId));
                return null;
            }

            Logger.Debug(x => x.Message("Invoking Agent Inventory service to get details of Agent Inventory ID [{0}]", agentInventoryId.Value));
            // The return value is whatever the service gives back for this key.
            return m_AgentInventoryServiceClient.GetAgentInventory(agentInventoryId.Value);
        }

        #endregion
        #region Internal members

        /// <summary>
        /// The agent inventory associated with a declaration.
        /// </summary>
        /// <param name="declarationId">The declaration.</param>
        /// <returns>The agent inventory.</returns>
        [Log(AttributeExclude = false)]
        internal IAgentInventory GetAgentInventoryLinkedToDeclaration(Guid declarationId)
        {
            // The Log aspect wraps this method only, and all the work happens in the excluded
            // worker.
            return GetAgentInventoryLinkedToDeclarationInternal(declarationId);
        }

        /// <summary>
        /// The agent inventory associated with a CDS declaration.
        /// </summary>
        /// <param name="declarationId">The declaration.</param>
        /// <returns>The agent inventory.</returns>
        [Log(AttributeExclude = false)]
        internal IAgentInventory GetAgentInventoryLinkedToCdsDeclaration(Guid declarationId)
        {
            // Same split as the ordinary path: logged entry point, unlogged worker.
            return GetAgentInventoryLinkedToCdsDeclarationInternal(declarationId);
        }

        #endregion
        #region Private members
        [Log(AttributeExclude = true)]
        private IAgentInventory GetAgentInventoryLinkedToCdsDeclarationInternal(Guid declarationId)
        {
            Logger.Debug(x => x.Message("Invoking data provider to get Agent Inventory primary key associated with Declaration ID [{0}]", declarationId));
            // This is the only step that differs from the ordinary declaration path: it uses the
            // CDS-specific key lookup.
            Guid? agentInventoryId = m_DataProvider.GetAgentInventoryIdAssociatedToCdsDeclaration(declarationId);

            if (!agentInventoryId.HasValue)
            {
                Logger.Debug(x => x.Message("No Agent Inventory associated with CDS Declaration ID [{0}]", declarationId));
                // Null here likewise means no link was found, and the service is never called.
                return null;
            }

            Logger.Debug(x => x.Message("Invoking Agent Inventory service to get details of Agent Inventory ID [{0}]", agentInventoryId.Value));
            return m_AgentInventoryServiceClient.GetAgentInventory(agentInventoryId.Value);
        }

        #endregion
    }
}
