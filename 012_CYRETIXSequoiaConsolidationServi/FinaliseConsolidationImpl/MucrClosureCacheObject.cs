/*
 * Pairs an entity type name with a Guid identifier.
 */
using System;

namespace CYRETIX.Sequoia.ConsolidationService.FinaliseConsolidationImpl
{
    class MucrClosureCacheObject
    {
        public string EntityType { get; set; }
        public Guid Id { get; set; }
    }
}
