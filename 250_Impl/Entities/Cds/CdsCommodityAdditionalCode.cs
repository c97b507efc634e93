/*
 * Wraps a single commodity additional code with an Id, a Parent link and an Order number. The
 * setter keeps null as null and otherwise stores the code only after RemoveCarriageReturnLineFeed
 * has cleaned it, so reads return the cleaned text.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Impl.Extensions;
using PostSharp.Extensibility;
using PostSharp.Aspects;


namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    [Implements(typeof(ICdsCommodityAdditionalCode), AttributeExclude = true)]
    [MulticastAttributeUsage(MulticastTargets.Class, AttributeExclude = true)]
    public class CdsCommodityAdditionalCode : ICdsCommodityAdditionalCode
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        private string m_Code;
        public string Code
        {
            get { return m_Code; }
            set { m_Code = value == null ? null : value.RemoveCarriageReturnLineFeed(); }
        }

        public int Order { get; set; }
    }
}
