/*
 * Identifies an entity by Id and an EntityType string. Because the class is [Serializable],
 * whatever object is assigned to Parent must also serialize for binary serialization to succeed.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Events
{
    [Serializable]
    public class EntityIdentifier : IEntityIdentifier
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string EntityType { get; set; }
    }
}
