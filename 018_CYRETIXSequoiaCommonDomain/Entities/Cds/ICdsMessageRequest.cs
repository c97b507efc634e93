/*
 * Entity contract for a submitted request: who submitted it and when, deletion reason, superseding
 * and declaration movement references, and a list of validation result strings.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsMessageRequest : ISequoiaEntity, IUniqueIdentifier
    {
        string SubmittedBy { get; set; }
        DateTime SubmittedOn { get; set; }
        string ReasonForDeletion { get; set; }
        string SupersedingMovementReferenceNumber { get; set; }
        string DeclarationMovementReferenceNumber { get; set; }
        IList<string> HeliosValidationResults { get; set; }
    }
}
