/*
 * Stores one coded note with a description and an Order number. Code and Description both pass
 * through a shared extension on every assignment, so what is read back is the cleaned form.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Impl.Extensions;
using PostSharp.Aspects;
using PostSharp.Extensibility;


namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    [Implements(typeof(ICdsAdditionalInformation), AttributeExclude = true)]
    [MulticastAttributeUsage(MulticastTargets.Class, AttributeExclude = true)]
    public class CdsAdditionalInformation : ICdsAdditionalInformation
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }

        private string m_Code;
        public string Code
        {
            get { return m_Code; }
            // Null is stored as null and never reaches RemoveCarriageReturnLineFeed. Any other
            // value is stored as that extension returns it, so the getter may differ from the
            // assigned string.
            set { m_Code = value == null ? null : value.RemoveCarriageReturnLineFeed(); }
        }

        private string m_Description;
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value == null ? null : value.RemoveCarriageReturnLineFeed(); }
        }

        /// <summary>
        /// Order is a plain int, so an entry nobody numbered reads as 0.
        /// </summary>
        public int Order { get; set; }
    }
}
