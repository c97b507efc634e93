/*
 * Holds trader and local references plus a declaration status as text, numeric code and date, with
 * no XML mapping attributes.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    public class CtcDeclarationStatusUpdateEventPayload
    {
        public string TraderReference { get; set; }
        public string LocalReferenceNumber { get; set; }
        
        public string DeclarationStatus { get; set; }
        public int DeclarationStatusCode { get; set; }
        public DateTime DeclarationStatusDate { get; set; }

    }
}
