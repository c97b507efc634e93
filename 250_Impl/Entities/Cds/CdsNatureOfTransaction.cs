/*
 * Holds one nature-of-transaction entry. Its Code is an int here, while CdsAccountRelationship and
 * CdsDeclarationTemplate keep NatureOfTransaction as a string, so values need converting between
 * them.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities;
using PostSharp.Aspects;
using PostSharp.Extensibility;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    [Implements(typeof(ICdsNatureOfTransaction), AttributeExclude = true)]
    [MulticastAttributeUsage(MulticastTargets.Class, AttributeExclude = true)]
    public class CdsNatureOfTransaction : ICdsNatureOfTransaction
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public int Code { get; set; }
        public string Description { get; set; }
    }
}
