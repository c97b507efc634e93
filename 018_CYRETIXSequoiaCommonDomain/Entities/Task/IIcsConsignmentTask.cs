/*
 * A consignment task tied to one declaration by IcsDeclarationId, holding its two reference
 * numbers and a status string with an optional timestamp.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Task
{
    public interface IIcsConsignmentTask : ISequoiaEntity, IUniqueIdentifier
    {
        Guid IcsDeclarationId { get; set; }

        string MovementReferenceNumber { get; set; }

        string LocalReferenceNumber { get; set; }

        string Status { get; set; }

        DateTime? StatusDateTime { get; set; }
    }
}
