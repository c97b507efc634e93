/*
 * Groups lines of error detail as a list of strings under an Id and Parent. Information is null on
 * a new instance and must be assigned before items are added.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities;
using PostSharp.Aspects;
using PostSharp.Extensibility;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    [Implements(typeof(ICdsErrorAdditionalInformation), AttributeExclude = true)]
    [MulticastAttributeUsage(MulticastTargets.Class, AttributeExclude = true)]
    public class CdsErrorAdditionalInformation : ICdsErrorAdditionalInformation
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public IList<string> Information { get; set; }
    }
}
