/*
 * Pairs an LRN with its unread message ids; the list starts empty rather than null.
 */
using System.Collections.Generic;
using System;

namespace CYRETIX.Sequoia.Mpe.Ics
{
    public class UnreadMessage
    {
        public UnreadMessage()
        {
            MessageIds = new List<Guid>();
        }

        public string LocalReferenceNumber { get; set; }
        public IList<Guid> MessageIds { get; set; }
    }
}
