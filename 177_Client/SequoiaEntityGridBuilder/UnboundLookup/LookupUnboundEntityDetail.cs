using System;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup
{
    /// <summary>
    /// Holds details about the entity the lookup needs
    /// </summary>
    class LookupUnboundEntityDetail : ILookupUnboundEntity
    {
        public Guid EntityId { get; set; }

        public Guid ParentId { get; set; }
    }
}
