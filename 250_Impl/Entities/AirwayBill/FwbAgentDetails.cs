/*
 * Holds a single ParticipantIdentifier string for an agent, next to the Id and Parent link shared
 * by these entities. FwbData refers to it through AgentDetailsFwbData.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbAgentDetails : IFwbAgentDetails
    {
        public string ParticipantIdentifier { get; set; }

        public Guid Id { get; set; }
        
        public ISequoiaEntity Parent { get; set; }
    }
}
