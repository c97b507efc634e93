/*
 * Same pattern as UnreadMessage, collecting message log identifiers for one local reference
 * number.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class UnreadSafetyAndSecurityMessage
    {
        public UnreadSafetyAndSecurityMessage()
        {
            // Starts empty rather than null, so callers can add straight away; the public setter
            // may still swap the list out.
            MessageLogIdentifiers = new List<Guid>();
        }
        
        public string LocalReferenceNumber { get; set; }

        public IList<Guid> MessageLogIdentifiers { get; set; }
    }
}
