/*
 * Plain data holder carrying a movement identifier, its local and trader reference numbers, and a
 * fallback-procedure flag.
 */
using System;

namespace CYRETIX.Sequoia.Server.Client.CtcService
{
    public class CtcMovementGlobalFindInformation
    {
        public Guid CtcMovementId { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string TraderReferenceNumber { get; set; }

        public bool IsFallbackProcedure { get; set; }
    }
}
