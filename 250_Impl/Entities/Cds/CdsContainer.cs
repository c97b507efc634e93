/*
 * Holds one container Number for its Parent, plus an Order number. Assigning null stores null; any
 * other value is stored as RemoveCarriageReturnLineFeed returns it, so the getter may differ from
 * the assigned string.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Impl.Extensions;
using PostSharp.Extensibility;
using PostSharp.Aspects;


namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    [Implements(typeof(ICdsContainer), AttributeExclude = true)]
    [MulticastAttributeUsage(MulticastTargets.Class, AttributeExclude = true)]
    public class CdsContainer : ICdsContainer
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        private string m_Number;
        public string Number
        {
            get { return m_Number; }
            set { m_Number = value == null ? null : value.RemoveCarriageReturnLineFeed(); }
        }

        public int Order { get; set; }
    }
}
