/*
 * Holds a deserialized cache entry naming the entity type and Guid for a MUCR closure.
 */
using System;

namespace CYRETIX.Sequoia.Mpe.Exports.Factories.ExportNotificationProcessor
{
    internal class MucrClosureCacheValue
    {
        public string EntityType { get; set; }

        public Guid Id { get; set; }
    }
}
