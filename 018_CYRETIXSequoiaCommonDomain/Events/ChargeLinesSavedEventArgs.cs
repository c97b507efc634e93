/*
 * Event data naming a job costing header and the ids of its updated charge lines.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    [Serializable]
    public class ChargeLinesSavedEventArgs : EventArgs
    {
        public Guid JobCostingHeaderId { get; set; }
        public List<Guid> UpdateChargeLineIds { get; set; }
    }
}
