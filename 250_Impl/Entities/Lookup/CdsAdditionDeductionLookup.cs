/*
 * Settable-property implementation of ICdsAdditionDeductionLookup with no logic of its own; every
 * value is whatever the caller last assigned.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Lookup;

    public class CdsAdditionDeductionLookup : ICdsAdditionDeductionLookup
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public string Type { get; set; }

        /// <summary>
        /// IsHeader, IsItem and IsInList are independent flags, each false until assigned.
        /// </summary>
        public bool IsHeader { get; set; }

        public bool IsItem { get; set; }

        public bool IsInList { get; set; }
    }
}
