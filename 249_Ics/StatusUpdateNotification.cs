/*
 * Carries one declaration status change: references, message name, status code and description,
 * its time and an optional message log id.
 */
using System;

namespace CYRETIX.Sequoia.Mpe.Ics
{
    public class StatusUpdateNotification
    {
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string MessageName { get; set; }
        public int StatusCode { get; set; }
        public string StatusDescription { get; set; }
        public DateTime StatusDateTime { get; set; }
        public Guid? MessageLogIdentifier { get; set; }
    }
}
