/*
 * Consignment task record tied to a declaration by the IcsDeclarationId key, with movement and
 * local reference numbers and a status string. Its nullable StatusDateTime stays null until set.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Task;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Task
{
    public class IcsConsignmentTask : IIcsConsignmentTask
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public Guid IcsDeclarationId { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string Status { get; set; }
        public DateTime? StatusDateTime { get; set; }
    }

}
