/*
 * Records who submitted a message and when, with an optional reason for deletion, the superseding
 * and declaration movement reference numbers, and a list of validation results.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities;
using PostSharp.Aspects;
using PostSharp.Extensibility;


namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    [Implements(typeof(ICdsMessageRequest), AttributeExclude = true)]
    [MulticastAttributeUsage(MulticastTargets.Class, AttributeExclude = true)]
    public class CdsMessageRequest : ICdsMessageRequest
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        public string SubmittedBy { get; set; }
        public DateTime SubmittedOn { get; set; }
        public string ReasonForDeletion { get; set; }
        public string SupersedingMovementReferenceNumber { get; set; }
        public string DeclarationMovementReferenceNumber { get; set; }
        /// <summary>
        /// Null until assigned, as no constructor creates the list.
        /// </summary>
        public IList<string> HeliosValidationResults { get; set; }
    }
}
