/*
 * Holds a pair of deferment references under an Id and Parent link. CdsDeclarationTemplate carries
 * the same two strings as separate properties, and here they are stored unchanged.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities;
using PostSharp.Aspects;
using PostSharp.Extensibility;


namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    [Implements(typeof(ICdsDefermentDetails), AttributeExclude = true)]
    [MulticastAttributeUsage(MulticastTargets.Class, AttributeExclude = true)]
    public class DefermentDetails : ICdsDefermentDetails
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        public string FirstDeferment { get; set; }
        public string SecondDeferment { get; set; }
    }
}
