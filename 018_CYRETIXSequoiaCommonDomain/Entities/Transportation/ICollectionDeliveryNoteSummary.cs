/*
 * A summary of a collection or delivery note: its identifier, reference, collect-from and
 * deliver-to text, and creation time. CreatedBy is a string here, not the Guid used by the full
 * notes.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface ICollectionDeliveryNoteSummary : ISequoiaEntity, IUniqueIdentifier
    {
        IEntityIdentifier CollectionDeliveryNoteIdentifier { get; set; }

        string Reference { get; set; }

        string CollectFrom { get; set; }

        string DeliverTo { get; set; }

        DateTime CreatedOn { get; set; }

        string CreatedBy { get; set; }
    }
}
