/*
 * Read-only contracts that identify an unbound lookup row by parent and entity GUIDs, and event
 * data pairing it with lookup strings.
 */
using System;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup
{
    public interface ILookupUnboundEntity 
    {
        Guid ParentId  { get; }
        
        Guid EntityId  { get; }
    }

    public interface ILookupUnboundEntityEventArgs
    {
        ILookupUnboundEntity EntityIdentifier { get; }

        string LookupIdentifier { get;  }

        string LookupData { get;  }
    }
}
