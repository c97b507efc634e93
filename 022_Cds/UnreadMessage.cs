/*
 * Groups message ids under a local reference number, with the list created empty in the
 * constructor.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class UnreadMessage
    {
        public UnreadMessage()
        {
            // Starts as an empty list, so callers can add ids at once, though the public setter
            // can replace it.
            MessageIds = new List<Guid>();
        }

        public string LocalReferenceNumber { get; set; }

        public IList<Guid> MessageIds { get; set; }
    }
}
