using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory912.Cuscar
{
    internal static class NadSegmentTranslator
    {
        internal static void TranslateNominatedAgent(AgentInventory agentInventory, CuscarNadSegment segment)
        {
            var query = RdbQueryLibrary.GetAgentCode(segment.NominatedAgentCode);
            var agents = agentInventory.PersistenceManager.GetEntities<Agent>(query);

            CommunityServiceProvider cspProvider = CommunityServiceProviderDataRow.CCSUK(agentInventory.PersistenceManager);

            // In the event that the agent code is not unique, this is now resolved by checking against the CSP.
            agentInventory.Agent = (agents.Count == 1) ?
                                agents.First() :
                                agents.FirstOrDefault(agent => agent.CommunityServiceProvider == cspProvider);
        }
    }
}
