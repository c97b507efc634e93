/*
 * Sets the NAD nominated agent code from the agent lookup for the record's nominated agent id,
 * using the entity lookup service resolved from the Unity container.
 */
using System;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Quanebex.MessagePopulators.Segments
{
    internal static class CuscarNadSegmentPopulator
    {
        internal static void PopulateNadNominatedAgentFromQuanebexInventory(IUnityContainer container, CuscarNadSegment segment, IQuanebexInventory quanebexInventory)
        {
            // Throws rather than leaving the segment blank when no nominated agent is set, so the
            // lookup below always receives an id.
            if (!quanebexInventory.NominatedAgentId.HasValue)
                throw new InvalidOperationException("No nominated Agent set on QuanebexInventory record");

            var lookupService = container.Resolve<ISequoiaEntityLookupServerService>();
            IAgentLookup agentlookup = lookupService.GetAgentLookupById(quanebexInventory.NominatedAgentId.Value);

            segment.NominatedAgentCode = agentlookup.Code;
        }

    }

}
