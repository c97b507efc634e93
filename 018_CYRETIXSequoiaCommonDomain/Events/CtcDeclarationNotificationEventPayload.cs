/*
 * Carries trader, local and movement references with a status as text, numeric code and date-time,
 * and has no XML mapping attributes.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Events
{
    
    public class CtcDeclarationNotificationEventPayload
    {
        public string TraderReference { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }

        public string Status { get; set; }
        public int StatusCode { get; set; }
        public DateTime StatusDateTimeUtc { get; set; }
    }
}
