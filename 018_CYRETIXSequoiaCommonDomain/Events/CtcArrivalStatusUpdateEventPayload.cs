/*
 * Holds a trader reference and a status as text, numeric code and date, with no XML name mapping.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    public class CtcMovementStatusUpdateEventPayload
    {
        public string TraderReference { get; set; }
        
        public string DeclarationStatus { get; set; }
        public int DeclarationStatusCode { get; set; }
        public DateTime DeclarationStatusDate { get; set; }

    }
}
