/*
 * Records one status event for a movement, linked to it by the raw NctsMovementId Guid rather than
 * an object reference; EventTime is non-nullable and so always holds a value.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class MovementStatusHistory : IMovementStatusHistory {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public Guid NctsMovementId { get; set; }
        public string Status { get; set; }
        public string Details { get; set; }
        public DateTime EventTime { get; set; }
    }
}
