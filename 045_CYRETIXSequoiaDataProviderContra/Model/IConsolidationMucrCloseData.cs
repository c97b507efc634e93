/*
 * Holds one close record for a consolidation: its own id, the ConsolidationId it belongs to, a
 * required WaitPeriod timestamp and an optional LastAttempt time.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IConsolidationMucrCloseData
    {
        Guid MucrCloseId { get; set; }
        Guid ConsolidationId { get; set; }
        DateTime WaitPeriod { get; set; }
        DateTime? LastAttempt { get; set; }
    }
}
