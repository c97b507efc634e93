/*
 * Entity contract for a response record: status, submitter and time, movement and local reference
 * numbers, and the reason for the action.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsMessageResponse : ISequoiaEntity, IUniqueIdentifier
    {
        string DeclarationStatus { get; set; }
        string SubmittedBy { get; set; }
        DateTime SubmittedOn { get; set; }
        string MovementReferenceNumber { get; set; }
        string ReasonForAction { get; set; }
        string LocalReferenceNumber { get; set; }
    }
}
