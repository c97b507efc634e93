/*
 * Record for one Mucr close entry: its own id, the consolidation id it refers to, a WaitPeriod
 * time and an optional last-attempt time.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.ConsolidationService.Model
{
    public class ConsolidationMucrCloseData : IConsolidationMucrCloseData
    {
        public Guid MucrCloseId { get; set; }
        public Guid ConsolidationId { get; set; }
        public DateTime WaitPeriod { get; set; }
        public DateTime? LastAttempt { get; set; }
    }
}
