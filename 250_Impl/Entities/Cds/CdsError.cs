/*
 * Holds one error message for its Parent together with a list of additional information entries.
 * That list is null until a caller assigns one, since no constructor creates it.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities;
using PostSharp.Aspects;
using PostSharp.Extensibility;


namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    [Implements(typeof(ICdsError), AttributeExclude = true)]
    [MulticastAttributeUsage(MulticastTargets.Class, AttributeExclude = true)]
    public class CdsError : ICdsError
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        public string ErrorMessage { get; set; }
        public IList<ICdsErrorAdditionalInformation> AdditionalInformation { get; set; }
    }
}
